using System.Collections.Generic;

/// <summary>
/// Picks the enemies a unit strikes, from the units alive on the other side.
/// </summary>
public class FindTargetController {
	private static FindTargetController ins;

	public static FindTargetController getIns() {
		if (ins == null) {
			ins = new FindTargetController();
		}
		return ins;
	}

	List<UnitV2> enemiesOf(UnitV2 unit) {
		return BattleTurnController.getIns().getAliveEnemy(unit, true);
	}

	/// <summary>
	/// CavalryAttack: the enemies in the unit's row from the front, then the others from the nearest
	/// row; a gate stands in front of every row, the towers behind all. FindBestInitHPTarget: the
	/// enemies with the most hp to start with. FindRandomTarget: the enemies in a random order.
	/// </summary>
	public void findTarget(UnitV2 unit, ref List<UnitV2> targets, FindTargetType type) {
		findTarget(unit, ref targets, int.MaxValue, type);
	}

	public void findTarget(UnitV2 unit, ref List<UnitV2> targets, int count, FindTargetType type) {
		if (targets == null) {
			targets = new List<UnitV2>();
		}
		targets.Clear();
		List<UnitV2> enemies = new List<UnitV2>(enemiesOf(unit));
		if (type == FindTargetType.FindBestInitHPTarget) {
			enemies.Sort((a, b) => {
				int c = b.getHP().CompareTo(a.getHP());
				return c != 0 ? c : byPlace(a, b);
			});
		} else if (type == FindTargetType.FindRandomTarget) {
			BaseRandomAdapter random = BattleTurnController.getIns().battleDataAdapter.randomAdapter;
			while (enemies.Count > 0 && targets.Count < count) {
				int i = random.random(0, enemies.Count);
				targets.Add(enemies[i]);
				enemies.RemoveAt(i);
			}
			return;
		} else {
			int row = unit.unitLocation.row;
			enemies.Sort((a, b) => {
				int c = rowDistance(a, row).CompareTo(rowDistance(b, row));
				return c != 0 ? c : byPlace(a, b);
			});
		}
		for (int i = 0; i < enemies.Count && i < count; i++) {
			targets.Add(enemies[i]);
		}
	}

	public void findTarget(UnitV2 unit, ref UnitV2 target, FindTargetType type) {
		List<UnitV2> targets = null;
		findTarget(unit, ref targets, 1, type);
		target = targets.Count > 0 ? targets[0] : null;
	}

	/// <summary>
	/// Front to back, then top to bottom.
	/// </summary>
	static int byPlace(UnitV2 a, UnitV2 b) {
		int c = a.unitLocation.column.CompareTo(b.unitLocation.column);
		return c != 0 ? c : a.unitLocation.row.CompareTo(b.unitLocation.row);
	}

	static int rowDistance(UnitV2 enemy, int row) {
		if (enemy.isGate()) {
			return 0;
		}
		if (enemy.isTower()) {
			return 10;
		}
		return System.Math.Abs(enemy.unitLocation.row - row);
	}
}
