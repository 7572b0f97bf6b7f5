using UnityEngine;
using UnityEngine.UI;

// The album title input of producing step 1 (Prefab/PRODUCING/album_title): title_N is 1 once a title is given, 0 while none.
public class album_title_controll : MonoBehaviour
{
	public static int title_N;

	public InputField title_input;

	public void btn_ok()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		string title = title_input.text.Trim();
		if (title.Length == 0) {
			return;
		}
		PlayerPrefs.SetString("title_text", title);
		title_N = 1;
		GameObject.Find("PRODUCING(Clone)").GetComponent<producing_text>().Start_1();
		Destroy(gameObject);
	}
}
