using UnityEngine;
using UnityEngine.UI;

// An idol of the company who is not in the album, offered as the teacher of one field
// (major: 0 vocal, 1 dance, 2 lyric, 3 comp); tapping it adds it to the team or takes it off.
public class produce_Idol_T : MonoBehaviour
{
	public static bool Idol_vocal_T_Select, Idol_dance_T_Select, Idol_lyric_T_Select, Idol_comp_T_Select;
	public static int SelectedIdolTeacher_vocal_N, SelectedIdolTeacher_dance_N, SelectedIdolTeacher_lyric_N, SelectedIdolTeacher_comp_N;

	public int major;
	public int Idol_N;
	public Text info_text;
	public GameObject check;

	void Start()
	{
		check.SetActive(false);
	}

	public void Select()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		bool on;
		if (major == 0) {
			on = Idol_vocal_T_Select = !Idol_vocal_T_Select;
			SelectedIdolTeacher_vocal_N = Idol_N;
		} else if (major == 1) {
			on = Idol_dance_T_Select = !Idol_dance_T_Select;
			SelectedIdolTeacher_dance_N = Idol_N;
		} else if (major == 2) {
			on = Idol_lyric_T_Select = !Idol_lyric_T_Select;
			SelectedIdolTeacher_lyric_N = Idol_N;
		} else {
			on = Idol_comp_T_Select = !Idol_comp_T_Select;
			SelectedIdolTeacher_comp_N = Idol_N;
		}
		check.SetActive(on);
		GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>().TeacherChanged();
	}
}
