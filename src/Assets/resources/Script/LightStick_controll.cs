/*
 * SetStart loads sprite Light_Stick/lightstick_i into image slot i. Choosing a stick saves its id
 * as a string under the current group's ResultStick_ID key and has manage_controll redraw the
 * light-stick image.
 */
using UnityEngine;
using UnityEngine.UI;

// the light-stick choice window of the management window
public class LightStick_controll : MonoBehaviour
{
    public Image[] Stick_Imgs = new Image[6];

    public void SetStart()
    {
        for (int i = 0; i < Stick_Imgs.Length; i++)
            Stick_Imgs[i].sprite = Resources.Load<Sprite>("Light_Stick/lightstick_" + i);
    }

    public void SelectStick(int id)
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        PlayerPrefs.SetString("ResultStick_ID_" + IdolGroup.NowGroup_N, id.ToString());
        GameObject.Find("MANAGE(Clone)").GetComponent<manage_controll>().SetLightStickImg();
    }
}
