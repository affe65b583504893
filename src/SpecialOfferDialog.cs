/*
 * Shows a purchase offer panel for one payment product. showDalog loads the prefab from
 * PREFAB_PATH, parents it under the given transform without keeping its world position, and calls
 * setData. setData stores the product and pay item and fills the note and price texts from the
 * product's localized price string. buy starts an IAPSpecialOfferPayment for the stored product
 * with this dialog's GameObject, so setData must have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecialOfferDialog : MonoBehaviour
{
    public static string PREFAB_PATH = "Prefabs/Dialogs/SpecialOfferDialog/SpecialOfferDialog";

    [Header("Tilte & Desc, Note")]
    public Text text_tilte;
    public Text text_desc;
    public Text text_note;

    [Header("Value & Info")]
    public Text value_diamond;
    public Text value_reinforce;
    public Text value_builder;
    public Text info_diamond;
    public Text info_reinforce;
    public Text info_builder;

    [Header("Price & x6 value")]
    public Text text_price;
    public Text x6Value;

    private PaymentProduct product;
    private IPayItem payItem;

    public static SpecialOfferDialog showDalog(Transform parent, PaymentProduct product, IPayItem item)
    {
        GameObject dialog = Resources.Load<GameObject>(PREFAB_PATH);
        GameObject go = GameObject.Instantiate(dialog);
        go.transform.SetParent(parent, false);
        SpecialOfferDialog instance = go.GetComponent<SpecialOfferDialog>();
        instance.setData(product, item);
        return instance;
    }

    public void setData(PaymentProduct product, IPayItem item)
    {
        this.product = product;
        this.payItem = item;
        setNote();
        setPrice();
    }

    private void setReinforce()
    {
        // The stored long is divided by 1000 before formatDateTime, so 3600000 is formatted as
        // 3600.
        value_reinforce.text = GameUtils.formatDateTime(product.data.GetLong("builder") / 1000, false);
    }

    private void setBuilder()
    {
        value_builder.text = GameUtils.formatDateTime(product.data.GetLong("reinforcement") / 1000, false);
    }

    private void setDiamond()
    {
        value_diamond.text = product.data.GetInt(ResourceType.diamond.ToString()) + "";
    }

    private void setNote()
    {
        text_note.text = string.Format("Royal Pack worth {0} x 6", product.localizedPriceString);
    }

    private void setPrice()
    {
        text_price.text = product.localizedPriceString;
    }

    public void buy()
    {
        new IAPSpecialOfferPayment(product, this.gameObject).pay();
    }

}
