/*
 * A tap stores this box's idol in the static Idol_Numbers and has manage_Group redraw its card.
 * SetBox hands the number to the thumbnail through the static GroupThumnailImg.Member_Numbers, so
 * it is set just before SetCharacterImages.
 */
using UnityEngine;
using UnityEngine.UI;

// a member box in the management window's idol panel
public class Idol_Member : MonoBehaviour
{
    public static string Idol_Numbers;
    public string My_Number;
    public Text Name_t;
    public GroupThumnailImg Thumnail;

    public void SetBox(string idol)
    {
        My_Number = idol;
        Name_t.text = produce_member.StageName(idol);
        GroupThumnailImg.Member_Numbers = idol;
        Thumnail.SetCharacterImages();
    }

    public void Select_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Idol_Numbers = My_Number;
        GameObject.Find("MANAGE(Clone)").GetComponent<manage_Group>().SetData();
    }
}
