/*
 * Singleton that sends the change-enemy request for a world map land and passes the matching
 * server reply to the world map scene. It also decides whether the change option applies, by
 * comparing player levels and the land's age.
 */
using Sfs2X.Entities.Data;
using System;

public class ChangeEnemyController
{

	#region singleton
	private static ChangeEnemyController _instance;
	private ChangeEnemyController()
	{
	}

	public static ChangeEnemyController instance
	{
		get
		{
			if (null == _instance)
			{
				_instance = new ChangeEnemyController();
			}
			return _instance;
		}
	}
	#endregion

	public void onExtensionResponse(string cmd, ISFSObject data)
	{
		// Replies for other commands are ignored, and so are replies that arrive when no world map
		// scene controller exists.
		if ("change_enemy_v3".Equals(cmd) && WorldMapSceneController.instance != null)
		{
			WorldMapSceneController.instance.HandleChangeWorldMapLand(data);
		}
	}

	public void onConnectionLost()
	{
	}

	public void sendChangeEnemyRequestToServer(int landId, int landType)
	{
		ISFSObject dataObject = Sfs2X.Entities.Data.SFSObject.NewInstance();
		dataObject.PutInt(GameDefine.Land.L_ID_INT, landId);
		dataObject.PutInt("type", landType);
		SmartFoxConnection.send("change_enemy_v3", dataObject);
    }

	public bool canChangeEnemy(int enemyUserLevel, ISFSObject landData)
	{
        int myUserLevel = UserController.getUserLevel(SmartFoxConnection.getMe()).GetInt("lv");
        myUserLevel = myUserLevel + BattleConstant.getInt("show change if more my lv");

        // True when the enemy's level is above the player's level plus a configured margin, when
        // the enemy level is 0, or when the land's update time is older than the configured span.
        // Example: my level 10 with margin 3 against enemy level 14 gives 13 < 14, so it returns
        // true.
        return myUserLevel < enemyUserLevel || enemyUserLevel == 0 || SmartFoxConnection.serverTime - landData.GetLong(GameDefine.Land.UPDATE_TIME_LONG) > BattleConstant.getInt("show change if over time");
        
    }
}
