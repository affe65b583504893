/*
 * Handles the server's spell replies on the shared client. setConnection, called from
 * SmartFoxConnection on login, adds an extension listener, and each spell command updates
 * RuntimeCenterData.myspellData, QueueManager.myQueue or both, then tells the home scene if one
 * exists. Finish, boost and instant replies also show a completion notification with the spell
 * name and its new level.
 */
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;

public class SpellManager
{
	private SmartFox sfs;
	public SpellManager ()
	{
	}

	private static SpellManager _instance = null;
	public static SpellManager instance {
		get{ 
			if (_instance == null)
				_instance = new SpellManager ();
			return _instance;
		}
	}

	public void setConnection (SmartFox sfs)
	{
		this.sfs = sfs;
		// Each call adds one more listener; SmartFoxConnection removes them all with
		// RemoveAllEventListeners when the connection is lost.
		this.sfs.AddEventListener (SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
	}


	private void onExtensionResponse(BaseEvent evt){
		string cmd = (string)evt.Params["cmd"];
        ISFSObject msg = (ISFSObject)evt.Params["params"];
        if (msg == null)
        {
            // An empty payload instead of null lets the handlers call Get methods on it.
            msg = SFSObject.NewInstance();
        }
		#region CMD MATCHING
		if ("su".Equals(cmd)) {
			//CMD_SPELL_QUEUE_UPDATE
			HandleSpellUpdate(msg);
		} else if ("sf".Equals(cmd)) {
			//CMD_SPELL_QUEUE_FINISH
			HandleSpellFinish(msg);
		} else if ("sb".Equals(cmd)) {
			//CMD_SPELL_QUEUE_BOOST
			HandleSpellBoost(msg);
		} else if ("si".Equals(cmd)) {
			//CMD_SPELL_QUEUE_INSTANT
			HandleSpellInstant(msg);
		} else if ("sc".Equals(cmd)) {
			//CMD_SPELL_QUEUE_CANCEL
			HandleSpellCancel(msg);
		} else if ("unlock_spell".Equals (cmd)) {
            HandleUnlockSpell(msg);
		}
		#endregion
	}

	private void HandleUnlockSpell(ISFSObject o){
        // Marks the spell under the given key as unlocked at level 1 in the local spell data.
        RuntimeCenterData.myspellData.PutInt(o.GetUtfString("key"), 1);
        if (HomeSceneController.instance != null)
        {
			HomeSceneController.instance.serverUnlockSpell(o);
        }
	}

	private void HandleSpellUpdate(ISFSObject o){
		// Replaces the whole local queue object with the server's copy.
		QueueManager.myQueue = o.GetSFSObject("queues");
        if (HomeSceneController.instance != null)
        {
			HomeSceneController.instance.serverUpgradeSpell(QueueManager.spellType);
        }
	}

	private void HandleSpellFinish(ISFSObject o){
        // An error reply carries no new level; only the cheat_time code is forwarded to the home
        // scene, and other codes are just logged.
        if (o.ContainsKey("error_code"))
        {
            Debug.LogErrorFormat("Error {0}",o.ToJson());
            int code = o.GetInt("error_code");
            // CAST_NOT_FINISH throw from server in case time to finish is not enough yet
            if (code == (int)SC_UnitErrorCode.cheat_time)
            {
                int spellTypeFinish = o.GetInt("sti");
                if (HomeSceneController.instance != null)
                {
                    HomeSceneController.instance.serverErrorFinishUpgradeSpellByCheatTime(spellTypeFinish);
                }
            }
        }
        else
        {
            int spellTypeFinish = o.GetInt("sti");
            int spellLevelFinish = o.GetInt("sli");
            // Spell levels are stored under the spell type number written as a string key.
            RuntimeCenterData.myspellData.PutInt(spellTypeFinish.ToString(), spellLevelFinish);
            QueueManager.myQueue = o.GetSFSObject("queues");
            if (HomeSceneController.instance != null)
            {
                int maxXP = o.GetInt("mxp");
                HomeSceneController.instance.serverFinishUpgradeSpell(spellTypeFinish,maxXP);
            }
            // The name lookup uses spellType times 100, so spell type 3 is resolved as 300.
            new SpellUpgradeCompleteNotificationAdapter(UnitNameResolver.resolve(spellTypeFinish * 100).getText(),spellLevelFinish).show();
        }
	}

	private void HandleSpellBoost(ISFSObject o){
		int spellTypeFinish = o.GetInt("sti");
		int spellLevelFinish = o.GetInt("sli");
        RuntimeCenterData.myspellData.PutInt(spellTypeFinish.ToString(), spellLevelFinish);
        QueueManager.myQueue = o.GetSFSObject("queues");
        if (HomeSceneController.instance != null)
        {
            int maxXP = o.GetInt("mxp");
            HomeSceneController.instance.serverBoostSpell(spellTypeFinish, maxXP);
        }
        new SpellUpgradeCompleteNotificationAdapter(UnitNameResolver.resolve(spellTypeFinish * 100).getText(),spellLevelFinish).show();
    }

	private void HandleSpellInstant (ISFSObject o)
	{
		int spellTypeFinish = o.GetInt ("sti");
		int spellLevelFinish = o.GetInt ("sli");
        RuntimeCenterData.myspellData.PutInt(spellTypeFinish.ToString(), spellLevelFinish);
        QueueManager.myQueue = o.GetSFSObject("queues");
        if (HomeSceneController.instance != null)
        {
            int maxXP = o.GetInt("mxp");
            HomeSceneController.instance.serverInstantSpell(spellTypeFinish, maxXP);
        }
        new SpellUpgradeCompleteNotificationAdapter(UnitNameResolver.resolve(spellTypeFinish * 100).getText(), spellLevelFinish).show();
	}
    private void HandleSpellCancel(ISFSObject o)
    {
        QueueManager.myQueue = o.GetSFSObject("queues");
        if (HomeSceneController.instance != null)
        {
            // mgold from the reply is passed on as the refund amount.
            int refund = o.GetInt("mgold");
			HomeSceneController.instance.serverCancelSpell(QueueManager.spellType, refund);
        }
    }
}
