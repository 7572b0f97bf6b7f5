using UnityEngine;

// One idol beside the producing inventory, named "inven_idol/<rank>/<idol number>", drawn in the hair and clothes it wears.
public class inven_idol_controll : produce_member
{
	public static bool Idol_Selected;

	public static string Selected_N;

	private void Start()
	{
		SetIdolImg();
	}

	public void setImg()
	{
		SetIdolImg();
	}

	public void SelectIdol()
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Idol_Selected = true;
		Selected_N = gameObject.name.Split('/')[2];
		for (Transform p = transform.parent; p != null; p = p.parent)
		{
			if (p.GetComponent<INVENTORY_Idol>() != null)
			{
				p.GetComponent<INVENTORY_Idol>().SetData();
				break;
			}
		}
	}
}
