using UnityEngine;
using UnityEngine.UI;

// The topic/concept buff notice (Prefab/PRODU_NOTIFI). reopen tells the producing window where to go on:
// 1 = on to step 2 (this notice's OK), 2 = on to step 4 (after the sub-concept popup).
public class produ_notifi_controll : MonoBehaviour
{
	public static int reopen;

	public Text buff_text;

	void Start()
	{
		buff_text.text = string.Format("{0:+0;-0;0}%", Producing_controll.pro_buff * 100);
	}

	public void btn_ok()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		reopen = 1;
		GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>().Start2();
		Destroy(gameObject);
	}
}
