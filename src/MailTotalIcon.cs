/*
 * Badge for the number of mails in RuntimeCenterData. It refreshes on enable, or when another
 * script calls updateUI through getIns. It hides the image at zero and otherwise writes the
 * formatted count; a null mail list leaves the badge as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class MailTotalIcon : MonoBehaviour
{
    [Header("Image")]
    public Image img;
    [Header("Text")]
    public Text text;

    /// <summary>
    /// Set in Start, so getIns returns null until an icon has started.
    /// </summary>
    private static MailTotalIcon instance;

    public static MailTotalIcon getIns()
    {
        return instance;
    }

    void Start()
    {
        instance = this;
    }

    void OnEnable()
    {
        updateUI();
    }

    public void updateUI()
    {
        if (RuntimeCenterData.mails != null)
        {
            var total = RuntimeCenterData.mails.Count;
            if (total == 0)
            {
                img.gameObject.SetActive(false);
            }
            else
            {
                img.gameObject.SetActive(true);
                text.text = GameUtils.formatNumber(total);
            }
        }
    }
}
