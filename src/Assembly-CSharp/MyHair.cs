// An owned hair in the inventory grid ("MyHair/<slot>/<item number>"). Clicking it selects it and opens the idol picker.
public class MyHair : InvenItem
{
	public static string Hair_Numbers;

	public static string Hair_cool;

	public static string Hair_cute;

	public static string Hair_pretty;

	public static string Hair_sexy;

	public static string WearingHairIdolN;

	public MyHair() : base("Hair_N_", "_HairID", "Character/Idols/Idol_Hair/{0}_b", "IdolHair_Number")
	{
	}

	public void SelectItem()
	{
		Hair_Numbers = Number;
		Inventory.SelectedHair_ID = Id;
		Hair_cool = Stat("cool");
		Hair_cute = Stat("cute");
		Hair_pretty = Stat("pretty");
		Hair_sexy = Stat("sexy");
		Inventory.SelectedIdol_Hair_N_cancel = Wearer();
		Inventory_member.AlreadyWearHair = Inventory.SelectedIdol_Hair_N_cancel != null;
		WearingHairIdolN = OpenPicker(Inventory.SelectedIdol_Hair_N_cancel);
	}
}
