// An owned special outfit in the inventory grid ("SpClo/<slot>/<item number>"). Clicking it selects it and opens the idol picker.
public class SpMyClo : InvenItem
{
	public static string Clo_Numbers;

	public static string Clo_cool;

	public static string Clo_cute;

	public static string Clo_pretty;

	public static string Clo_sexy;

	public static string WearingCloIdolN;

	public SpMyClo() : base("SClo_N_", "_CloID", "Character/Idols/Sp_Clo/{0}_a", "IdolSpClo_Number")
	{
	}

	public void SelectItem()
	{
		Clo_Numbers = Number;
		Inventory.SelectedSpClo_ID = Id;
		Clo_cool = Stat("cool");
		Clo_cute = Stat("cute");
		Clo_pretty = Stat("pretty");
		Clo_sexy = Stat("sexy");
		Inventory.SelectedIdol_SpClo_N_cancel = Wearer();
		Inventory_member.AlreadyWearClo = Inventory.SelectedIdol_SpClo_N_cancel != null;
		WearingCloIdolN = OpenPicker(Inventory.SelectedIdol_SpClo_N_cancel);
	}
}
