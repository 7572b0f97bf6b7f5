// An owned outfit in the inventory grid ("MyClo/<slot>/<item number>"). Clicking it selects it and opens the idol picker.
public class MyClo : InvenItem
{
	public static string Clo_Numbers;

	public static string Clo_cool;

	public static string Clo_cute;

	public static string Clo_pretty;

	public static string Clo_sexy;

	public static string WearingCloIdolN;

	public MyClo() : base("Clo_N_", "_CloID", "Character/Idols/Idol_Clo/{0}_a", "IdolClo_Number")
	{
	}

	public void SelectItem()
	{
		Clo_Numbers = Number;
		Inventory.SelectedClo_ID = Id;
		Clo_cool = Stat("cool");
		Clo_cute = Stat("cute");
		Clo_pretty = Stat("pretty");
		Clo_sexy = Stat("sexy");
		Inventory.SelectedIdol_Clo_N_cancel = Wearer();
		Inventory_member.AlreadyWearClo = Inventory.SelectedIdol_Clo_N_cancel != null;
		WearingCloIdolN = OpenPicker(Inventory.SelectedIdol_Clo_N_cancel);
	}
}
