using UnityEngine;

public class canvas_controll : MonoBehaviour
{
    // after a result window closes: show the company info again with fresh values
    public static void _info_check()
    {
        GameObject info = GameObject.Find("Main_panel").GetComponent<Main_controll>().INFO;
        info.SetActive(true);
        info.GetComponent<Company_controll>().SetText();
        Money_controll.G_controll();
    }
}
