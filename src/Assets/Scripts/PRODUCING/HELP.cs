using UnityEngine;
using UnityEngine.UI;

// The help window (Prefab/HELP): page Help_N, an image Help/help_<N>.
public class HELP : MonoBehaviour
{
	public static int Help_N;

	public Image help_img;

	void Start()
	{
		help_img.sprite = Resources.Load<Sprite>("Help/help_" + Help_N);
	}

	public void btn_exit()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Destroy(gameObject);
	}
}
