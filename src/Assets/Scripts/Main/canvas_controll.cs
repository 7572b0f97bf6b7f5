using UnityEngine;

public class canvas_controll : MonoBehaviour
{
    // after a result window closes: the company info and money with fresh values
    public static void _info_check()
    {
        GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
        Money_controll.G_controll();
    }
}
