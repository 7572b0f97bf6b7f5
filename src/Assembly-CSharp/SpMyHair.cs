using UnityEngine;
using UnityEngine.UI;

// One owned special hair in the inventory grid, named "SpHair/<slot>/<item number>". Clicking it selects it and opens the idol picker.
public class SpMyHair : MonoBehaviour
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
		GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + PlayerPrefs.GetString("SHair_N_" + number + "_HairID") + "_b");
		Stat_t.text = MyHair.StatText("SHair_N_" + number);
		SetCheck();
	}

	public void SelectItem()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Inventory inventory = MyHair.FindInventory(transform);
		Hair_Numbers = gameObject.name.Split('/')[2];
		Inventory.SelectedSpHair_ID = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_HairID");
		Hair_cool = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_cool");
		Hair_cute = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_cute");
		Hair_pretty = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_pretty");
		Hair_sexy = PlayerPrefs.GetString("SHair_N_" + Hair_Numbers + "_sexy");
		Inventory.SelectedIdol_SpHair_N_cancel = MyHair.FindWearer("IdolSpHair_Number", Hair_Numbers);
		Inventory_member.AlreadyWearHair = Inventory.SelectedIdol_SpHair_N_cancel != null;
		WearingHairIdolN = MyHair.PickerSlot(inventory, Inventory.SelectedIdol_SpHair_N_cancel);
		MyHair.OpenPicker(inventory);
	}

	public void SetCheck()
	{
		Check.SetActive(MyHair.FindWearer("IdolSpHair_Number", gameObject.name.Split('/')[2]) != null);
	}
}
