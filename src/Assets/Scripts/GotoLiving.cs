using UnityEngine;

// The office's door to the dorm; gift_int tells the schedule notice which gift message to show.
public class GotoLiving : MonoBehaviour
{
    public static int gift_int;

    public void Btn_GotoLiving()
    {
        if (GameObject.Find("IDOLHOME(Clone)"))
            return;
        GameObject home_r = (GameObject)Resources.Load("Prefab/IDOLHOME");
        GameObject home = (GameObject)Instantiate(home_r, GameObject.Find("Main_panel").transform);
        home.transform.localPosition = home_r.transform.localPosition;
        home.transform.localScale = home_r.transform.localScale;
    }
}
