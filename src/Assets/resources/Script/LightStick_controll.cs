using UnityEngine;
using UnityEngine.UI;

// the light-stick choice window of the management window
public class LightStick_controll : MonoBehaviour
{
    public Image[] Stick_Imgs = new Image[6];
    public Image Selected_Img;
    public string Selected_ID;

    // shows the sticks that exist (lightstick_0, _1, ...) and the group's current one
    public void SetStart()
    {
        for (int i = 0; i < Stick_Imgs.Length; i++)
        {
            Sprite stick = Resources.Load<Sprite>("Light_Stick/lightstick_" + i);
            Stick_Imgs[i].sprite = stick;
            Stick_Imgs[i].gameObject.SetActive(stick != null);
        }
        Selected_ID = PlayerPrefs.GetString("ResultStick_ID_" + IdolGroup.NowGroup_N);
        ShowSelected();
    }

    public void SelectStick(int id)
    {
        if (Resources.Load<Sprite>("Light_Stick/lightstick_" + id) == null)
            return;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Selected_ID = id.ToString();
        PlayerPrefs.SetString("ResultStick_ID_" + IdolGroup.NowGroup_N, Selected_ID);
        ShowSelected();
        GameObject.Find("MANAGE(Clone)").GetComponent<manage_controll>().SetLightStickImg();
    }

    void ShowSelected()
    {
        Selected_Img.color = Selected_ID.Length == 0 ? Color.clear : Color.white;
        Selected_Img.sprite = Selected_ID.Length == 0 ? null : Resources.Load<Sprite>("Light_Stick/lightstick_" + Selected_ID);
    }
}
