/// <summary>
/// Declares data classes that hold only private fields and have empty constructors: unit ids for a
/// player and an opponent, a Partern pairing with a win rate and update time, and a selection row
/// with a bucket. FindEnemy and UpdatePartern each build a query string in a private method.
/// </summary>
public class UnitParternId
{
    private int playerInfantry;
    private int playerSupporter;
    private int playerSkirmisher;
    private int playerCavalry;
    private int playerHeroInfantry;
    private int playerHeroSupporter;
    private int playerHeroSkirmisher;
    private int playerHeroCavalry;
    private int oInfantry;
    private int oSupporter;
    private int oSkirmisher;
    private int oCavalry;
    private int oHeroInfantry;
    private int oHeroSupporter;
    private int oHeroSkirmisher;
    private int oHeroCavalry;
    public UnitParternId()
    {
    }
}

/// <summary>
/// One row pairing a player Partern id with an opponent Partern id, plus a win rate and last update
/// time.
/// </summary>
public class ParternTable
{
    private long playerParternId;
    private long oponentParternId;
    private int winRate;
    private long lastUpdateTime;
    public ParternTable()
    {
    }
}

public class ParternSelectTable
{
	private long playerParternId;
	private int winrate;
	private int bucket;
	private int opponentParternId;
    public ParternSelectTable()
    {
    }
}

public class FindEnemy 
{
	private long playerParternId;


    public FindEnemy()
    {
    }

    void find()
    {
		string query = "Select * from ParternTable where playerParternId = playerParternId AND winRate = 3 LIMIT 10";

    }

}

public class UpdatePartern
{
    public UpdatePartern()
    {
    }

    void update()
    {
		string query = "Update ParternTable with playerParternId, oponentParternId, winCount, loseCount";
    }
}
