/*
 * Issues promotion messages and routes their completions. Each message gets this controller as its
 * callback before exe. When perform is handed a finished message, it dispatches it by runtime type
 * to a virtual hook that subclasses override; both hooks are empty here.
 */
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X.Util;
using UnityEngine;

public class PromotionController : MonoBehaviour,ICallbackPerform{
	//Send
	public void onGetPromotionMessage(){
		PromotionMessages.GetPromotionMessage getDailyQuestListMsg = new PromotionMessages.GetPromotionMessage ();
		getDailyQuestListMsg.addCallback (this).exe ();
	}

    protected void onClaim(string promotionCode)
    {
        PromotionMessages.ClaimPromotionMessage claimPromotionMessage = new PromotionMessages.ClaimPromotionMessage(promotionCode);
        claimPromotionMessage.addCallback(this).exe();
    }

    //Response
    public void perform (object o){
		// Objects of any other type are ignored.
		if (o is PromotionMessages.GetPromotionMessage) {
			OnGetPromotionMessageCompleted((PromotionMessages.GetPromotionMessage)o);
		} else if(o is PromotionMessages.ClaimPromotionMessage) {
            OnClaimPromotionMessageCompleted((PromotionMessages.ClaimPromotionMessage) o);
        }
	}

	protected virtual void OnGetPromotionMessageCompleted(PromotionMessages.GetPromotionMessage t){

	}

    protected virtual void OnClaimPromotionMessageCompleted(PromotionMessages.ClaimPromotionMessage t)
    {

    }
}
