/*
 * Logs in through the test server and drives the shop dialog by clicks: opening each tab,
 * filtering the product catalogue, and buying with real money through StandInStore or with
 * diamonds and power stones through pay_custom. A real-money purchase goes from the store to a
 * pay_google request carrying the receipt, and the payment controller's paymentAction stays set
 * until the answer clears it. The tests check that it is null once each purchase ends, whether it
 * succeeded or failed. Notice texts are read through notices().
 */
using System.Collections.Generic;
using System.Linq;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The shop's tabs and its purchases with real money and with diamonds.</summary>
public class ShopTests {
	/// <summary>
	/// Scene path of the shop dialog's content; the item paths below are appended to it.
	/// </summary>
	const string SHOP = "OverlayCanvasController/ShopDialog/Content/";
	const string DIAMONDS_100 = "com.example.game.google.1";
	const string OFFER = "com.example.game.google.specialoffer.1";

	/// <summary>
	/// Gathers the texts of the queued notices and puts the one on screen first, so Assert.Contains
	/// finds a message whether it is showing or still waiting.
	/// </summary>
	internal static List<string> notices() {
		NotifyController notify = NotifyController.getIns();
		List<string> texts = notify.messages.Select(m => m.text).ToList();
		if (notify.current != null) {
			texts.Insert(0, notify.current.text);
		}
		return texts;
	}

	/// <summary>
	/// Reads a Text under the shop's content; for a missing path GameObject.Find gives null and the
	/// call throws rather than failing an assertion.
	/// </summary>
	static string text(string path) {
		return GameObject.Find(SHOP + path).GetComponent<Text>().text;
	}

	/// <summary>
	/// Looked up afresh on each use, so it is null once the dialog has been destroyed, which the
	/// close check relies on.
	/// </summary>
	static ShopDialog shop {
		get { return Object.FindObjectOfType<ShopDialog>(); }
	}

