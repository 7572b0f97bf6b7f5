/*
 * The opener sets the static price, currency and purchase kind before the dialog starts. Start
 * shows the price; Yes_Btn charges the chosen currency, grants the purchase and closes the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

// the buy dialog (Prefab/BUYORNOT): pay Amount_alone, then get what BuyOrNot_N names
public class BuyOrNot_controll : MonoBehaviour
{
    public static int BuyOrNot_N;   // 2 = one more group slot
    public static int MonOrGem_i;   // 0 = money, 1 = gems
    public static int Amount_alone;
    public Text Amount_t;

    void Start()
    {
        // n0 adds group separators and no decimals, e.g. 12000 shows as "12,000" in a culture that
        // uses commas.
        Amount_t.text = string.Format("{0:n0}", Amount_alone);
    }

    public void Yes_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (MonOrGem_i == 1 ? Money_controll.alone < Amount_alone : Money_controll.living < Amount_alone)
        {
            // With too little of the chosen currency, the player is notified and the dialog closes
            // without charging.
            Main_controll.notifi_1();
            No_Btn();
            return;
        }
        if (MonOrGem_i == 1)
            Money_controll.alone -= Amount_alone;
        else
            Money_controll.living -= Amount_alone;
        Money_controll.G_controll();

        if (BuyOrNot_N == 2)
            GameObject.Find("IdolGroupPlus").GetComponent<IdolGroupPlus>().PlusGroup_Btn();
        No_Btn();
    }

    public void No_Btn()
    {
        Destroy(gameObject);
    }
}
