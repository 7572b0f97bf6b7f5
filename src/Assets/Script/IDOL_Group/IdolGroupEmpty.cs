/*
 * Handles the empty group slot's button. While producing or a concert check is active, it shows a
 * notification popup instead. Otherwise it plays the click sound and opens group creation, passing
 * manage_company.NumOfGroups as the new group's number.
 */
using UnityEngine;

public class IdolGroupEmpty : MonoBehaviour
{

    /// <summary>
    /// 버튼 누르면 그룹 만들게 하기
    /// </summary>
    public void MakeGroup_Btn()
    {
        // The single | evaluates both counters, and either one being above zero blocks group
        // creation.
        if (Producing_controll.ProducingNow > 0 | concert_notifi.concert_chcek_int > 0)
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
            GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
            MakeGroup.NewGroup_N = manage_company.NumOfGroups;
            Main_controll.open_MakeGroup();
        }
    }

}
