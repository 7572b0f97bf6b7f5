using UnityEngine;
using UnityEngine.UI;

// The hired vocal coach on the producing window; tapping it adds it to the album's team or takes it off.
public class produce_VocalT : MonoBehaviour
{
	public static bool Vocal_T_select;

	public Text info_text;
	public GameObject check;

	void Start()
	{
		check.SetActive(Vocal_T_select);
	}

	public void Select()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Vocal_T_select = !Vocal_T_select;
		check.SetActive(Vocal_T_select);
		GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>().TeacherChanged();
	}
}
