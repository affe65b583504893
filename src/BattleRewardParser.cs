/*
 * Turns the "reward" object of a battle payload into typed resource amounts. Absent keys read as
 * zero, false or a new empty object, so these getters never hand back a missing value. In normal
 * mode gold and ticket add the opponent key to its "_pool" counterpart. In replay mode only the
 * opponent-side amounts count, and a true shield flag turns every one of them into zero or an
 * empty object. Each property reads the stored object anew on every access, and the replayMode
 * flag fixed at construction picks the branch.
 */
using Sfs2X.Entities.Data;

public class BattleRewardParser
{
	/// <summary>
	/// Never null after construction, which lets every getter call ContainsKey directly.
	/// </summary>
	private ISFSObject reward;
	private bool replayMode;

	public BattleRewardParser(ISFSObject battleData, bool replayMode = false)
	{
		this.replayMode = replayMode;
		reward = battleData.GetSFSObject("reward");
		// A payload without a usable reward object becomes an empty one, so all amounts then read
		// as zero.
		if (reward == null) {
			reward = SFSObject.NewInstance();
		}
	}

	private ISFSObject getGems() {
		// Unlike the int getters, this also treats a key that is present with a null value as
		// empty; the materials getter does the same.
		if (!reward.ContainsKey(ResourceType.gems.ToString()) || reward.IsNull(ResourceType.gems.ToString())) {
			return SFSObject.NewInstance();
		}
		return reward.GetSFSObject(ResourceType.gems.ToString());
	}

	private ISFSObject getMaterials() {
		if (!reward.ContainsKey(ResourceType.materials.ToString()) || reward.IsNull(ResourceType.materials.ToString())) {
			return SFSObject.NewInstance();
		}
		return reward.GetSFSObject(ResourceType.materials.ToString());
	}

	private int getScrolls() {
		if (!reward.ContainsKey(ResourceType.scroll.ToString())) {
			return 0;
		}
		return reward.GetInt(ResourceType.scroll.ToString());
	}

	private int getVP() {
		if (!reward.ContainsKey(ResourceType.vp.ToString())) {
			return 0;
		}
		return reward.GetInt(ResourceType.vp.ToString());
	}

	private int getPowerStone() {
		if (!reward.ContainsKey(ResourceType.powerstone.ToString())) {
			return 0;
		}
		return reward.GetInt(ResourceType.powerstone.ToString());
	}

	/// <summary>
	/// Opponent and system shares live under separate keys (ticket and ticket_pool), and the
	/// non-replay ticket property adds both.
	/// </summary>
	private int getTicketFromOpponent() {
		if (!reward.ContainsKey(ResourceType.ticket.ToString())) {
			return 0;
		}
		return reward.GetInt(ResourceType.ticket.ToString());
	}

	private int getTicketFromSystem() {
		if (!reward.ContainsKey(ResourceType.ticket_pool.ToString())) {
			return 0;
		}
		return reward.GetInt(ResourceType.ticket_pool.ToString());
	}

	private int getDiamond() {
		if (!reward.ContainsKey(ResourceType.diamond.ToString())) {
			return 0;
		}
		return reward.GetInt(ResourceType.diamond.ToString());
	}

	private int getGoldFromOpponent() {
		if (!reward.ContainsKey(ResourceType.gold.ToString())) {
			return 0;
		}
		return reward.GetInt(ResourceType.gold.ToString());
	}

	private int getGoldFromSystem() {
		if (!reward.ContainsKey(ResourceType.gold_pool.ToString())) {
			return 0;
		}
		return reward.GetInt(ResourceType.gold_pool.ToString());
	}

	/// <summary>
	/// Kept apart from the base amount: goldWithBoost adds it, but the gold property never does.
	/// </summary>
	public int goldBoost {
		get {
			if (!reward.ContainsKey("gold_boost")) {
				return 0;
			}
			return reward.GetInt("gold_boost");
		}
	}

	public bool hasShield {
		get {
			if (!reward.ContainsKey("shield")) {
				return false;
			}
			return reward.GetBool("shield");
		}
	}

	public int goldWithoutBoost {
		get {
			return getGoldFromOpponent() + getGoldFromSystem();
		}
	}

