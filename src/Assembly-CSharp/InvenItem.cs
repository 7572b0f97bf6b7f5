using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// One owned item in the inventory grid, named "<kind>/<slot>/<item number>": its picture and the check when an idol wears it.
public abstract class InvenItem : MonoBehaviour
{
	public GameObject Check;

	private readonly string prefix;

	private readonly string idKey;

	private readonly string picture;

	private readonly string wearKey;

	// prefix + number: the item's prefs; idKey: its id; picture: the sprite path of an id; wearKey + idol: the item number it wears
	protected InvenItem(string prefix, string idKey, string picture, string wearKey)
	{
		this.prefix = prefix;
		this.idKey = idKey;
		this.picture = picture;
		this.wearKey = wearKey;
	}

	protected string Number
	{
		get { return gameObject.name.Split('/')[2]; }
	}

	protected string Id
	{
		get { return PlayerPrefs.GetString(prefix + Number + idKey); }
	}

	private void Start()
	{
		GetComponent<Image>().sprite = Resources.Load<Sprite>(string.Format(picture, Id));
		SetCheck();
	}

	public void SetCheck()
	{
		Check.SetActive(Wearer() != null);
	}

	protected string Stat(string stat)
	{
		return PlayerPrefs.GetString(prefix + Number + "_" + stat);
	}

	// The idol who wears this item, else null.
	protected string Wearer()
	{
		return produce_member.CompanyIdols().FirstOrDefault(idol => PlayerPrefs.GetString(wearKey + idol) == Number);
	}

	// Opens the idol picker, no card checked; returns the picker slot of the wearer's card, else null.
	protected string OpenPicker(string wearer)
	{
		GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		Transform p = transform.parent;
		while (p.GetComponent<Inventory>() == null)
		{
			p = p.parent;
		}
		Inventory inventory = p.GetComponent<Inventory>();
		inventory.Inven_SelectIdol_Panel.SetActive(true);
		string slot = null;
		foreach (Transform card in inventory.SelectParent.transform)
		{
			card.GetComponent<Inventory_member>().BasicCheckBox();
			string[] parts = card.name.Split('/');
			if (parts[2] == wearer)
			{
				slot = parts[1];
			}
		}
		return slot;
	}
}
