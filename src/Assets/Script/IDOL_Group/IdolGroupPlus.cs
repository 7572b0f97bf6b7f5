/*
 * Raises the limit on group slots, either directly as a gift or by opening a purchase confirmation
 * whose price grows with the current limit. Both paths keep the limit in the static
 * manage_company.Group_N_limit. The gift path saves it to PlayerPrefs and rebuilds the group
 * thumbnails through the manage_company instance found in Start.
 */
using UnityEngine;

public class IdolGroupPlus : MonoBehaviour
{


    /// <summary>
    /// Set in Start, so PlusGroup_Btn depends on Start having run first.
    /// </summary>
    manage_company _manage_company;
    /// <summary>
    /// BuyOrNot is the spawned confirmation popup, and BuyOrNot_r is the loaded prefab whose local
    /// position and scale it copies after reparenting.
    /// </summary>
    GameObject BuyOrNot;
    GameObject BuyOrNot_r;
    // Use this for initialization
    void Start()
    {
        _manage_company = GameObject.Find("MANAGE(Clone)").GetComponent<manage_company>();
    }

    /// <summary>
    /// 그룹 칸수 늘리기 - 로컬로 선물받음
    /// </summary>
    public void PlusGroup_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        manage_company.Group_N_limit++;
        // Saved right away and read back, so the static value matches what is stored.
        PlayerPrefs.SetInt("Group_N_limit", manage_company.Group_N_limit);
        manage_company.Group_N_limit = PlayerPrefs.GetInt("Group_N_limit");


        // Removing the existing slot prefabs before rebuilding lets the thumbnails be regenerated
        // for the new limit.
        _manage_company.DeleteGroupPrefabs();
        _manage_company.SetGroupsThumnails();
    }

    /// <summary>
    /// 그룹 칸수 늘리기 - 로컬로 돈으로 구매
    /// </summary>
    public void BuyOrNowGroupPlus()
    {
        // Refreshed from storage so the producing check below sees the saved state.
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // When Tutorial_N is 0, the button does nothing beyond the click sound.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            if (GameObject.Find("Concert_sell(Clone)"))
            {
                notification_controll.notifi_N = 21;
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            else if (Producing_controll.ProducingNow > 0 | concert_notifi.concert_chcek_int > 0) // 프로듀싱 완료시 교체 방지
            {
                notification_controll.notifi_N = 21;
                Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
            }
            else
            {
                BuyOrNot_controll.BuyOrNot_N = 2;
                BuyOrNot_controll.MonOrGem_i = 1;
                // The price scales with the current limit, so at a limit of 3 the amount is 900.
                BuyOrNot_controll.Amount_alone = manage_company.Group_N_limit * 300;
                BuyOrNot_r = (GameObject)Resources.Load("Prefab/BUYORNOT");
                BuyOrNot = (GameObject)Instantiate(Resources.Load("Prefab/BUYORNOT"));
                BuyOrNot.transform.SetParent(GameObject.Find("Main_panel").transform);
                BuyOrNot.transform.localPosition = BuyOrNot_r.transform.localPosition;
                BuyOrNot.transform.localScale = BuyOrNot_r.transform.localScale;
            }
        }
    }

}
