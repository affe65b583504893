/*
 * Requests data for a list of tags in batches. The constructor splits tagGet into ISFSArrays of up
 * to 10 tags. startGet and getMore send the next batch as the command, carrying the tags under
 * keyGet plus "params" and "request_id", and set the state to sending. OnExtensionResponse accepts
 * only replies whose command and request_id match, sets the state to normal if batches remain or
 * outoflist if not, and then calls the callback. Only one batch is in flight at a time, because a
 * send happens only in the normal state. cancel sets remove, which makes later replies ignored.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class TopTaskController {

    private List<Sfs2X.Entities.Data.ISFSArray> listArrTag;

    private List<string> tagGet;

    private Sfs2X.Entities.Data.ISFSArray paramArrs;
    private string keyGet = string.Empty;
    private string command = string.Empty;

    private string requestId;

    private OnGetTopTaskCallBack callback;

    public TopTaskController(List<string> tagGet,string keyGet,Sfs2X.Entities.Data.ISFSArray paramArrs, string command, OnGetTopTaskCallBack callback,string requestId) {
        this.keyGet = keyGet;
        this.tagGet = tagGet;
        this.paramArrs = paramArrs;
        this.callback = callback;
        this.command = command;

        prepareListArr();
        // state is set only after the batches are built; it must be normal before startGet can
        // send.
        state = TopTaskState.normal;
        this.requestId = requestId;
    }

    public TopTaskState state {
        get;
        private set;
    }

    private void prepareListArr(){
        listArrTag = new List<ISFSArray>();
        ISFSArray arrTags = SFSArray.NewInstance();

        // The loop runs one step past the end so that the final partial batch is added. For
        // example, 23 tags give batches of 10, 10 and 3, and an empty tagGet gives one empty
        // batch.
        for (int i=0; i<=tagGet.Count; i++){
            if (tagGet.Count == i) {
                listArrTag.Add(arrTags);
            } else {
                // A full batch is flushed before the next tag is added, so exactly 10 tags give a
                // single batch, which is added at i == 10.
                if (arrTags.Count == 10) {
                    listArrTag.Add(arrTags);
                    arrTags = SFSArray.NewInstance();
                }
                arrTags.AddUtfString(tagGet[i]);
            }
        }
    }

    public void startGet(){
        getContinue();
    }

    private void getContinue(){
        // While a batch is sending, or after outoflist or remove, calls do nothing; getMore only
        // works after a reply has set the state back to normal.
        if (state == TopTaskState.normal && listArrTag.Count > 0) {
            ISFSArray listTag = listArrTag[0];
            listArrTag.RemoveAt(0);
            ISFSObject requestData = SFSObject.NewInstance();
            requestData.PutSFSArray(keyGet, listTag);
            requestData.PutSFSArray("params", paramArrs);
            requestData.PutUtfString("request_id",requestId);
            state = TopTaskState.sending;
            SmartFoxConnection.send(command, requestData);
        }
    }

    public void cancel(){
        state = TopTaskState.remove;
    }

    public void getMore(){
        getContinue();
    }

    public void OnExtensionResponse(string cmd, ISFSObject o){
        // The string == here compares values, and replies from other tasks that use the same
        // command are filtered out by request_id.
        if (state != TopTaskState.remove && cmd.Equals(command) && o.GetUtfString("request_id") == requestId){
            if (listArrTag.Count > 0) {
                state = TopTaskState.normal;
            } else {
                state = TopTaskState.outoflist;
            }
            callback.OnGetResult(o, requestId);
        }
    }
}
