/*
 * Ties a rising timer to one building: construction pushes a notification for the building's next
 * level and build time, and finishing asks the loaded home scene to complete that upgrade.
 */
using UnityEngine;

public class BuildingTimer : RisingTimer
{
    public BuildingV2 building;

    public BuildingTimer(BuildingV2 building, long start, long end)
        : base(start, end)
    {
        this.building = building;
        new OneSignalNotifyUpgradeBuildingFinished(BuildingManager.getBuildingName(building.id, building.type),
            building.level + 1,
            building.buildTime).doPush();
    }

    protected override void finished()
    {
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.clientFinishUpgradeBuilding(building.id);
        }
    }
}