	[Fact]
	public void theShopOpensOnEachTabWithItsProducts() {
		using (GameRun run = new GameRun()) {
			run.login();
			run.click("HomeSceneHUD/HUD/ShopButton");
			Assert.Same(shop.diamondPanel, shop.currentPanel);
			Assert.Equal("$0.99", text("Panels/Diamond/Items/DiamondItem(Clone)/Price"));
			Assert.Equal("100", text("Panels/Diamond/Items/DiamondItem(Clone)/Value"));

			var tabs = new Dictionary<ShopDialog.TypeShop, ShopDialogAdapter> {
				{ ShopDialog.TypeShop.Reinforcement, shop.reinforcePanel }, { ShopDialog.TypeShop.Resource, shop.resourcePanel },
				{ ShopDialog.TypeShop.Shield, shop.shieldPanel }, { ShopDialog.TypeShop.Material, shop.materialPanel },
				{ ShopDialog.TypeShop.Builder, shop.builderPanel } };
			// Each direct show call must make its tab's panel current and leave exactly one of the
			// six panels active.
			foreach (KeyValuePair<ShopDialog.TypeShop, ShopDialogAdapter> tab in tabs) {
				ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, tab.Key);
				Assert.Same(tab.Value, shop.currentPanel);
				Assert.Single(new ShopDialogAdapter[] { shop.diamondPanel, shop.reinforcePanel, shop.resourcePanel, shop.shieldPanel, shop.materialPanel, shop.builderPanel }
					.Where(p => p.gameObject.activeSelf));
			}
			// The HUD's diamond button opens the shop on the diamond tab, even though the builder
			// tab was shown last.
			run.click("HomeSceneHUD/HUD/DiamondShopButton");
			Assert.Same(shop.diamondPanel, shop.currentPanel);
			run.click(SHOP + "Tabs/ResourceTab");
			Assert.Same(shop.resourcePanel, shop.currentPanel);
			Assert.Equal("Gold", text("Panels/Resource/Items/ResourceItem(Clone)/Title"));
			Assert.Equal("50", text("Panels/Resource/Items/ResourceItem(Clone)/Price"));
			run.click(SHOP + "Tabs/MaterialTab");
			Assert.Equal("30", text("Panels/Material/Items/ChestItem(Clone)/Price"));
			Assert.True(GameObject.Find(SHOP + "Panels/Material/Items/ChestItem(Clone)/PowerStoneIcon") != null);
			run.click(SHOP + "Tabs/ReinforceTab");
			Assert.Equal("Free reinforcements for 30 days", text("Panels/Reinforce/Items/SubscriptionItem(Clone)/Value"));

			run.click(SHOP + "CloseButton");
			// The dialog takes time to go away after the close click; half a second is enough
			// here.
			run.seconds(0.5f);
			Assert.Null(shop);
		}
	}

	[Fact]
	public void theCatalogueKeepsThisAppsProductsOnly() {
		using (GameRun run = new GameRun()) {
			// The second product has the same price and data but another app's id; only this app's
			// id is left in diamondProductList.
			run.answer("master/new_payments", "{ \"com.example.game.google.1\": { \"name\": \"A\", \"price\": 0.99, \"data\": { \"diamond\": 100 } },"
				+ " \"com.other.app.google.1\": { \"name\": \"B\", \"price\": 0.99, \"data\": { \"diamond\": 100 } } }");
			run.login();
			Assert.Equal(new[] { DIAMONDS_100 }, LanvonoPaymentController.getIns().diamondProductList.Select(p => p.id));
		}
	}

	[Fact]
	public void aRealMoneyPurchaseIsRefusedByTheStoreAndTracked() {
		using (GameRun run = new GameRun()) {
			run.login();
			ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
			run.frames(1);
			// Cleared so the Single below counts only the failure from this click.
			Fabric.Answers.Answers.Events.Clear();
			run.click(SHOP + "Panels/Diamond/Items/DiamondItem(Clone)");

			// The default store records the product it was asked for and refuses it: no pay_google
			// goes out, a failure event carrying the id is tracked, the payment action is dropped
			// and the item can be clicked again. The event name ends in a space and is matched
			// exactly as it stands.
			Assert.Equal(new[] { DIAMONDS_100 }, StandInStore.asked);
			Assert.Null(run.server.LastRequest("pay_google"));
			Plugins.RecordedEvent fail = Fabric.Answers.Answers.Events.Single(e => e.Name == "Purchase_Fail ");
			Assert.Equal(DIAMONDS_100, fail.Parameters["id"]);
			Assert.Null(LanvonoPaymentController.getIns().paymentAction);
			Assert.True(GameObject.Find(SHOP + "Panels/Diamond/Items/DiamondItem(Clone)").GetComponent<Button>().interactable);
		}
	}

	[Fact]
	public void aPaidPurchaseSendsItsReceiptAndTheAnswerConfirmsItAndFliesTheDiamonds() {
		using (GameRun run = new GameRun()) {
			run.login();
			ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
			run.frames(1);
			// From here the store accepts purchases and keeps each receipt in pending, keyed by
			// product id, until it is emptied.
			StandInStore.setPaying(true);
			PointerInput.Click(GameObject.Find(SHOP + "Panels/Diamond/Items/DiamondItem(Clone)"));
			ISFSObject sent = run.server.LastRequest("pay_google").Params;
			Assert.Equal(DIAMONDS_100, sent.GetUtfString("id"));
			Assert.Equal(StandInStore.pending[DIAMONDS_100], sent.GetUtfString("receipt"));
			// The item's button stays disabled while the server's answer is awaited.
			Assert.False(GameObject.Find(SHOP + "Panels/Diamond/Items/DiamondItem(Clone)").GetComponent<Button>().interactable);

			// One frame later the answer has been handled: the pending entry is gone, the action
			// is cleared, the button is enabled again and 10 to 19 flying diamonds have been
			// spawned.
			run.frames(1);
			Assert.Empty(StandInStore.pending);
			Assert.Null(LanvonoPaymentController.getIns().paymentAction);
			Assert.True(GameObject.Find(SHOP + "Panels/Diamond/Items/DiamondItem(Clone)").GetComponent<Button>().interactable);
			Assert.InRange(Object.FindObjectsOfType<FlyableDiamond>().Length, 10, 19);
			// The HUD text takes the value of the d user variable on the next frame.
			run.server.SetUserVariable("d", 220);
			run.frames(1);
			Assert.Equal("220", GameObject.Find("HomeSceneHUD/HUD/DiamondPanel/Text").GetComponent<Text>().text);
		}
	}

	[Fact]
	public void aGooglePurchaseReachesTheServerOnlyWithAReceiptThatPassesTheCheck() {
		using (GameRun run = new GameRun()) {
			// Paid in an earlier session, with a receipt that holds no payload.
			StandInStore.pending[DIAMONDS_100] = "{\"Store\":\"StandIn\",\"TransactionID\":\"old\",\"Payload\":\"\"}";
			// The pending receipt is checked at login; with an empty payload it is never sent, a
			// failure is tracked and no payment action is left.
			run.login();
			Assert.Null(run.server.LastRequest("pay_google"));
			Assert.Equal(DIAMONDS_100, Fabric.Answers.Answers.Events.Single(e => e.Name == "Purchase_Fail ").Parameters["id"]);
			Assert.Null(LanvonoPaymentController.getIns().paymentAction);

			// A new purchase made afterwards is sent as usual, so the rejected receipt doesn't
			// block the product.
			ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
			run.frames(1);
			StandInStore.setPaying(true);
			run.click(SHOP + "Panels/Diamond/Items/DiamondItem(Clone)");
			Assert.Equal(DIAMONDS_100, run.server.LastRequest("pay_google").Params.GetUtfString("id"));
		}
	}

	[Fact]
	public void aPaidPurchaseTheServerNeverAnsweredIsSentAgainAtTheNextStart() {
		using (GameRun run = new GameRun()) {
			run.login();
			// A null answer leaves pay_google without a reply, so the purchase stays pending in
			// the store.
			run.answer("pay_google", null);
			ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
			run.frames(1);
			StandInStore.setPaying(true);
			run.click(SHOP + "Panels/Diamond/Items/DiamondItem(Clone)");
			string receipt = run.server.LastRequest("pay_google").Params.GetUtfString("receipt");

			// The answer is set before the reconnect so that the resent request gets one, and the
			// requests are cleared so LastRequest below can only be the resend.
			run.answer("pay_google", "{ \"id\": \"" + DIAMONDS_100 + "\" }");
			run.server.ClearRequests();
			run.server.Disconnect();
			run.until(() => run.server.LastRequest("after_login") != null);
			Assert.Equal(receipt, run.server.LastRequest("pay_google").Params.GetUtfString("receipt"));
			// The resend runs as a ResendDiamondPaymentAction carrying the same receipt; two
			// frames later its answer has emptied pending and cleared the action.
			Assert.IsType<ResendDiamondPaymentAction>(LanvonoPaymentController.getIns().paymentAction);
			run.frames(2);
			Assert.Empty(StandInStore.pending);
			Assert.Null(LanvonoPaymentController.getIns().paymentAction);
		}
	}

	[Fact]
	public void aShieldIsBoughtWithDiamondsOnlyWhenThereAreEnough() {
		using (GameRun run = new GameRun()) {
			run.login();
			run.answer("pay_custom", "{ \"id\": \"com.example.game.diamond.shield.1\" }");
			// 99 diamonds are refused and 100 are accepted further down, so the shield costs 100.
			run.server.SetUserVariable("d", 99);
			ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Shield);
			run.frames(1);
			run.click(SHOP + "Panels/Shield/Items/ShieldItem(Clone)");
			Assert.Null(run.server.LastRequest("pay_custom"));
			Assert.Contains("Not enough diamonds", notices());
			// Besides showing the notice, a refused diamond purchase switches the shop to the
			// diamond tab.
			Assert.Same(shop.diamondPanel, shop.currentPanel);
			Assert.Null(LanvonoPaymentController.getIns().paymentAction);

			run.server.SetUserVariable("d", 100);
			run.frames(1);
			// The refusal left the shop on the diamond tab, hence the click back to the shield tab
			// first.
			run.click(SHOP + "Tabs/ShieldTab");
			run.click(SHOP + "Panels/Shield/Items/ShieldItem(Clone)");
			Assert.Equal("com.example.game.diamond.shield.1", run.server.LastRequest("pay_custom").Params.GetUtfString("id"));
			run.frames(2);
			// Two frames let the pay_custom answer arrive; the item's Waiting marker is gone and
			// no action is left.
			Assert.Contains("You bought Shield", notices());
			Assert.Null(GameObject.Find(SHOP + "Panels/Shield/Items/ShieldItem(Clone)/Waiting"));
			Assert.Null(LanvonoPaymentController.getIns().paymentAction);
		}
	}

	[Fact]
	public void goldIsPaidWithDiamondsAsANegativeAmount() {
		using (GameRun run = new GameRun()) {
			run.login();
			// With no answer, this purchase stays in progress when the second click below comes.
			run.answer("pay_custom", null);
			ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Resource);
			run.frames(1);
			run.click(SHOP + "Panels/Resource/Items/ResourceItem(Clone)");
			ISFSObject sent = run.server.LastRequest("pay_custom").Params;
			Assert.Equal("com.example.game.diamond.gold.1", sent.GetUtfString("id"));
			// The diamond cost goes out as a negative amount beside the gold gained: -50 diamonds
			// for 10000 gold, matching the price of 50 shown on the tab.
			Assert.Equal(-50, sent.GetSFSObject("data").GetInt("diamond"));
			Assert.Equal(10000, sent.GetSFSObject("data").GetInt("gold"));

			// A second purchase while the first waits for the server is refused.
			run.click(SHOP + "Tabs/ShieldTab");
			run.click(SHOP + "Panels/Shield/Items/ShieldItem(Clone)");
			Assert.Single(run.server.RequestsOf("pay_custom"));
			Assert.Contains(new WaitForDataNotificationAdapter().getText(), notices());
		}
	}

	[Fact]
	public void aMaterialChestIsPaidWithPowerStonesAndOpens() {
		using (GameRun run = new GameRun()) {
			run.login();
			run.answer("pay_custom", "{ \"id\": \"com.example.game.diamond.material.1\", \"materials\": { \"wood\": 3 } }");
			// 29 power stones are refused and 30 are accepted, the price that the material tab
			// shows.
			run.server.SetUserVariable("ps", 29);
			ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Material);
			run.frames(1);
			run.click(SHOP + "Panels/Material/Items/ChestItem(Clone)");
			Assert.Null(run.server.LastRequest("pay_custom"));
			Assert.Contains("Not enough power stones", notices());

			run.server.SetUserVariable("ps", 30);
			run.frames(1);
			run.click(SHOP + "Panels/Material/Items/ChestItem(Clone)");
			run.frames(2);
			// The chest panel opens from the answer and, once clicked, shows its materials: wood 3
			// becomes "+3 wood".
			run.click("OverlayCanvasController/SkullChestPanel(Clone)/Chest");
			Assert.Equal("+3 wood", GameObject.Find("OverlayCanvasController/SkullChestPanel(Clone)/Opened/Reward").GetComponent<Text>().text);
		}
	}

	[Fact]
	public void theSpecialOfferShowsUntilThePlayerHasBoughtIt() {
		using (GameRun run = new GameRun()) {
			run.login();
			// The offer is not bought at login, and its button on the diamond panel opens the
			// offer dialog.
			Assert.False(SpecialOfferController.instance.isPurchased);
			ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
			run.frames(1);
			run.click(SHOP + "Panels/Diamond/Items/SpecialOffer");
			Assert.Equal("Royal Pack worth $4.99 x 6", GameObject.Find("OverlayCanvasController/SpecialOfferDialog(Clone)/Note").GetComponent<Text>().text);

			StandInStore.setPaying(true);
			run.answer("pay_google", "{ \"id\": \"" + OFFER + "\" }");
			// The history answer lists the offer's product; after the purchase the controller asks
			// for the history, and that entry marks the offer purchased and stops showing it.
			run.answer("pay_history", "{ \"arr\": [ { \"p\": \"" + SpecialOfferController.ANDROID_SPECIAL_OFFER_ID + "\" } ] }");
			// Cleared so the pay_history check below can only match a request made by this
			// purchase.
			run.server.ClearRequests();
			run.click("OverlayCanvasController/SpecialOfferDialog(Clone)/BuyButton");
			Assert.Equal(OFFER, run.server.LastRequest("pay_google").Params.GetUtfString("id"));
			run.seconds(1);
			Assert.Null(Object.FindObjectOfType<SpecialOfferDialog>());
			Assert.NotNull(run.server.LastRequest("pay_history"));
			Assert.Contains(new BuySpecialOfferSuccess().getText(), notices());
			Assert.True(SpecialOfferController.instance.isPurchased);
			Assert.False(SpecialOfferController.instance.isShowSpecialOffer);
		}
	}

	[Fact]
	public void theGetMoreDiamondsAndRemoveAdsPromptsOpenTheDiamondShop() {
		using (GameRun run = new GameRun()) {
			run.login();
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
			run.frames(1);
			Assert.Equal(new EnterShopLanguage().getText(), GameObject.Find("OverlayCanvasController/GetMoreDiamondPanel(Clone)/ConfirmButton/Text").GetComponent<Text>().text);
			run.click("OverlayCanvasController/GetMoreDiamondPanel(Clone)/ConfirmButton");
			Assert.Null(Object.FindObjectOfType<GetMoreDiamondDialog>());
			Assert.Same(shop.diamondPanel, shop.currentPanel);
			// Moves off the diamond tab first, so the RemoveAds check proves that its OK button
			// switches back.
			shop.changeTab(shop.shieldPanel);

			RemoveAdsDialog.show(OverlayCanvasController.getIns().transform);
			Assert.Equal(new DesRemoveAdsLanguage().getText(), GameObject.Find("OverlayCanvasController/RemoveAdsDialog(Clone)/Des").GetComponent<Text>().text);
			run.click("OverlayCanvasController/RemoveAdsDialog(Clone)/OkButton");
			Assert.Null(Object.FindObjectOfType<RemoveAdsDialog>());
			Assert.Same(shop.diamondPanel, shop.currentPanel);
		}
	}
}
