/*
 * Describes one battle turn: which army type acts and whether it is a fury turn. In a fury turn,
 * isMyTurn accepts only heroes of that army; otherwise it accepts every unit of that army. Cavalry
 * and Infantry turns count as melee turns.
 */
using DragonUnity.Define;

[System.Serializable]
public class TurnObject{
	public ArmyType armyType;
	public bool isFuryTurn;

	public TurnObject(ArmyType type, bool isFuryTurn){
		this.armyType = type;
		this.isFuryTurn = isFuryTurn;
	}

	public bool isMyTurn(UnitV2 unit){
		if(isFuryTurn){
			return unit.isHero() && unit.armyType == armyType;
		}
		return unit.armyType == armyType;
	}

	public override string ToString ()
	{
		return string.Format ("[TurnObject] {0}, {1}", armyType, isFuryTurn);
	}

	public bool isMeleeTurn(){
        return armyType == ArmyType.Cavalry || armyType == ArmyType.Infantry;
	}

	public bool isBuildingTurn(){
        return armyType == ArmyType.Building;
	}
}
