/*
 * Fetches the lucky egg log as soon as it is constructed: the constructor sends a request for
 * bucket 0 with a limit of 100. A non-empty reply replaces arrLogs and notifies the callbacks. An
 * empty reply is retried once with bucket -1, because iSend starts at 2. A second empty reply
 * notifies with arrLogs still the empty array made in the constructor. exe does nothing, since the
 * request has already gone out.
 */
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;


public class GetLuckyEggsLogJob : CallbackableObject ,ICallbackPerform {

    /// <summary>
    /// Number of sends still allowed, which is two in total; it is decremented on each reply.
    /// </summary>
    private int iSend = 2;
    private int limit = 100;

    public GetLuckyEggsLogJob(){
        iSend = 2;
        arrLogs = SFSArray.NewInstance();
        OnGetLuckyEggLog(0,limit);
    }

    public ISFSArray arrLogs {
        get; 
        private set;
    }

    /// <summary>
    /// The limit parameter hides the field of the same name, so the value passed in is the one
    /// used.
    /// </summary>
    public void OnGetLuckyEggLog(int clientBucket,int limit){
        LuckyEggsMessages.GetLuckyEggLogMessage requestMessage = new LuckyEggsMessages.GetLuckyEggLogMessage(clientBucket,limit);

        requestMessage.addCallback(this).exe();
    }

    public void perform(object o){
        if (o is LuckyEggsMessages.GetLuckyEggLogMessage) {
            OnGetLuckyEggLogMessageCompleted((LuckyEggsMessages.GetLuckyEggLogMessage) o);
        } 
    }

    private void OnGetLuckyEggLogMessageCompleted(LuckyEggsMessages.GetLuckyEggLogMessage t){
        // After the first reply iSend is 1, which allows the retry; after the second it is 0,
        // which forces notification.
        iSend--;
        ISFSArray sfsArray = t.arrLog;
        if (sfsArray.Count > 0) {
            arrLogs = sfsArray;

            notifyCallbacks();
        }else if (iSend > 0){
            OnGetLuckyEggLog(-1,limit);
        }else{
            // Both sends came back empty, so the callbacks see an empty arrLogs.
            notifyCallbacks();
        }
    }
        

    public override void exe(){
        
    }

}
