using UnityEngine;
using UnityEngine.UI;

// the buy dialog (Prefab/BUYORNOT): pay Amount_alone, then get what BuyOrNot_N names
public class BuyOrNot_controll : MonoBehaviour
{
    public static int BuyOrNot_N;   // 2 = one more group slot
    public static int MonOrGem_i;   // 0 = money, 1 = gems
    public static int Amount_alone;
    public Text Amount_t;
    string Before_name;

    void Start()
    {
        Before_name = Main_controll.GameOBJ_name;
        Main_controll.GameOBJ_name = gameObject.name;
        Amount_t.text = string.Format("{0:n0}", Amount_alone);
    }

    public void Yes_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (MonOrGem_i == 1 ? Money_controll.alone < Amount_alone : Money_controll.living < Amount_alone)
        {
            notification_controll.notifi_N = 1;
            Instantiate(Resources.Load("Prefab/NOTIFICATION"), GameObject.Find("Main_panel").transform);
            No_Btn();
            return;
        }
        if (MonOrGem_i == 1)
            Money_controll.alone -= Amount_alone;
        else
            Money_controll.living -= Amount_alone;
        Money_controll.G_controll();

        if (BuyOrNot_N == 2)
        {
            manage_company.Group_N_limit++;
            PlayerPrefs.SetInt("Group_N_limit", manage_company.Group_N_limit);
            manage_company company = GameObject.Find("MANAGE(Clone)").GetComponent<manage_company>();
            company.DeleteGroupPrefabs();
            company.SetGroupsThumnails();
        }
        No_Btn();
    }

    public void No_Btn()
    {
        Main_controll.GameOBJ_name = Before_name;
        Destroy(gameObject);
    }
}
