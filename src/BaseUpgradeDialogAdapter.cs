/*
 * Defines what a building upgrade dialog reads from its adapter: text getters for the title,
 * prefab path, note, time, both costs and twenty numbered info slots, plus sprites, an animation
 * value and hooks for clicks and loading. Every member is virtual and returns an empty or neutral
 * default. A subclass therefore overrides only the slots it fills, as the academy adapter does,
 * and can call base to fall back.
 */
using UnityEngine;

public class BaseUpgradeDialogAdapter
{
    /// <summary>
    /// Tells which of the dialog's two buttons was pressed; subclasses branch on it in onClicked.
    /// </summary>
    public enum Type
    {
        Instant,
        Upgrade
    }

    public GameObject go_UpgradeButton;

    public virtual string getTitle()
    {
        return string.Empty;
    }

    public virtual string getPath()
    {
        return string.Empty;
    }

    public virtual string getNote()
    {
        return string.Empty;
    }

    public virtual string getTime()
    {
        return string.Empty;
    }

    public virtual string getUpgradeCost()
    {
        return string.Empty;
    }

    public virtual string getInstantCost()
    {
        return string.Empty;
    }

    /// <summary>
    /// Info slots 0 to 19 all default to empty strings; the academy adapter overrides slots 0 to 3.
    /// </summary>
    public virtual string getInfoUpgrade0()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade1()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade2()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade3()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade4()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade5()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade6()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade7()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade8()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade9()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade10()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade11()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade12()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade13()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade14()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade15()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade16()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade17()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade18()
    {
        return string.Empty;
    }

    public virtual string getInfoUpgrade19()
    {
        return string.Empty;
    }

    /// <summary>
    /// Returns a new empty array rather than null, so callers can loop over the result without a
    /// null check.
    /// </summary>
    public virtual Sprite[] getUnlockSprite()
    {
        return new Sprite[0];
    }

    public virtual int playAnimWheatField()
    {
        return 0;
    }

    /// <summary>
    /// Both hooks do nothing by default, so an override that skips calling base loses nothing.
    /// </summary>
    public virtual void onClicked(BaseUpgradeDialogAdapter.Type type)
    {

    }

    public virtual void callbackAfterLoaded()
    {

    }
}
