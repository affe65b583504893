/// <summary>
/// The academy: besides its own upgrade it researches one unit or spell at a time
/// (BuildingState.UpgradingUnit, UpgradingSpell).
/// </summary>
public class AcademyV2 : BuildingV2 {
}
