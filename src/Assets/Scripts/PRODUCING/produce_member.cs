/*
 * Draws one album idol's card on the producing window from PlayerPrefs. SetIdolImg takes the idol
 * number from the object name and sets the name text. It takes each sprite from the trainee art
 * when the saved hair or clothes equal that idol's basic ones, and otherwise from the idol art
 * named by the NewHair and NewClo keys. StageName prefers a stage name the player gave and falls
 * back to the default one for the current language. CompanyIdols walks every group's member slots
 * in PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// One idol of the album on the producing window, named after its idol number, drawn in what it wears.
public class produce_member : MonoBehaviour
{
	/// <summary>
	/// Language suffixes of the default stage-name keys, indexed by the language setting minus one.
	/// </summary>
	private static readonly string[] NameLang = new string[9] { "kr", "eng", "port", "jp", "ch", "ch_b", "tl", "ind", "esp" };

	public Image Head;
	public Image Clo;
	public Image Leg1;
	public Image Leg2;
	public Image SpHair;
	public Image SpClo;
	public Text Name_t;

	// the idol is the last part of the object's name
	public void SetIdolImg()
	{
		string[] parts = gameObject.name.Split('/');
		string n = parts[parts.Length - 1];
		Name_t.text = StageName(n);
		// int.Parse throws when the last name part is not a number, and the number must fall
		// inside the BCD_Basic tables.
		string basicHair = MainPlayerprefs.BCD_Basic_Hair[int.Parse(n)];
		string basicClo = MainPlayerprefs.BCD_Basic_Clo[int.Parse(n)];
		if (PlayerPrefs.GetString("IdolHair" + n) == basicHair) {
			Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + basicHair + "_b");
		} else {
			Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + PlayerPrefs.GetString("NewHair" + n) + "_b");
		}
		// One clothes path feeds the top (_a) and both legs (_d).
		string cloPath = PlayerPrefs.GetString("IdolClo" + n) == basicClo ? "Character/Trains/Train_clo/" + basicClo : "Character/Idols/Idol_Clo/" + PlayerPrefs.GetString("NewClo" + n);
		Clo.sprite = Resources.Load<Sprite>(cloPath + "_a");
		Leg1.sprite = Resources.Load<Sprite>(cloPath + "_d");
		Leg2.sprite = Resources.Load<Sprite>(cloPath + "_d");
		string spHair = PlayerPrefs.GetString("IdolSpHair" + n);
		string spClo = PlayerPrefs.GetString("IdolSpClo" + n);
		// An empty special hair or clothes key loads the transparent sprite, so nothing is drawn
		// over the basic art.
		SpHair.sprite = Resources.Load<Sprite>(spHair.Length > 0 ? "Character/Idols/Sp_Hair/" + spHair + "_b" : "Character/Transperant");
		SpClo.sprite = Resources.Load<Sprite>(spClo.Length > 0 ? "Character/Idols/Sp_Clo/" + spClo + "_a" : "Character/Transperant");
	}

	public static string StageName(string n)
	{
		string name = PlayerPrefs.GetString("Me_Idol_stagename" + n);
		if (name.Length > 0) {
			return name;
		}
		int lang;
		int.TryParse(setting_controll.lang_int, out lang);
		// lang_int counts only as 1 to 9; anything else, including text that fails to parse, uses
		// the first suffix. For example "4" gives index 3, and "0" gives index 0.
		return PlayerPrefs.GetString("BCD_N_" + n + "_stagename_" + NameLang[(lang >= 1 && lang <= 9) ? (lang - 1) : 0]);
	}

	// the idol numbers of every group of the company
	public static IEnumerable<string> CompanyIdols()
	{
		int groups = PlayerPrefs.GetInt("NumOfGroups");
		for (int g = 0; g < groups; g++) {
			int members = PlayerPrefs.GetInt("NumofIdols_" + g);
			for (int j = 0; j < members; j++) {
				string idol = PlayerPrefs.GetString("Idol_Member_Numbers_" + g + "_" + j);
				// Empty member slots are skipped; an idol listed in two groups is yielded twice.
				if (idol.Length > 0) {
					yield return idol;
				}
			}
		}
	}
}
