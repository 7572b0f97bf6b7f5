using UnityEngine;
using UnityEngine.UI;

// The help window (Prefab/HELP): page Help_N of Pages, each page an image Help/help_<N>.
public class HELP : MonoBehaviour
{
	public static int Help_N;

	public int Pages = 4;
	public Image help_img;
	public Text page_text;

	void Start()
	{
		SetPage();
	}

	void SetPage()
	{
		help_img.sprite = Resources.Load<Sprite>("Help/help_" + Help_N);
		page_text.text = string.Format("{0} / {1}", Help_N + 1, Pages);
	}

	public void btn_next()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Help_N < Pages - 1) {
			Help_N++;
		}
		SetPage();
	}

	public void btn_exit()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Destroy(gameObject);
	}
}
