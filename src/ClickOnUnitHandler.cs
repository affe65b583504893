using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Class được add khi unit được tạo ra, user click vào 1 con unit bất kì.
/// Giúp cho battle controller biết chính xác user đang click vào unit nào.
///
/// Bao gồm 2 loại user click:
/// 1.user select unit(myUnit)
/// 2.target unit (user click vào myUnit == select unit đó lên => show UnitMenu)
/// 
/// </summary>
public class ClickOnUnitHandler : MonoBehaviour, IPointerClickHandler
{

    [Header("Cho biết mình đang là con unit nào.")]
    public UnitV2 unit;

    public BattleTurnController battleController
    {
        get
        {
            return BattleTurnController.getIns();
        }
    }

    public IBattleAdapter battleAdapter
    {
        get
        {
            return battleController.battleDataAdapter;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        SoundEffectController.spawn0(SoundType.Button);
		// In the spell step a click only targets the spell; selection and the bullseye are
		// skipped.
		if (battleController.battleStep == BattleStep.UseSpell)
		{
            battleController.spellController.use(unit);
            return;
		}

        // Info shows for either side, but only own units become the selection; clicking an enemy
        // clears it.
        if (unit.isMyUnit)
        {
            BattleScoutController.getIns().showUnitInfo(unit);
            //hiển thị thông tin unit user chọn lên panel dưới, set hoạt động các chức năng mỏ rộng ở panel dưới(expanse panel).
            this.battleController.userSelectUnit(this.unit, "click_handler");
        }
        else
        {
            BattleScoutController.getIns().showUnitInfo(unit);
            //user click vào unit địch, hide expanse panel(turn power c2 => 0%)
            this.battleController.userSelectUnit(null, string.Empty);
            //hiển thị unit menu , hiển thị thông tin target trên thanh dưới
            UnitMenuController.getIns().show(false);
        }
        this.battleController.showBullseyeOnUnit(this.unit);
    }
}
