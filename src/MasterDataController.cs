/*
 * Keeps one MasterData for each MasterDataFiles enum value in a lazily created singleton that
 * survives scene loads. init must run before startLoading: the first call builds the list and
 * fills each entry from PlayerPrefs, and later calls only reset each entry's server flag.
 * startLoading listens for extension responses and sends one get_master_data request per file; the
 * files in each reply are matched by name and applied as server data. Lookups return the cached
 * content until the server copy arrives.
 */
using System.Collections.Generic;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using UnityEngine;

public class MasterDataController : MonoBehaviour
{
    private static MasterDataController ins;

    /// <summary>
    /// Creates the hosting GameObject on first access and marks it DontDestroyOnLoad, so the cached
    /// files persist across scenes.
    /// </summary>
    public static MasterDataController getIns()
    {
        if (ins == null)
        {
            GameObject object1 = new GameObject();
            DontDestroyOnLoad(object1);
            ins = object1.AddComponent<MasterDataController>();
            object1.name = "MasterDataController";
        }
        return ins;
    }

    private SmartFox sfs;
    private List<MasterData> masterDataList = new List<MasterData>();
    private bool isInit = false;

    #region static

    public static void static_init()
    {
        getIns().init();
    }

    public static void static_startLoading(SmartFox sfs)
    {
        getIns().startLoading(sfs);
    }

    public static ISFSObject static_getMasterData(MasterDataFiles file)
    {
        return static_getMasterData(file.ToString());
    }

    public static ISFSObject static_getMasterData(string filename)
    {
        return getIns().getMasterData(filename);
    }

    public static ISFSObject static_getSFSObjectInMasterData(MasterDataFiles file, string key)
    {
        return static_getSFSObjectInMasterData(file.ToString(), key);
    }

    public static ISFSObject static_getSFSObjectInMasterData(string filename, string key)
    {
        return getIns().getSFSObjectInMasterData(filename, key);
    }

    #endregion static

    #region Public

    /// <summary>
    /// Before init the list is empty, so no requests are sent, but the listener is still added.
    /// </summary>
    public void startLoading(SmartFox sfs)
    {
        this.sfs = sfs;
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        requestMasterDatas();
    }


    #endregion

    #region Private

    private void requestMasterDatas()
    {
        for (int i = 0; i < masterDataList.Count; i++)
        {
            // Each file goes into its own request with a one-element files array, so every file is
            // requested separately.
            var array = SFSArray.NewInstance();

            array.AddSFSObject(masterDataList[i].createRequestObject());

            var request = SFSObject.NewInstance();

            request.PutSFSArray("files", array);

            SmartFoxConnection.send("get_master_data", request, null);
        }
    }

    private void endLoading()
    {
        sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }


    #endregion

    #region Response

    /// <summary>
    /// True only when every entry has received server data since the last init; an empty list gives
    /// true.
    /// </summary>
    public bool isUpdated()
    {
        for (int i = 0; i < masterDataList.Count; i++)
        {
            if (masterDataList[i].isUpdated() == false)
            {
                return false;
            }
        }
        return true;
    }

    private void OnExtensionResponse(BaseEvent evt)
    {
        var cmd = evt.Params["cmd"] as string;
        var data = evt.Params["params"] as SFSObject;

        if ("get_master_data".Equals(cmd))
        {
            var files = data.GetSFSArray("files");
            ISFSObject sfsObject = null;
            // Files are applied from last to first. If a reply repeats a name, the earlier element
            // is applied last and wins.
            for (int i = files.Count - 1; i >= 0; i--)
            {
                sfsObject = files.GetSFSObject(i);
                setMasterData(sfsObject);
            }
        }
    }

    private void setMasterData(ISFSObject data)
    {
        var name = data.GetUtfString("name");
        for (int i = 0; i < masterDataList.Count; i++)
        {
            // Names that are not in the list are ignored.
            if (name.Equals(masterDataList[i].name))
            {
                masterDataList[i].setServerData(data);
            }
        }
    }

    public ISFSObject getMasterData(string filename)
    {
        for (int i = 0; i < masterDataList.Count; i++)
        {
            if (filename.Equals(masterDataList[i].name))
            {
                return masterDataList[i].contentData;
            }
        }
        // An unknown file name is reported through MissingMasterDataTracking. A known file with no
        // data yet returns null without being tracked.
        new MissingMasterDataTracking(filename).tracking();
        return null;
    }

    public ISFSObject getSFSObjectInMasterData(string filename, string key)
    {
        for (int i = 0; i < masterDataList.Count; i++)
        {
            if (filename.Equals(masterDataList[i].name))
            {
                var content = masterDataList[i].contentData;
                // Returns null both for an unknown file and for a file with no content yet, and
                // tracks neither case.
                return content != null ? content.GetSFSObject(key) : null;
            }
        }
        return null;
    }

    #endregion

    public void init()
    {
        if (isInit == false)
        {
            isInit = true;
            masterDataList.Clear();
            var files = System.Enum.GetValues(typeof(MasterDataFiles));
            for (int i = 0; i < files.Length; i++)
            {
                MasterData md = new MasterData(files.GetValue(i).ToString());
                md.loadDataFromLocal();
                masterDataList.Add(md);
            }
        }
        else
        {
            for (int i = 0; i < masterDataList.Count; i++)
            {
                masterDataList[i].resetToPreload();
            }
        }
    }
}
