using UnityEngine;
using UnityEngine.UI;

// One idol of the album on the producing window, named after its idol number, drawn in what it wears.
public class produce_member : MonoBehaviour
{
	public Image Head;
	public Image Clo;
	public Image Leg1;
	public Image Leg2;
	public Image SpHair;
	public Image SpClo;
	public Text Name_t;

	public void SetIdolImg()
	{
		string n = gameObject.name;
		Name_t.text = inven_idol_controll.StageName(n);
		string basicHair = MainPlayerprefs.BCD_Basic_Hair[int.Parse(n)];
		string basicClo = MainPlayerprefs.BCD_Basic_Clo[int.Parse(n)];
		if (PlayerPrefs.GetString("IdolHair" + n) == basicHair) {
			Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + basicHair + "_b");
		} else {
			Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + PlayerPrefs.GetString("NewHair" + n) + "_b");
		}
		string cloPath = PlayerPrefs.GetString("IdolClo" + n) == basicClo ? "Character/Trains/Train_clo/" + basicClo : "Character/Idols/Idol_Clo/" + PlayerPrefs.GetString("NewClo" + n);
		Clo.sprite = Resources.Load<Sprite>(cloPath + "_a");
		Leg1.sprite = Resources.Load<Sprite>(cloPath + "_d");
		Leg2.sprite = Resources.Load<Sprite>(cloPath + "_d");
		string spHair = PlayerPrefs.GetString("IdolSpHair" + n);
		string spClo = PlayerPrefs.GetString("IdolSpClo" + n);
		SpHair.sprite = Resources.Load<Sprite>(spHair.Length > 0 ? "Character/Idols/Sp_Hair/" + spHair + "_b" : "Character/Transperant");
		SpClo.sprite = Resources.Load<Sprite>(spClo.Length > 0 ? "Character/Idols/Sp_Clo/" + spClo + "_a" : "Character/Transperant");
	}
}
