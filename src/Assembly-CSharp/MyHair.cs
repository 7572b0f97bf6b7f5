using UnityEngine;
using UnityEngine.UI;

// One owned hair in the inventory grid, named "MyHair/<slot>/<item number>". Clicking it selects it and opens the idol picker.
public class MyHair : MonoBehaviour
{
	public static string Hair_Numbers;

	public static string Hair_cool;

	public static string Hair_cute;

	public static string Hair_pretty;

	public static string Hair_sexy;

	public static string WearingHairIdolN;

	public GameObject Check;

	public Text Stat_t;

	private void Start()
	{
		string number = gameObject.name.Split('/')[2];
		GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + PlayerPrefs.GetString("Hair_N_" + number + "_HairID") + "_b");
		Stat_t.text = StatText("Hair_N_" + number);
		SetCheck();
	}

	public void SelectItem()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Inventory inventory = FindInventory(transform);
		Hair_Numbers = gameObject.name.Split('/')[2];
		Inventory.SelectedHair_ID = PlayerPrefs.GetString("Hair_N_" + Hair_Numbers + "_HairID");
		Hair_cool = PlayerPrefs.GetString("Hair_N_" + Hair_Numbers + "_cool");
		Hair_cute = PlayerPrefs.GetString("Hair_N_" + Hair_Numbers + "_cute");
		Hair_pretty = PlayerPrefs.GetString("Hair_N_" + Hair_Numbers + "_pretty");
		Hair_sexy = PlayerPrefs.GetString("Hair_N_" + Hair_Numbers + "_sexy");
		Inventory.SelectedIdol_Hair_N_cancel = FindWearer("IdolHair_Number", Hair_Numbers);
		Inventory_member.AlreadyWearHair = Inventory.SelectedIdol_Hair_N_cancel != null;
		WearingHairIdolN = PickerSlot(inventory, Inventory.SelectedIdol_Hair_N_cancel);
		OpenPicker(inventory);
	}

	public void SetCheck()
	{
		Check.SetActive(FindWearer("IdolHair_Number", gameObject.name.Split('/')[2]) != null);
	}

	public static Inventory FindInventory(Transform t)
	{
		for (Transform p = t.parent; p != null; p = p.parent)
		{
			Inventory inventory = p.GetComponent<Inventory>();
			if (inventory != null)
			{
				return inventory;
			}
		}
		return null;
	}

	// The number of the group member whose <key><idol> pref holds this item number, else null.
	public static string FindWearer(string key, string itemNumber)
	{
		int groups = PlayerPrefs.GetInt("NumOfGroups");
		for (int g = 0; g < groups; g++)
		{
			int members = PlayerPrefs.GetInt("NumofIdols_" + g);
			for (int j = 0; j < members; j++)
			{
				string idol = PlayerPrefs.GetString("Idol_Member_Numbers_" + g + "_" + j);
				if (idol.Length > 0 && PlayerPrefs.GetString(key + idol) == itemNumber)
				{
					return idol;
				}
			}
		}
		return null;
	}

	// The picker slot index of that idol's card, else null.
	public static string PickerSlot(Inventory inventory, string idol)
	{
		foreach (Transform card in inventory.SelectParent.transform)
		{
			string[] parts = card.name.Split('/');
			if (parts.Length > 2 && parts[2] == idol)
			{
				return parts[1];
			}
		}
		return null;
	}

	public static void OpenPicker(Inventory inventory)
	{
		foreach (Transform card in inventory.SelectParent.transform)
		{
			card.GetComponent<Inventory_member>().BasicCheckBox();
		}
		inventory.Inven_SelectIdol_Panel.SetActive(true);
		Main_controll.GameOBJ_name = "Inven_SelectIdol_Panel";
	}

	public static string StatText(string prefix)
	{
		return string.Format("{0}/{1}/{2}/{3}", PlayerPrefs.GetString(prefix + "_cool"), PlayerPrefs.GetString(prefix + "_cute"), PlayerPrefs.GetString(prefix + "_pretty"), PlayerPrefs.GetString(prefix + "_sexy"));
	}
}
