// THROWAWAY wave-2 kit declaration (not the game): delete this file when the real class is written.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

public class IAP : MonoBehaviour {
	public void confirmPendingPurchasedProduct(string p0) { }
	public void InitializePurchasing(string p0, LanvonoPaymentController p1) { }
	static IAP _kit;
	public static IAP instance { get { if (_kit == null) _kit = KitNew.Of<IAP>(); return _kit; } set { _kit = value; } }
	public void pay(BasePaymentAction p0) { }
}
