/*
 * Holds one named master-data file. Its raw JSON is cached in PlayerPrefs under the file name, and
 * the parsed content lives in contentData. Both loadDataFromLocal and setServerData go through
 * setData, which reads "date" into version and parses the JSON string under "version" into
 * contentData. Only server data is saved back, and isUpdated reports whether server data has
 * arrived since construction or the last resetToPreload.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class MasterData
{
    public string name;
    public long version;
    public string jsonData;
    public string contentJson;

    private bool isUpdateFromServer;

    public ISFSObject data, contentData;

    public MasterData(string name)
    {
        this.name = name;
        this.isUpdateFromServer = false;
    }

    public ISFSObject createRequestObject()
    {
        var obj = SFSObject.NewInstance();
        // Sends the cached version, which is 0 when nothing has been loaded, together with the
        // file name.
        obj.PutLong("date", version);
        obj.PutUtfString("name", name);
        return obj;
    }

    public void saveToLocal()
    {
        PlayerPrefs.SetString(name, jsonData);
        PlayerPrefs.Save();
    }

    public bool loadDataFromLocal()
    {
        jsonData = PlayerPrefs.GetString(name, string.Empty);
        if (string.IsNullOrEmpty(jsonData))
        {
            return false;
        }
        else
        {
            data = SFSObject.NewFromJsonData(jsonData);
            setData(data);
            return true;
        }
    }

    public void setServerData(ISFSObject data)
    {
        isUpdateFromServer = true;
        setData(data);
    }

    public bool isUpdated()
    {
        return isUpdateFromServer;
    }

    private void setData(ISFSObject data)
    {
        // Objects without a "version" key are ignored entirely, leaving the earlier data and
        // version in place.
        if (data.ContainsKey("version") == true)
        {
            this.data = data;
            jsonData = this.data.ToJson();
            var tmp = this.data.GetLong("date");
            // A repeated date is only logged; the data is still applied.
            if (tmp == this.version)
            {
                Debug.LogErrorFormat("Error time rồi. Báo bug cho DevTeamA. {0} with {1}", name, jsonData);
            }
            this.version = tmp;
            this.contentJson = this.data.GetUtfString("version");
            this.contentData = SFSObject.NewFromJsonData(contentJson);
            // Local loads skip saving, since their JSON has just been read from PlayerPrefs.
            if (isUpdateFromServer == true)
            {
                saveToLocal();
            }
        }
    }

    public void resetToPreload()
    {
        isUpdateFromServer = false;
    }

    public static ISFSObject getMasterData(MasterDataFiles file)
    {
        return MasterDataController.static_getMasterData(file.ToString());
    }

    public static ISFSObject getSFSObjectInMasterData(MasterDataFiles file, string key)
    {
        return MasterDataController.static_getSFSObjectInMasterData(file.ToString(), key);
    }

    public override string ToString()
    {
        return string.Format("[MasterData name: {0}, version: {1}, server_updated: {2}]", name, version,
            isUpdateFromServer);
    }
}
