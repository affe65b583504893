/*
 * A MonoBehaviour whose constructor, Start and Update all have empty bodies.
 */
using Com.Raltero.LanguageManager;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class DailyBonusDialog : MonoBehaviour
{
    
    public DailyBonusDialog() {
    }

    void Start ()
    {
    }

    void Update () {
	
    }
}
