/*
 * Decides whether a clown character appears in a battle and collects its reward. On enable it
 * resets its flags and, when remote settings allow it, asks the server whether this battle has a
 * clown. bornClownCharacter then starts loading the prefab once. Update polls the load until the
 * prefab is ready, and at that point the character is spawned, parented and sent walking. When the
 * character runs out of taps it calls back here to request the reward, and perform handles both
 * server replies.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class clownCharacterController : MonoBehaviour, ICallbackPerform
{
    private clownCharacterLoadAsyncTask clownCharacterloadAsysnTask;
    public bool init;
    public bool hasClownInBattle;

    void OnEnable()
    {
        this.reset();
        //check enable clown in battle
        if (UARemoteSettings.getBool("allow_thief"))
        {
            checkHasClownInBattle();
        }
    }
    public void reset()
    {
        // The flags are cleared on every enable, so each new enable cycle waits for a fresh server
        // answer before anything can spawn.
        this.init = false;
        this.hasClownInBattle = false;
    }

    public void checkHasClownInBattle()
    {
        var message = new clownCharacterMessages.GetBattleFund();
        message.addCallback(this).exe();
    }

    public void getRewardFromClownCharacter()
    {
        var message = new clownCharacterMessages.BattleFund();
        message.addCallback(this).exe();
    }

    /// <summary>
    /// Both requests register this object as their callback, so the reply type decides whether the
    /// flag is stored or the reward popup is shown.
    /// </summary>
    public void perform(object o)
    {
        if (o is clownCharacterMessages.GetBattleFund)
        {
            this.hasClownInBattle = ((clownCharacterMessages.GetBattleFund)o).hasClown;
        }
        else if (o is clownCharacterMessages.BattleFund)
        {
            RewardPopController.getIns().show(OverlayCanvasController.getIns().transform, ((clownCharacterMessages.BattleFund)o).reward);
        }
    }

    public void bornClownCharacter()
    {
        // init limits spawning to once per enable cycle, and nothing spawns until the server has
        // said there is a clown.
        if (!init && hasClownInBattle)
        {
            init = true;
            this.clownCharacterloadAsysnTask = new clownCharacterLoadAsyncTask("clownCharacter", this);
        }
    }

    void Update()
    {
        if (this.clownCharacterloadAsysnTask != null && !this.clownCharacterloadAsysnTask.isFinished)
        {
            this.clownCharacterloadAsysnTask.updateMe();
        }
    }

    public void destroyMe()
    {
        // Only a character that was actually spawned is destroyed.
        if (this.clownCharacterloadAsysnTask != null && this.clownCharacterloadAsysnTask.clownCharacter != null)
        {
            Destroy(this.clownCharacterloadAsysnTask.clownCharacter.gameObject);
        }
    }
}

public class clownCharacterLoadAsyncTask : BaseAsyncTask
{
    PrefabDefine prefabDefine;
    public clownCharacter clownCharacter;
    public clownCharacterController controller;

    public clownCharacterLoadAsyncTask(string id, clownCharacterController controller) : base(id)
    {
        string characterPath = "Prefabs/Human/HumanRobber";
        this.controller = controller;
        this.prefabDefine = PrefabControllerV2.instance.loadPrefab(characterPath);
    }

    public override void updateMe()
    {
        // Called every frame until the asynchronously loaded prefab is available. isFinished then
        // stops Update from calling it again.
        if (this.prefabDefine.prefab != null && !isFinished)
        {
            this.isFinished = true;
            showClownCharacter();
        }
    }

    private void showClownCharacter()
    {
        var go = GameObject.Instantiate(this.prefabDefine.prefab);
        SetParentJob setParent = new SetParentJob(go.transform);
        setParent.exe();

        this.clownCharacter = go.GetComponent<clownCharacter>();
        // The controller reference is set before the walk starts, so a tap can always reach it.
        this.clownCharacter.controller = controller;
        this.clownCharacter.moveCharacterFromLeftToRight();
    }
}
public class clownCharacterMessages
{
    //check clown in battle
    public class GetBattleFund : BaseMessageObject
    {
        public GetBattleFund() { }

        public bool hasClown
        {
            get; private set;
        }

        /// <summary>
        /// The reply carries the flag under the key h.
        /// </summary>
        protected override string command { get { return "battle_fund_get"; } }
        protected override bool onExtensionResponse(string cmd, Sfs2X.Entities.Data.ISFSObject o)
        {
            this.hasClown = o.GetBool("h");
            return base.onExtensionResponse(cmd, o);
        }
    }

    //get reward from clown in battle
    public class BattleFund : BaseMessageObject
    {
        public BattleFund() { }

        public ISFSObject reward
        {
            get; private set;
        }

        protected override string command { get { return "battle_fund"; } }
        protected override bool onExtensionResponse(string cmd, Sfs2X.Entities.Data.ISFSObject o)
        {
            // The reward object is read from the reply and passed on to the reward popup by
            // perform.
            this.reward = o.GetSFSObject("reward");
            return base.onExtensionResponse(cmd, o);
        }
    }
}
