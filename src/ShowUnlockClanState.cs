/*
 * Plays the unlock animation on the clan button while the headquarters is level 6 or higher and
 * the player has no clan tag, and the idle animation otherwise. The state is re-evaluated each
 * time the object is enabled and whenever the player joins or leaves a clan room. That happens
 * through a user-clan callback registered in Start and removed in OnDestroy.
 */
using UnityEngine;

public class ShowUnlockClanState : MonoBehaviour, OnUserClanCallback
{

    public Animator anim;
    static ShowUnlockClanState instance;
    
    public static ShowUnlockClanState getIns()
    {
        return instance;
    }

    void Start()
    {
        instance = this;
        ClanManager.instance.addUserClanCallback(this, SmartFoxConnection.playerTag, true, true);
    }

    private void OnEnable()
    {
        updateUI();
    }

    public void updateUI()
    {
        if (BuildingManager.instance.hqLevel >= 6 && !ClanManager.instance.haveClanTag())
        {
            anim.Play("UnlockClanButton");
        }
        else 
        {
            anim.Play("Idle");
        }
    }

    public void OnJoinClanRoom(string playerTag, bool isItMe)
    {
        if (isItMe)
        {
            updateUI();
        }
        
    }

    public void OnLeaveClanRoom(string playerTag, bool isItMe)
    {
        if (isItMe)
        {
            updateUI();
        }
        
    }

    void OnDestroy() {
        ClanManager.instance.removeUserClanCallback(this);
    }
}
