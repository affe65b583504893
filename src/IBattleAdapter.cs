using Sfs2X.Entities.Data;

/// <summary>
/// One battle as BattleScene runs it: the battle data, read here, and what this kind of battle does
/// when the player starts, ends or leaves it. BattleAdapterResolver picks the kind of a scout answer.
/// The battle data: "battle_type" (BattleType), "land_id", "name" of the enemy, "blue" (1 when the
/// player holds the right side), "left" and "right" (each: "units" {unit id: count}, "heroes" {hero id:
/// items}, "def" [gate and tower ids], "runes" {uuid: rune}), "my_units" (what the player could bring,
/// {unit id: count}), "cost_type" and "cost" (the price of starting), "reward" (what a win brings),
/// "environment" {"bg", "weather"}, "changeQtiUnit" (false: the unit counts are fixed) and, in a
/// replay, "random" {"i", "f"}: the draws the fight made.
/// </summary>
public abstract class IBattleAdapter {
	public ISFSObject battleData;
	public BattleType battleType;
	public int landId;
	public UnitSide blueSide;
	public bool isReplayBattle;
	public bool allowBuyFood = true;
	public bool allowChangeUnitQuantity;
	public bool holygrailHUDActive;
	public bool turnHUDActive;
	public string battleCostType;
	public int battleCostValue;
	public int battleCondition;
	public ISFSObject playerUnits;
	public ISFSObject reward;
	public ISFSObject environment;
	public BaseRandomAdapter randomAdapter;
	/// <summary>The scene the battle was opened from.</summary>
	protected string fromScene;
	/// <summary>The player's units on the field, {unit id: count}, as changeUnit keeps it.</summary>
	protected ISFSObject formation;

	protected IBattleAdapter(ISFSObject battleData) {
		this.battleData = battleData;
		fromScene = ScreenManager.currentSceneName;
		battleType = (BattleType)battleData.GetInt("battle_type");
		landId = battleData.GetInt("land_id");
		blueSide = battleData.GetInt("blue") == 1 ? UnitSide.Right : UnitSide.Left;
		allowChangeUnitQuantity = !battleData.ContainsKey("changeQtiUnit") || battleData.GetBool("changeQtiUnit");
		battleCostType = battleData.ContainsKey("cost_type") ? battleData.GetUtfString("cost_type") : ResourceType.food.ToString();
		battleCostValue = battleData.GetInt("cost");
		reward = battleData.ContainsKey("reward") ? battleData.GetSFSObject("reward") : SFSObject.NewInstance();
		environment = battleData.ContainsKey("environment") ? battleData.GetSFSObject("environment") : RuntimeCenterData.createEnvironment();
		battleCondition = environment.GetInt("weather");
		ISFSObject units = side(blueSide).GetSFSObject("units");
		formation = units != null ? SFSObject.NewFromJsonData(units.ToJson()) : SFSObject.NewInstance();
		playerUnits = battleData.ContainsKey("my_units") ? battleData.GetSFSObject("my_units") : SFSObject.NewFromJsonData(formation.ToJson());
		randomAdapter = new NormalRandomAdapter();
	}

	/// <summary>
	/// The data of one side of the field; an empty side when the data has none.
	/// </summary>
	public ISFSObject side(UnitSide unitSide) {
		string key = unitSide == UnitSide.Left ? "left" : "right";
		return battleData.ContainsKey(key) ? battleData.GetSFSObject(key) : SFSObject.NewInstance();
	}

	public int infantryUnitMaxQuantity { get { return maxQuantity(ArmyType.Infantry); } }
	public int supporterUnitMaxQuantity { get { return maxQuantity(ArmyType.Supporter); } }
	public int skirmisherUnitMaxQuantity { get { return maxQuantity(ArmyType.Skirmisher); } }
	public int cavalryUnitMaxQuantity { get { return maxQuantity(ArmyType.Cavalry); } }

	/// <summary>
	/// As many units of an army type as the player has of the type standing in the formation.
	/// </summary>
	int maxQuantity(ArmyType armyType) {
		foreach (string key in formation.GetKeys()) {
			if (UnitManager.armyTypeOf(int.Parse(key)) == armyType) {
				return playerUnits.GetInt(key);
			}
		}
		return 0;
	}

	/// <summary>
	/// How much of the cost's resource the player holds.
	/// </summary>
	public virtual int getPlayerBattleCost() {
		if (battleCostType == ResourceType.gold.ToString()) {
			return SmartFoxConnection.gold;
		}
		if (battleCostType == ResourceType.diamond.ToString()) {
			return SmartFoxConnection.diamond;
		}
		return UserController.getUserFood(SmartFoxConnection.getMe());
	}

	/// <summary>
	/// The player now brings count units of unitId; a count below 0 takes the unit out of the formation.
	/// </summary>
	public void changeUnit(int unitId, int count) {
		if (count < 0) {
			formation.RemoveElement(unitId.ToString());
		} else {
			formation.PutInt(unitId.ToString(), count);
		}
	}

	/// <summary>
	/// The command whose answer lets the fight begin; null when it begins at once.
	/// </summary>
	public virtual string startCommand {
		get { return "battle_start"; }
	}

	/// <summary>
	/// Asks the server to start the battle: it takes the cost, in diamonds for what the player lacks.
	/// </summary>
	public virtual void sendStartBattle() {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("land_id", landId);
		o.PutInt("battle_type", (int)battleType);
		o.PutSFSObject("units", formation);
		SmartFoxConnection.send(startCommand, o);
	}

	/// <summary>
	/// Tells the server how the fight ended, with the player's casualties.
	/// </summary>
	public virtual void onBattleEnd(BattleTurnController controller) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("land_id", landId);
		o.PutInt("battle_type", (int)battleType);
		o.PutBool("win", controller.isWin);
		o.PutBool("retreat", controller.isRetreat);
		o.PutSFSObject("casualty", controller.myCasualty);
		SmartFoxConnection.send("battle_end", o);
	}

	public virtual void continueBattle(ContinueBattleAction action) {
	}

	/// <summary>
	/// The player leaves from the scout screen, before the fight.
	/// </summary>
	public virtual void onPlayerBack() {
		new LanvonoBattleFlowTracking(battleType, LanvonoBattleFlowTracking.BattleStage.scout, this).track();
	}

	/// <summary>
	/// Back to the scene the battle was opened from.
	/// </summary>
	public virtual void backToScene() {
		switch (fromScene) {
			case "HomeScene":
				ScreenManager.ShowHomeScene();
				break;
			case "CampaignScene":
				ScreenManager.ShowCampaignScene();
				break;
			default:
				ScreenManager.ShowWorldMapScene();
				break;
		}
	}
}
