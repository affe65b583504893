/*
 * UI item that keeps the LuckyEggsController given by setData and forwards clicks to its
 * OnLuckyEgg; setData must run before onClick.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using UnityEngine.UI;

public class LuckyEggItem : MonoBehaviour {
    private LuckyEggsController controller;

    public void setData(LuckyEggsController controller){
        this.controller = controller;
    }

    public void onClick(){
        controller.OnLuckyEgg();
    }
}
