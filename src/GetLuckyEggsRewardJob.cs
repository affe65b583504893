/*
 * Collects lucky egg rewards over at most two requests: bucket 0 from the constructor, then bucket
 * -1. Each non-empty reply is appended to arrReward, and the callbacks are notified once iSend
 * reaches zero. If arrReward already holds 40 or more entries when a non-empty reply arrives,
 * notification happens at once and that reply is not appended. Trace: a first reply of 30 items is
 * appended and iSend becomes 1, so bucket -1 is requested; a second reply of 20 is appended (30 <
 * 40), iSend becomes 0, and the callbacks are notified with 50 entries.
 */
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;


public class GetLuckyEggsRewardJob : CallbackableObject ,ICallbackPerform {

    private int iSend = 2;
    private int limit = 100;
    public GetLuckyEggsRewardJob(){
        iSend = 2;
        arrReward = SFSArray.NewInstance();
        OnGetLuckyEggReward(0,limit);
    }

    public ISFSArray arrReward {
        get; 
        private set;
    }

    public void OnGetLuckyEggReward(int clientBucket,int limit){
        LuckyEggsMessages.GetLuckyEggRewardMessage requestMessage = new LuckyEggsMessages.GetLuckyEggRewardMessage(clientBucket,limit);

        requestMessage.addCallback(this).exe();
    }

    public void perform(object o){
        if (o is LuckyEggsMessages.GetLuckyEggRewardMessage) {
            OnGetLuckyEggRewardMessageCompleted((LuckyEggsMessages.GetLuckyEggRewardMessage) o);
        } 
    }

    private void OnGetLuckyEggRewardMessageCompleted(LuckyEggsMessages.GetLuckyEggRewardMessage t){
        iSend--;
        ISFSArray sfsArray = t.arrReward;
        if (sfsArray.Count > 0) {
            // The cap is checked before appending, so the total can go past 40, as in 30 + 20 =
            // 50.
            if (arrReward.Count < 40){
                int i = 0;
                for(i = 0;i<sfsArray.Count;i++){
                    ISFSObject item = sfsArray.GetSFSObject(i);
                    arrReward.AddSFSObject(item);
                }
                if (iSend > 0){
                    // There is no check on the size of the reply, so a full first reply still
                    // leads to the second request.
                    OnGetLuckyEggReward(-1,limit);
                }else{
                    notifyCallbacks();
                }

            }else{
                // This reply's items are dropped and arrReward is reported as it stands.
                notifyCallbacks();
            }
        }else if (iSend > 0){
            // An empty first reply still uses up one send, so only the bucket -1 request remains.
            OnGetLuckyEggReward(-1,limit);
        }else{
            notifyCallbacks();
        }
    }

    public override void exe(){
        
    }

}
