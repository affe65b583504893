/*
 * Lazily created singleton that keeps the registered TopTaskControllers and forwards each server
 * extension response to them. A task put in the remove state by cancel is dropped during the next
 * dispatch. OnDisconnect discards every task.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class LeaderboardController{
    private static LeaderboardController ins;
    private List<TopTaskController> list = new List<TopTaskController>();

    public static LeaderboardController instance{
        get{
            if (ins == null){
                ins = new LeaderboardController();
            }
            return ins;
        }
    }

    void _addTop(TopTaskController topTask){
        list.Add(topTask);
    }

    public static void addTop(TopTaskController topTask){
        instance._addTop(topTask);
    }

    public void onExtensionResponse(string cmd, ISFSObject o){
        for (int i = 0; i < list.Count; i++) {
            if (list[i].state == TopTaskState.remove){
                list.RemoveAt(i);
                // Steps back so the element that moved into slot i after RemoveAt is not skipped.
                i--;
            }else{
                list[i].OnExtensionResponse(cmd, o);
            }
        }
    }


    public void OnDisconnect(){
        list.Clear();
    }
}
