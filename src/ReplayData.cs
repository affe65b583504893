/*
 * Wraps one replay entry from the server, keeping the raw object plus its battle JSON ("rep") and
 * date ("d").
 */
using Sfs2X.Entities.Data;
using UnityEngine;

// hiển thị trong replay list
public class ReplayData {

    public ReplayData(ISFSObject data) {
        originalData = data;
        battleJsonData = data.GetUtfString("rep");
        date = data.GetLong("d");
    }
    public string battleJsonData { get; private set; }

    public long date { get; private set; }

    public ISFSObject originalData { get; set; }
}
