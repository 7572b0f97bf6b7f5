using UnityEngine;
using UnityEngine.UI;

// One owned special outfit in the inventory grid, named "SpClo/<slot>/<item number>". Clicking it selects it and opens the idol picker.
public class SpMyClo : MonoBehaviour
{
	public static string Clo_Numbers;

	public static string Clo_cool;

	public static string Clo_cute;

	public static string Clo_pretty;

	public static string Clo_sexy;

	public static string WearingCloIdolN;

	public GameObject Check;

	public Text Stat_t;

	private void Start()
	{
		string number = gameObject.name.Split('/')[2];
		GetComponent<Image>().sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + PlayerPrefs.GetString("SClo_N_" + number + "_CloID") + "_a");
		Stat_t.text = MyHair.StatText("SClo_N_" + number);
		SetCheck();
	}

	public void SelectItem()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Inventory inventory = MyHair.FindInventory(transform);
		Clo_Numbers = gameObject.name.Split('/')[2];
		Inventory.SelectedSpClo_ID = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_CloID");
		Clo_cool = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_cool");
		Clo_cute = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_cute");
		Clo_pretty = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_pretty");
		Clo_sexy = PlayerPrefs.GetString("SClo_N_" + Clo_Numbers + "_sexy");
		Inventory.SelectedIdol_SpClo_N_cancel = MyHair.FindWearer("IdolSpClo_Number", Clo_Numbers);
		Inventory_member.AlreadyWearClo = Inventory.SelectedIdol_SpClo_N_cancel != null;
		WearingCloIdolN = MyHair.PickerSlot(inventory, Inventory.SelectedIdol_SpClo_N_cancel);
		MyHair.OpenPicker(inventory);
	}

	public void SetCheck()
	{
		Check.SetActive(MyHair.FindWearer("IdolSpClo_Number", gameObject.name.Split('/')[2]) != null);
	}
}
