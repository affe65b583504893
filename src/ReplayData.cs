using Sfs2X.Entities.Data;
using UnityEngine;

// hiển thị trong replay list
public class ReplayData {

    public ReplayData(ISFSObject data) {
        originalData = data;
        battleJsonData = data.GetUtfString("rep");
        var insertedDate = data.GetLong("d");
        date = insertedDate;
    }
    public string battleJsonData { get; private set; }

    public long date { get; private set; }

    public ISFSObject originalData { get; set; }
}
