/*
 * Purchasable product built from a server SFSObject. The constructor reads the id, name, price and
 * extra data, and derives payment method, function and type from the id's dot-separated parts.
 * When a store product arrives, setIAPProduct replaces the server-side title and price with the
 * store's localized metadata. Unrecognized method or function names map to UNKNOW and are logged.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Purchasing;

public class PaymentProduct
{
    public PaymentProduct(string id, ISFSObject o)
    {
        this.id = id;
        extractId(this.id);
        // Holds extra fields such as the unit and price that BuyChestPaymentAction reads.
        this.data = o.GetSFSObject("data");
        if (o.ContainsKey("text"))
        {
            this.text = o.GetUtfString("text");
        }
        localizedTitle = o.GetUtfString("name");
        // The price is parsed from the value's string form whatever its SFS type, and the price
        // string is "$" plus that number, so a price of 5 gives "$5"; setIAPProduct later replaces
        // both.
        localizedPrice = decimal.Parse((o.GetData("price").Data).ToString());
        localizedPriceString = "$" + localizedPrice;
    }

    /**
	 * Unique identifier for the item.
	 */
    public string id { get; internal set; }

    /**
	 * Item type, used by the Store to select the correct purchase flow.
	 */
    public enum ProductType
    {
        Consumable,
        NonConsumable,
        Subscription
    }
    public ProductType productType { get; private set; }

    public PaymentMethod paymentMethod { get; private set; }

    public PaymentFunction paymentFunction { get; private set; }

    // Metadata

    /**
	 * ISO 4217 code e.g. USD
	 */
    public string isoCurrencyCode { get; internal set; }

    /**
	 * Localized long-form description of the currentItem e.g. "Constitutional Document Free Sheet"
	 */
    public string localizedDescription { get; internal set; }

    /**
	 * In the applicable isoCurrencyCode
	 */
    public decimal localizedPrice { get; internal set; }

    /**
	 * The value formatted with the correct currency marker.
	 */
    public string localizedPriceString { get; internal set; }

    /**
	 * Localized short name for the currentItem e.g. "free sheet"
	 */
    public string localizedTitle { get; internal set; }

    public ISFSObject data { get; private set; }

    /// <summary>
    /// The store product attached by setIAPProduct; null until then.
    /// </summary>
    public Product p { get; private set; }
    public string text { get; private set; }
    void extractId(string itemId)
    {
        // Every occurrence of the bundle id is removed, then the rest is split on dots with empty
        // pieces dropped, so a leftover leading dot doesn't count as a part.
        string id = itemId.Replace(ClientInfo.getIns().bundleId, string.Empty);
        string[] str = id.Split(new string[] { "." }, System.StringSplitOptions.RemoveEmptyEntries);
        // Two parts give only a method, and three give a method and a function, with the third
        // part ignored. Any other count leaves both at their default values.
        if (str.Length == 2)
        {
            //ctclm.reinforce
            setPaymentMethod(str[0]);
            setPaymentFunction(string.Empty);
        }
        else if (str.Length == 3)
        {
            //google.gold.007
            setPaymentMethod(str[0]);
            setPaymentFunction(str[1]);
        }
        // The type is decided from the full id, however many parts it had.
        setProductType();
    }

    void setPaymentMethod(string paymentMethod)
    {
        // The method name must match exactly, including case.
        if ("ios".Equals(paymentMethod))
        {
            this.paymentMethod = PaymentMethod.IOS_INAPP;
        }
        else if ("google".Equals(paymentMethod))
        {
            this.paymentMethod = PaymentMethod.GOOGLE_INAPP;
        }
        
        else if ("diamond".Equals(paymentMethod))
        {
            this.paymentMethod = PaymentMethod.DIAMOND;
        }
        
        else
        {
            this.paymentMethod = PaymentMethod.UNKNOW;
            Debug.LogErrorFormat("Error {0}", paymentMethod);
        }
    }


    void setPaymentFunction(string paymentFunction)
    {
        // Matching is by substring and the first hit wins: "subscriptionreinforce" is tested
        // before "reinforce", which it also contains, and a name like "goldpack" maps to BUY_GOLD.
        // An empty function gives store purchases BUY_DIAMOND, while other methods keep their
        // current value.
        if (string.Empty.Equals(paymentFunction))
        {
            if (this.paymentMethod == PaymentMethod.IOS_INAPP || this.paymentMethod == PaymentMethod.GOOGLE_INAPP)
            {
                //if android || ios
                this.paymentFunction = PaymentFunction.BUY_DIAMOND;
            }
           
        }
        else if (paymentFunction.Contains("resetaccount"))
        {
            this.paymentFunction = PaymentFunction.RESET_ACCOUNT;
        }
        else if (paymentFunction.Contains("subscriptionreinforce"))
        {
            this.paymentFunction = PaymentFunction.SUBSCRIPTION_REINFORCE;
        }
        else if (paymentFunction.Contains("reinforce"))
        {
            this.paymentFunction = PaymentFunction.BUY_REINFORCE;
        }
        else if (paymentFunction.Contains("shield"))
        {
            this.paymentFunction = PaymentFunction.BUY_SHIELD;
        }
        else if (paymentFunction.Contains("food"))
        {
            this.paymentFunction = PaymentFunction.BUY_FOOD;
        }
        else if (paymentFunction.Contains("gold"))
        {
            this.paymentFunction = PaymentFunction.BUY_GOLD;
        }
        else if (paymentFunction.Contains("material"))
        {
            this.paymentFunction = PaymentFunction.BUY_MATERIAL;
        }
        else if (paymentFunction.Contains("boostreward"))
        {
            this.paymentFunction = PaymentFunction.BOOST_BATTLE_REWARD;
        }
        else if (paymentFunction.Contains("builder"))
        {
            this.paymentFunction = PaymentFunction.BUILDER;
        }
        else if (paymentFunction.Contains("specialoffer"))
        {
            this.paymentFunction = PaymentFunction.SPECIAL_OFFER;
        }
        else
        {
            this.paymentFunction = PaymentFunction.UNKNOW;
            Debug.LogErrorFormat("Error {0}", paymentFunction);
        }
    }

    void setProductType()
    {
        // Any id containing "subscription", including a reinforce subscription, is a Subscription;
        // all others are Consumable.
        if (id.Contains("subscription"))
        {
            productType = ProductType.Subscription;
        }
        else
        {
            productType = ProductType.Consumable;
        }
    }

    /// <summary>
    /// Overwrites the server title, price and price string with the store's localized metadata; the
    /// server's text and data stay.
    /// </summary>
    public void setIAPProduct(Product p)
    {
        this.p = p;
        localizedDescription = p.metadata.localizedDescription;
        localizedTitle = p.metadata.localizedTitle;
        localizedPriceString = p.metadata.localizedPriceString;
        isoCurrencyCode = p.metadata.isoCurrencyCode;
        localizedPrice = p.metadata.localizedPrice;
    }

    public override string ToString()
    {

        return string.Format(@"[PaymentProduct: id={0}, payMethod={1}, payFunction={2}, isoCurrencyCode={3}, localizedDescription={4}, localizedPrice={5}, localizedPriceString={6}, localizedTitle={7}]", id, paymentMethod, paymentFunction, isoCurrencyCode, localizedDescription, localizedPrice, localizedPriceString, localizedTitle);
    }
}
