using UnityEngine;
using UnityEngine.UI;

// One idol beside the producing inventory, named "inven_idol/<rank>/<idol number>", drawn in the hair and clothes it wears.
public class inven_idol_controll : MonoBehaviour
{
	public static bool Idol_Selected;

	public static string Selected_N;

	private static readonly string[] NameLang = new string[9] { "kr", "eng", "port", "jp", "ch", "ch_b", "tl", "ind", "esp" };

	public Image Head;

	public Image Clo;

	public Image Leg1;

	public Image Leg2;

	public Image SpHair;

	public Image SpClo;

	public Text Name_t;

	private void Start()
	{
		Name_t.text = StageName(gameObject.name.Split('/')[2]);
		setImg();
	}

	public void setImg()
	{
		string n = gameObject.name.Split('/')[2];
		string basicHair = MainPlayerprefs.BCD_Basic_Hair[int.Parse(n)];
		string basicClo = MainPlayerprefs.BCD_Basic_Clo[int.Parse(n)];
		if (PlayerPrefs.GetString("IdolHair" + n) == basicHair)
		{
			Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + basicHair + "_b");
		}
		else
		{
			Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + PlayerPrefs.GetString("NewHair" + n) + "_b");
		}
		string cloPath = (PlayerPrefs.GetString("IdolClo" + n) == basicClo) ? ("Character/Trains/Train_clo/" + basicClo) : ("Character/Idols/Idol_Clo/" + PlayerPrefs.GetString("NewClo" + n));
		Clo.sprite = Resources.Load<Sprite>(cloPath + "_a");
		Leg1.sprite = Resources.Load<Sprite>(cloPath + "_d");
		Leg2.sprite = Resources.Load<Sprite>(cloPath + "_d");
		string spHair = PlayerPrefs.GetString("IdolSpHair" + n);
		string spClo = PlayerPrefs.GetString("IdolSpClo" + n);
		SpHair.sprite = Resources.Load<Sprite>((spHair.Length > 0) ? ("Character/Idols/Sp_Hair/" + spHair + "_b") : "Character/Transperant");
		SpClo.sprite = Resources.Load<Sprite>((spClo.Length > 0) ? ("Character/Idols/Sp_Clo/" + spClo + "_a") : "Character/Transperant");
	}

	public void SelectIdol()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Idol_Selected = true;
		Selected_N = gameObject.name.Split('/')[2];
		for (Transform p = transform.parent; p != null; p = p.parent)
		{
			if (p.GetComponent<INVENTORY_Idol>() != null)
			{
				p.GetComponent<INVENTORY_Idol>().SetData();
				break;
			}
		}
	}

	public static string StageName(string n)
	{
		string name = PlayerPrefs.GetString("Me_Idol_stagename" + n);
		if (name.Length > 0)
		{
			return name;
		}
		int lang;
		int.TryParse(setting_controll.lang_int, out lang);
		return PlayerPrefs.GetString("BCD_N_" + n + "_stagename_" + NameLang[(lang >= 1 && lang <= 9) ? (lang - 1) : 0]);
	}
}
