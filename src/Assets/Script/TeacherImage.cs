using UnityEngine;
using UnityEngine.UI;

// A coach standing in an office room: its level; Icon_obj shows while an idol trains with it.
public class TeacherImage : MonoBehaviour
{
    public GameObject Icon_obj;
    public Text Lv_t;

    public void SetImg(int lv)
    {
        Lv_t.text = "LV." + lv;
    }
}
