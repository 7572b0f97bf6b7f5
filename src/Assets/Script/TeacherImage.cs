using UnityEngine;
using UnityEngine.UI;

// A coach standing in an office room: picture and level by the coach's level; Icon_obj shows while an idol trains with it.
public class TeacherImage : MonoBehaviour
{
    public GameObject Icon_obj;
    public Text Lv_t;

    public void SetImg(string kind, int lv)
    {
        GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Teachers/" + kind.ToLower() + "_teacher_" + Mathf.Min(lv / 20, 5));
        Lv_t.text = "LV." + lv;
    }
}
