/*
 * Tracks the player's purchase history from a pay_history request, sent when the home scene is
 * shown and again after a purchase. The nested message sends the player tag as u and turns the
 * reply array into PaymentHistory entries. perform marks the data as loaded only when the callback
 * comes from the latest request. isPurchased reads true until that data has loaded, and
 * isShowSpecialOffer is true only when loaded history holds neither special offer product id.
 */
using System.Collections.Generic;
using System.Collections;
using Sfs2X.Entities.Data;

public class SpecialOfferController : ICallbackPerform
{
	public const string IOS_SPECIAL_OFFER_ID = "com.lanvono.pelvino.google.android.risingwarriors.google.specialoffer.1";
	public const string ANDROID_SPECIAL_OFFER_ID = "com.lanvono.pelvino.appstore.ios.risingwarriors.ios.specialoffer.1";

	private static SpecialOfferController _instance = null;
	private SpecialOfferController() {
		isLoadedFromServer = false; // init
	}

	public static SpecialOfferController instance{
		get{
			if (_instance == null) {
				_instance = new SpecialOfferController ();
			}
			return _instance;
		}
	}

	public bool isLoadedFromServer{get; private set;}
	public bool isPurchased {
		get {
            if (!isLoadedFromServer)
            {
                // Until the first reply arrives, the player counts as having purchased.
                return true;
            }

			return mes.historyList != null && mes.historyList.Count > 0; 
		}
	}

	public void onHomeSceneShowed(){
		mes = new GetPaymentHistoryMessage (SmartFoxConnection.playerTag);
		mes.addCallback (this).exe ();
	}

	public void buySuccess(){ // Mainly use for force load payment history when user already bought sale off
		mes = new GetPaymentHistoryMessage (SmartFoxConnection.playerTag);
		mes.addCallback (this).exe ();
	}

	GetPaymentHistoryMessage mes;
	public void perform(object o){
		// A callback from an older request that a newer mes has replaced is ignored.
		if (o == mes) {
			onReceivedPaymentHistory ();
			isLoadedFromServer = true;
		}
	}

	private void onReceivedPaymentHistory(){
	}

	public bool isShowSpecialOffer {
		get{
			// With no history yet the offer stays hidden.
			if (mes == null || mes.historyList == null) {
				return false;
			}

			for (int i = 0; i < mes.historyList.Count; i++) {
				if (ANDROID_SPECIAL_OFFER_ID.Equals (mes.historyList [i].productId)) {
					return false;
				}

				if (IOS_SPECIAL_OFFER_ID.Equals (mes.historyList [i].productId)) {
					return false;
				}
			}

			return true;
		}
	}

	public class GetPaymentHistoryMessage : BaseMessageObject
	{
		string playerTag;

		public GetPaymentHistoryMessage(string playerTag){
			this.playerTag = playerTag;
		}

		public List<PaymentHistory> historyList {
			get;private set;
		}

		protected override string command {
			get { return "pay_history";}
		}

		protected override Sfs2X.Entities.Data.ISFSObject createMessage ()
		{
			ISFSObject o = SFSObject.NewInstance ();
			o.PutUtfString ("u", playerTag);
			return o;
		}

		protected override bool onExtensionResponse (string cmd, ISFSObject o)
		{
			// Each element of arr is one purchase object, whose p field is the product id.
			setHistoryList (o.GetSFSArray ("arr"));
			return base.onExtensionResponse (cmd, o);
		}

		private void setHistoryList(ISFSArray arr){
			historyList = new List<PaymentHistory> ();
			for (int i = 0; i < ((ICollection)arr).Count; i++) {
				historyList.Add (new PaymentHistory(arr.GetSFSObject(i)));
			}
		}
	}

	public class PaymentHistory{
		
		public PaymentHistory(ISFSObject historyObject){
			this.historyObject = historyObject;
		}
		public ISFSObject historyObject {get; private set;}

		public string productId {
			get{
				return historyObject.GetUtfString ("p");
			}
		}	
	}
}
