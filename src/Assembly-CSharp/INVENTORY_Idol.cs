/*
 * Fills Idol_parent with one card per idol of the open PRODUCING window, ordered by the stat that
 * matches the saved album concept, and shows the chosen idol's name and four stats. Cards are
 * named "inven_idol/<i>/<idol number>"; inven_idol_controll.SelectIdol splits that name to set
 * Selected_N before it calls SetData. DestoryProInvenIdol removes the cards and clears the
 * selection flag.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The idols shown beside the producing inventory, best fit for the album concept first, and the chosen one's stats.
public class INVENTORY_Idol : MonoBehaviour
{
	private static readonly string[] Concepts = new string[4] { "酷", "可爱", "漂亮", "性感" };

	private static readonly string[] ConceptStats = new string[4] { "_cool", "_cute", "_pretty", "_sexy" };

	public GameObject Idol_parent;

	public Text IdolName_t;

	public Text IdolCool_t;

	public Text IdolCute_t;

	public Text IdolPretty_t;

	public Text IdolSexy_t;

	public void DestoryProInvenIdol()
	{
		foreach (Transform item in Idol_parent.transform)
		{
			Object.Destroy(item.gameObject);
		}
		inven_idol_controll.Idol_Selected = false;
	}

	public void Pro_FindBestIdols()
	{
		// The two arrays are parallel: the concept "可爱" is index 1 and ranks by "_cute".
		string stat = ConceptStats[System.Array.IndexOf(Concepts, PlayerPrefs.GetString("concetp_string"))];
		string[] idols = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>().ProduceIdolNumbers
			.OrderByDescending(n => ProducingIdol_controll.GetStat(n, stat)).ToArray();
		GameObject prefab = (GameObject)Resources.Load("Prefab/INVENTORY/inven_idol");
		for (int i = 0; i < idols.Length; i++)
		{
			GameObject card = (GameObject)Object.Instantiate(prefab);
			card.name = "inven_idol/" + i + "/" + idols[i];
			card.transform.SetParent(Idol_parent.transform);
			card.transform.localScale = prefab.transform.localScale;
			// Cards sit 240 apart starting at -480, so card 0 is at -480 and card 2 at 0.
			card.transform.localPosition = new Vector3(-480f + 240f * i, 0f, 0f);
		}
	}

	public void SetData()
	{
		string n = inven_idol_controll.Selected_N;
		IdolName_t.text = produce_member.StageName(n);
		IdolCool_t.text = PlayerPrefs.GetString("Char_N_" + n + "_cool");
		IdolCute_t.text = PlayerPrefs.GetString("Char_N_" + n + "_cute");
		IdolPretty_t.text = PlayerPrefs.GetString("Char_N_" + n + "_pretty");
		IdolSexy_t.text = PlayerPrefs.GetString("Char_N_" + n + "_sexy");
	}
}
