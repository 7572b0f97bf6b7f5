// An owned special hair in the inventory grid ("SpHair/<slot>/<item number>"). Clicking it selects it and opens the idol picker.
public class SpMyHair : InvenItem
{
	public static string Hair_Numbers;

	public static string Hair_cool;

	public static string Hair_cute;

	public static string Hair_pretty;

	public static string Hair_sexy;

	public static string WearingHairIdolN;

	public SpMyHair() : base("SHair_N_", "_HairID", "Character/Idols/Sp_Hair/{0}_b", "IdolSpHair_Number")
	{
	}

	public void SelectItem()
	{
		Hair_Numbers = Number;
		Inventory.SelectedSpHair_ID = Id;
		Hair_cool = Stat("cool");
		Hair_cute = Stat("cute");
		Hair_pretty = Stat("pretty");
		Hair_sexy = Stat("sexy");
		Inventory.SelectedIdol_SpHair_N_cancel = Wearer();
		Inventory_member.AlreadyWearHair = Inventory.SelectedIdol_SpHair_N_cancel != null;
		WearingHairIdolN = OpenPicker(Inventory.SelectedIdol_SpHair_N_cancel);
	}
}
