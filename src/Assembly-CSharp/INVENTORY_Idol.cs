using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The idols shown beside the producing inventory, best fit for the album concept first, and the chosen one's stats.
public class INVENTORY_Idol : MonoBehaviour
{
	public GameObject Idol_parent;

	public Text IdolName_t;

	public Text IdolCool_t;

	public Text IdolCute_t;

	public Text IdolPretty_t;

	public Text IdolSexy_t;

	private void Start()
	{
		if (gameObject.name == "proINVENTORY")
		{
			Pro_FindBestIdols();
		}
	}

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
		ProducingIdol_controll producing = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();
		string stat = ConceptStat(PlayerPrefs.GetString("concetp_string"));
		List<string> idols = new List<string>();
		for (int i = 0; i < ProducingIdol_controll.NumofProduce; i++)
		{
			idols.Add(producing.ProduceIdolNumbers[i]);
		}
		idols = idols.OrderByDescending(n => Score(n, stat)).ToList();
		GameObject prefab = (GameObject)Resources.Load("Prefab/INVENTORY/inven_idol");
		for (int i = 0; i < idols.Count; i++)
		{
			GameObject card = (GameObject)Object.Instantiate(prefab);
			card.name = "inven_idol/" + i + "/" + idols[i];
			card.transform.SetParent(Idol_parent.transform);
			card.transform.localScale = prefab.transform.localScale;
			card.transform.localPosition = new Vector3(-480f + 240f * i, 0f, 0f);
		}
	}

	public void SetData()
	{
		string n = inven_idol_controll.Selected_N;
		IdolName_t.text = inven_idol_controll.StageName(n);
		IdolCool_t.text = PlayerPrefs.GetString("Char_N_" + n + "_cool");
		IdolCute_t.text = PlayerPrefs.GetString("Char_N_" + n + "_cute");
		IdolPretty_t.text = PlayerPrefs.GetString("Char_N_" + n + "_pretty");
		IdolSexy_t.text = PlayerPrefs.GetString("Char_N_" + n + "_sexy");
	}

	private static string ConceptStat(string concept)
	{
		switch (concept)
		{
		case "酷":
			return "cool";
		case "可爱":
			return "cute";
		case "漂亮":
			return "pretty";
		case "性感":
			return "sexy";
		default:
			return null;
		}
	}

	private static long Score(string idol, string stat)
	{
		string[] stats = (stat == null) ? new string[4] { "cool", "cute", "pretty", "sexy" } : new string[1] { stat };
		long sum = 0L;
		foreach (string s in stats)
		{
			long.TryParse(PlayerPrefs.GetString("Char_N_" + idol + "_" + s), out long v);
			sum += v;
		}
		return sum;
	}
}