	/// <summary>
	/// Example: gold 100, gold_pool 50 and gold_boost 20 give goldWithoutBoost 150 and
	/// goldWithBoost 170.
	/// </summary>
	public int goldWithBoost {
		get {
			return goldWithoutBoost + goldBoost;
		}
	}

	/// <summary>
	/// Replay amounts ignore the _pool keys, and a shield makes each of them zero whatever the
	/// payload holds.
	/// </summary>
	public int goldInReplayMode {
		get {
			if(hasShield) {
				return 0;
			}
			return getGoldFromOpponent();
		}
	}

	public int ticketInReplayMode {
		get {
			if(hasShield) {
				return 0;
			}
			return getTicketFromOpponent();
		}
	}

	public int diamondInReplayMode {
		get {
			if(hasShield) {
				return 0;
			}
			return getDiamond();
		}
	}

	public int powerstoneInReplayMode {
		get {
			if(hasShield) {
				return 0;
			}
			return getPowerStone();
		}
	}

	public int vpInReplayMode {
		get {
			if(hasShield) {
				return 0;
			}
			return getVP();
		}
	}

	public int scrollInReplayMode {
		get {
			if(hasShield) {
				return 0;
			}
			return getScrolls();
		}
	}

	/// <summary>
	/// Shielded materials and gems come back as a fresh empty object rather than the stored one.
	/// </summary>
	public ISFSObject materialsInReplayMode {
		get {
			if(hasShield) {
				return SFSObject.NewInstance();
			}
			return getMaterials();
		}
	}

	public ISFSObject gemsInReplayMode {
		get {
			if(hasShield) {
				return SFSObject.NewInstance();
			}
			return getGems();
		}
	}

	/// <summary>
	/// With gold 100 and gold_pool 50, replay mode gives 100 without a shield and 0 with one, while
	/// normal mode gives 150.
	/// </summary>
	public int gold {
		get {
			if(replayMode) {
				return goldInReplayMode;
			}
			return goldWithoutBoost;
		}
	}

	public int ticket {
		get {
			if(replayMode) {
				return ticketInReplayMode;	
			}
			return getTicketFromOpponent() + getTicketFromSystem();
		}
	}

	/// <summary>
	/// Outside replay mode the shield flag is not consulted for any amount.
	/// </summary>
	public int powerstone {
		get {
			if(replayMode) {
				return powerstoneInReplayMode;
			}
			return getPowerStone();
		}
	}

	public int vp {
		get {
			if(replayMode) {
				return vpInReplayMode;
			}
			return getVP();
		}
	}

	public int scroll {
		get {
			if(replayMode) {
				return scrollInReplayMode;
			}
			return getScrolls();
		}
	}

	public int diamond {
		get {
			if(replayMode) {
				return diamondInReplayMode;
			}
			return getDiamond();
		}
	}

	public ISFSObject materials {
		get {
			if(replayMode) {
				return materialsInReplayMode;
			}
			return getMaterials();
		}
	}

	public ISFSObject gems {
		get {
			if(replayMode) {
				return gemsInReplayMode;
			}
			return getGems();
		}
	}

	/// <summary>
	/// Evaluates every property, both the replay and the normal variants, whatever mode the parser
	/// was built with.
	/// </summary>
	public override string ToString ()
	{
		return string.Format ("[BattleRewardParser: goldBoost={0}, hasShield={1}, goldWithoutBoost={2}, goldWithBoost={3}, goldInReplayMode={4}, ticketInReplayMode={5}, diamondInReplayMode={6}, powerstoneInReplayMode={7}, vpInReplayMode={8}, scrollInReplayMode={9}, materialsInReplayMode={10}, gemsInReplayMode={11}, gold={12}, ticket={13}, powerstone={14}, vp={15}, scroll={16}, diamond={17}, materials={18}, gems={19}]", goldBoost, hasShield, goldWithoutBoost, goldWithBoost, goldInReplayMode, ticketInReplayMode, diamondInReplayMode, powerstoneInReplayMode, vpInReplayMode, scrollInReplayMode, materialsInReplayMode, gemsInReplayMode, gold, ticket, powerstone, vp, scroll, diamond, materials, gems);
	}
}
