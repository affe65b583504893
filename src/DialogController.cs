/*
 * Static helpers that open a dialog by creating one prefab from a fixed path under the caller's
 * parent transform. Each method stands alone: it creates the panel, keeps no reference to it,
 * resets its local scale to one and returns nothing, so callers cannot reach the new panel through
 * these methods.
 */
using UnityEngine;

public class DialogController {

    /// <summary>
    /// Holds no state, and every other member is static, so callers never need an instance.
    /// </summary>
    public DialogController()
    {
    }

    /// <summary>
    /// Resetting localScale to one after creation gives the panel its prefab scale under the
    /// parent, whatever scale the creation step left on it. The same two steps repeat in every
    /// method below, so a new dialog method should copy both.
    /// </summary>
    public static void showAchievementDialog(Transform parent) {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/AchievementsDialog/AchievementsPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showActivityDialog(Transform parent)
    {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/ActivityDialog/ActivityPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// The three scout panels share one prefab folder, so moving that folder breaks all three paths
    /// at once.
    /// </summary>
    public static void showScoutWorldMapDialog(Transform parent)
    {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/BattleDialog/ScoutDialog/ScoutWorldMapPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showScoutEventDialog(Transform parent)
    {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/BattleDialog/ScoutDialog/ScoutEventPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showScoutPVP(Transform parent)
    {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/BattleDialog/ScoutDialog/ScoutPVPPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Paths are plain strings that the compiler cannot check, so a renamed prefab only shows up as
    /// a failure when the method runs.
    /// </summary>
    public static void showRunBattleDialog(Transform parent) {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/BattleDialog/FightingDialog/RunBattlePanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showUseSkillDialog(Transform parent) {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/BattleDialog/FightingDialog/UseSkillPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showSkullChestDialog(Transform parent) {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/BattleDialog/SkullChestDialog/SkullChestPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showChatDialog(Transform parent) {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/ChatDialog/ChatPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showClanDialog(Transform parent) {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/ClanDialog/ClanPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showEndGameDialog(Transform parent) {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/EndGameDialog/EndGamePanel", parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showMailDialog(Transform parent) {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/MailDialog/MailPanel",parent);
        dialog.transform.localScale = Vector3.one;
    }

    public static void showTopPlayerDialog(Transform parent) {
        GameObject dialog = ResourceManager.createGameObject("Prefabs/Dialogs/TopPlayerDialog/TopPlayerPanel", parent);
        dialog.transform.localScale = Vector3.one;
    }
}
