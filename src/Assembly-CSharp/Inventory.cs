/*
 * Runs the item inventory screen in two modes. Under the object name proINVENTORY it sits inside
 * the producing screen, and equipping there also moves the producing totals. Start reads the owned
 * hair, clothing and special item numbers from PlayerPrefs, builds a row of group member cards,
 * and fills a grid with the owned items that match the current tab and type filter. The tab and
 * type buttons rebuild that grid through GetHair, GetClo, GetSpHair or GetSpClo, which pass data
 * through shared fields such as ArrayNum, InstantNum and Myobj and the static tab flags. OKBtn
 * puts the chosen item on the checked member or takes it off, rewrites the member's stat strings
 * and worn-item keys, clamps negative stats to zero and refreshes the dependent screens. Stored
 * per-type flags decide which "new" badges show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour that changes behaviour by its own GameObject name. "INVENTORY(Clone)" lists office
/// members and adds a second info line. "proINVENTORY" lists producing members and also adjusts the
/// Producing_controll scores. Many fields are filled by one method and read by the next, so the
/// call order inside each flow matters.
/// </summary>
public class Inventory : MonoBehaviour
{
	/// <summary>
	/// Count of owned regular hair items, read in Start. It sizes _MyHair and bounds the load loop
	/// in GetHairAndClo; NumOfClo plays the same role for _MyClo.
	/// </summary>
	public static int NumOfHair;

	public static int NumOfClo;

	/// <summary>
	/// Count of owned special hair items. It sizes _MySpHair and is also the loop bound in
	/// CheckGender_SpHair, so it must equal that array's length whenever the grid is rebuilt.
	/// </summary>
	public static int NumOfSHair;

	public static int NumOfSClo;

	/// <summary>
	/// Catalog numbers of owned hair, one per MyHair_&lt;i&gt; key. When the grid is built, a
	/// number outside 0 to xmlcont.NumOfHair.Count minus one is skipped without error.
	/// </summary>
	public int[] _MyHair;

	public int[] _MyClo;

	public int[] _MySpHair;

	public int[] _MySpClo;

	/// <summary>
	/// TitleBtn_img index 1 marks the active tab and index 0 an idle one. The tab methods swap
	/// these sprites on the TitleBtn images, and TitleBtn[2] gets a loaded sprite instead.
	/// </summary>
	public UnityEngine.Sprite[] TitleBtn_img;

	public UnityEngine.UI.Image[] TitleBtn;

	/// <summary>
	/// Container of the item grid. Every rebuild destroys all its children first, and
	/// ItemPrefabCheck expects each child to carry the item component of the tab that is currently
	/// active.
	/// </summary>
	public UnityEngine.GameObject Parent;

	public UnityEngine.GameObject Inven_SelectIdol_Panel;

	public UnityEngine.UI.Text Hair_Text;

	public UnityEngine.UI.Text Clo_Text;

	public UnityEngine.UI.Text Type_Text;

	private Main_controll _Main_controll;

	public UnityEngine.UI.Text Notice_t;

	/// <summary>
	/// The RectTransform height of this object is grown by SetPosition and SetSpPosition as items
	/// are placed, and reset by scroll_list_controll.
	/// </summary>
	public UnityEngine.GameObject scroll_list;

	public UnityEngine.GameObject panel_img;

	/// <summary>
	/// Four count labels in type order cool, cute, pretty, sexy, written by CheckNumofTypeHairClo
	/// and zeroed by CloBtn when no clothing is owned.
	/// </summary>
	public UnityEngine.UI.Text[] NumofType;

	public UnityEngine.UI.Text NumofSpItems;

	public UnityEngine.UI.Text NumofSpHair_t;

	public UnityEngine.UI.Text NumofSpClo_t;

	public UnityEngine.UI.Text Info;

	public UnityEngine.UI.Text Info_cash;

	/// <summary>
	/// Index 0 is shown on the regular hair and clothing tabs and index 1 on the special tab. Every
	/// tab switch sets both, so exactly one of them is active.
	/// </summary>
	public UnityEngine.GameObject[] ConceptBtnObj;

	private Producing_controll _Producing_controll;

	private xmlcont _xmlcont;

	/// <summary>
	/// Member count of the current group, read from NumofIdols_&lt;group&gt;. It sizes InvenIdols
	/// and bounds the office member loops.
	/// </summary>
	private int NumofIdols;

	private ProducingIdol_controll _ProducingIdol_controll;

	private setIdolsinOffice _setIdolsinOffice;

	public UnityEngine.GameObject SelectParent;

	public UnityEngine.GameObject Cover;

	/// <summary>
	/// Member cards in creation order. Instantmembers and SetProducingIdols replace the array on
	/// every call.
	/// </summary>
	public UnityEngine.GameObject[] InvenIdols;

	/// <summary>
	/// Card most recently created by Instantmembers. SetRankImg styles whichever card this field
	/// holds, so it has to be assigned before that call.
	/// </summary>
	private UnityEngine.GameObject Idol_obj;

	private UnityEngine.GameObject Idol_obj_r;

	private string Fan_rate_str;

	/// <summary>
	/// Fan count of the member being styled, truncated from the stored float string. SetRankImg and
	/// ProduceSetRankImg read it instead of taking a parameter.
	/// </summary>
	private long Fan_rate;

	private float cover_Position_x;

	private float position_x;

	/// <summary>
	/// Card most recently created by SetProducingIdols; ProduceSetRankImg styles it the way
	/// SetRankImg styles Idol_obj.
	/// </summary>
	private UnityEngine.GameObject proIdol_obj;

	private UnityEngine.GameObject proIdol_obj_r;

	private int itemIndex;

	/// <summary>
	/// Number of items placed in the current grid rebuild. Each Check method increments it only
	/// after the item is created, so SetPosition sees the zero-based index of the item it places,
	/// and the Get methods see the final count.
	/// </summary>
	private int InstantNum;

	/// <summary>
	/// True while the regular hair tab is active and false on the clothing and special tabs.
	/// Counting, type buttons, badges and OKBtn all branch on it.
	/// </summary>
	public static bool HairPart;

	private string hair_ID;

	private string hair_num;

	private string HairGender;

	/// <summary>
	/// Pieces of the last item ID split on '_'. Index 0 is compared with the gender prefixes and
	/// index 1 with the type codes, so every stored ID must have at least two pieces.
	/// </summary>
	private string[] ID_split;

	private int Hair_Numbers;

	/// <summary>
	/// Limits type counting to the first hair rebuild after a reset. CheckGender_Hair sets it at
	/// the end of its pass, and HairBtn and RealCloBtn clear it along with the counters.
	/// </summary>
	private bool CheckFirstOnce_Hair_b;

	private bool CheckFirstOnce_Clo_b;

	/// <summary>
	/// Running per-type counts for the active regular tab. A counting pass only increments them, so
	/// they are zeroed before each pass or the totals would add up across tab switches.
	/// </summary>
	private int NumofType_cool;

	private int NumofType_cute;

	private int NumofType_pretty;

	private int NumofType_sexy;

	/// <summary>
	/// Separate clothing counts, filled only by GetCLONUMFirst during the first clothing pass from
	/// Start, so that pass does not disturb the hair counts in the NumofType fields.
	/// </summary>
	private int NumofType_c_cool;

	private int NumofType_c_cute;

	private int NumofType_c_pretty;

	private int NumofType_c_sexy;

	private string CheckNumofTypeHair;

	private string CheckNumofTypeClo;

	/// <summary>
	/// Gender code of the current group, read from Group_Gender_&lt;group&gt;. The code compares it
	/// with "m" and "f" values derived from item ID prefixes.
	/// </summary>
	private string GroupGender;

	/// <summary>
	/// Gender of the last hair ID examined. If a prefix matches neither fh nor mh, it keeps the
	/// value left by the previous item.
	/// </summary>
	private string CheckNowHair;

	private string CheckNowClo;

	private string clo_ID;

	private string clo_num;

	private string cloGender;

	/// <summary>
	/// Shared loop index into _MyHair, _MyClo, _MySpHair or _MySpClo. CheckHair, CheckClo, the
	/// Instant methods and both counting methods read it instead of taking a parameter, so they
	/// must be called inside the loop that sets it.
	/// </summary>
	private int ArrayNum;

	/// <summary>
	/// While false, CheckClo counts clothing but creates no grid items. Start leaves it false for
	/// the initial clothing pass, RealCloBtn sets it true, and SpecialBtn sets it false again.
	/// </summary>
	private bool DontInstantCloFrist;

	private int Clo_Numbers;

	private bool TutoCloBtnClick;

	/// <summary>
	/// False until the first CheckGender_Clo pass ends. It routes that pass to GetCLONUMFirst and
	/// every later pass to CheckNumofTypeHairClo.
	/// </summary>
	private bool getCloNumFirst;

	public static int NumofSpHair;

	public static int NumofSpClo;

	/// <summary>
	/// Within the special tab, true for special hair and false for special clothing. OKBtn and
	/// ItemPrefabCheck read it only when SpecialPart is true.
	/// </summary>
	public static bool SHairPart;

	/// <summary>
	/// True while the special tab is shown. OKBtn, ItemPrefabCheck and the else branch of OKBtn
	/// test it before HairPart.
	/// </summary>
	public static bool SpecialPart;

	private int SHair_Numbers;

	private string Shair_ID;

	private int SClo_Numbers;

	private string SClo_ID;

	/// <summary>
	/// Sum of the four type counts for hair matching the group gender, shown in Hair_Text;
	/// NumOfNowGenderClo is the clothing equivalent shown in Clo_Text.
	/// </summary>
	private int NumOfNowGenderHair;

	private int NumOfNowGenderClo;

	public UnityEngine.GameObject Cool_New;

	public UnityEngine.GameObject Cute_New;

	public UnityEngine.GameObject Pretty_New;

	public UnityEngine.GameObject Sexy_New;

	public UnityEngine.GameObject Clo_New;

	public UnityEngine.GameObject Hair_New;

	public UnityEngine.GameObject Special_New;

	public UnityEngine.GameObject Sp_NewHair;

	public UnityEngine.GameObject Sp_NewClo;

	/// <summary>
	/// Type filter of the grid: "co", "ct", "p" or "s". It is compared with ID_split[1] when items
	/// are placed, and the counting methods map the same codes to the cool, cute, pretty and sexy
	/// counters.
	/// </summary>
	public static string FirstType;

	public static string SecondType;

	/// <summary>
	/// Index 0 marks the selected type button and index 1 the others; every type switch writes all
	/// four TypeBtn sprites.
	/// </summary>
	public UnityEngine.Sprite[] TypeBtnSp;

	public UnityEngine.UI.Image[] TypeBtn;

	public UnityEngine.UI.Image[] SpBtns;

	public UnityEngine.Sprite[] SpBtnSprites;

	private float Position_x;

	private float Position_y;

	private UnityEngine.GameObject Myobj;

	private UnityEngine.GameObject Myobj_r;

	public static bool TutorialHair;

	public static bool TutorialClo;

	/// <summary>
	/// Set outside this class before OKBtn runs. Save_Hair_Data_Plus stores it as the member's hair
	/// ID and as the NewHair value.
	/// </summary>
	public static string SelectedHair_ID;

	public static string SelectedClo_ID;

	/// <summary>
	/// Member number that receives the item, taken by FindSelectIdol from the checked card's name.
	/// OKBtn clears all eight of these selection fields when it finishes.
	/// </summary>
	public static string SelectedIdol_Hair_N;

	public static string SelectedIdol_Clo_N;

	/// <summary>
	/// Member number that currently wears the chosen item, set outside this class. The Minus save
	/// methods strip the item's stats from this member.
	/// </summary>
	public static string SelectedIdol_Hair_N_cancel;

	public static string SelectedIdol_Clo_N_cancel;

	public static string SelectedSpHair_ID;

	public static string SelectedSpClo_ID;

	public static string SelectedIdol_SpHair_N;

	public static string SelectedIdol_SpClo_N;

	public static string SelectedIdol_SpHair_N_cancel;

	public static string SelectedIdol_SpClo_N_cancel;

	/// <summary>
	/// Result of the search in OKBtn for a checked member card.
	/// </summary>
	private bool MemberChecked;

	/// <summary>
	/// Checked card's name split on '/'. Cards are named "&lt;prefix&gt;/&lt;index&gt;/&lt;member
	/// number&gt;", so index 2 holds the member number.
	/// </summary>
	private string[] NowCheckedIdol_Numbers;

	private int plusminus;

	/// <summary>
	/// Stat strings of the item being applied. They must be assigned just before SetProduceDataPlus
	/// or SetProduceDataMinus, because those methods parse whatever these fields hold.
	/// </summary>
	private string pro_cool;

	private string pro_cute;

	private string pro_pretty;

	private string pro_sexy;

	private int Prev_Cool;

	private int Prev_Cute;

	private int Prev_Pretty;

	private int Prev_Sexy;

	private string SelectedIdol_HairID;

	private string SelectedIdol_CloID;

	private string SelectedIdol_SpHairID;

	private string SelectedIdol_SpCloID;

	private char sp_ = '/';

	/// <summary>
	/// Separator between the pieces of item IDs stored in PlayerPrefs.
	/// </summary>
	private char sp = '_';

	/// <summary>
	/// Separator used to split card names in OKBtn.
	/// </summary>
	private char split_ = '/';

	private void Start()
	{
		// Counters and first-pass flags start cleared because Start runs the first hair and
		// clothing counting passes below; leftover values would be added into those counts.
		getCloNumFirst = false;
		NumofType_cool = 0;
		NumofType_cute = 0;
		NumofType_pretty = 0;
		NumofType_sexy = 0;
		NumofType_c_cool = 0;
		NumofType_c_cute = 0;
		NumofType_c_pretty = 0;
		NumofType_c_sexy = 0;
		CheckFirstOnce_Hair_b = false;
		CheckFirstOnce_Clo_b = false;
		// The group number is read first because the next keys embed it, for example NumofIdols_2
		// for group 2.
		IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
		NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
		GroupGender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
		// Both components live on Main_panel. LoadFile runs before the Load_*_Xml calls that the
		// grid rebuilds make.
		_Main_controll = UnityEngine.GameObject.Find("Main_panel").GetComponent<Main_controll>();
		_xmlcont = UnityEngine.GameObject.Find("Main_panel").GetComponent<xmlcont>();
		_xmlcont.LoadFile();
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		text_controll.CustomProcess();
		NumofSpHair = PlayerPrefs.GetInt("NumofSpHair", 0);
		NumofSpClo = PlayerPrefs.GetInt("NumofSpClo", 0);
		NumOfHair = PlayerPrefs.GetInt("NumOfHair");
		NumOfClo = PlayerPrefs.GetInt("NumOfClo");
		// The arrays are sized from the stored counts before GetHairAndClo fills them. A count of
		// zero gives an empty array, so the loops and the grid simply stay empty.
		_MyHair = new int[NumOfHair];
		_MyClo = new int[NumOfClo];
		NumOfSHair = PlayerPrefs.GetInt("NumOfSHair", 0);
		NumOfSClo = PlayerPrefs.GetInt("NumOfSClo", 0);
		_MySpHair = new int[NumOfSHair];
		_MySpClo = new int[NumOfSClo];
		// The "n0" format inserts the current culture's group separators and no decimals, so a
		// total of 1234 appears as something like "1,234".
		NumofSpItems.text = string.Format("{0:n0}", NumOfSHair + NumOfSClo);
		NumofSpHair_t.text = string.Format("{0:n0}", NumOfSHair);
		NumofSpClo_t.text = string.Format("{0:n0}", NumOfSClo);
		GetHairAndClo();
		cloGender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
		HairGender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
		NumOfNowGenderHair = 0;
		NumOfNowGenderClo = 0;
		// The screen opens on the hair tab with the cool filter. Title and type sprites are set to
		// match before GetHair builds the cool hair items.
		TitleBtn[0].sprite = TitleBtn_img[1];
		TitleBtn[1].sprite = TitleBtn_img[0];
		SpecialPart = false;
		HairPart = true;
		TypeBtn[0].sprite = TypeBtnSp[0];
		TypeBtn[1].sprite = TypeBtnSp[1];
		TypeBtn[2].sprite = TypeBtnSp[1];
		TypeBtn[3].sprite = TypeBtnSp[1];
		FirstType = "co";
		// GetHair runs while CheckFirstOnce_Hair_b is false, so besides placing cool hair it
		// counts every owned hair of the group gender by type and fills all four labels.
		GetHair();
		// DontInstantCloFrist is false and getCloNumFirst is false here, so this pass creates no
		// clothing items and GetCLONUMFirst only sets Clo_Text. For example, three owned clothes
		// of the group gender give "3" while the type labels still show hair counts.
		DontInstantCloFrist = false;
		CheckGender_Clo();
		if (base.gameObject.name == "INVENTORY(Clone)")
		{
			Info.text = string.Format("{0}\n{1}", text_controll.data[1215][setting_controll.lang_int], text_controll.data[1213][setting_controll.lang_int]);
			Instantmembers();
		}
		else
		{
			// In producing mode the Producing_controll is looked up on PRODUCING(Clone), and the
			// current scores are snapshotted before any equip changes them.
			_Producing_controll = UnityEngine.GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>();
			Info.text = string.Format("{0}", text_controll.data[1215][setting_controll.lang_int]);
			Pro_SetPrevData();
		}
		// During tutorial step 0 the type buttons are limited to the flagged type.
		if (Tutorial_controll.Tutorial_N == 0)
		{
			TutoTypeBtn();
		}
		// Button badges are refreshed first because each of them reloads the FancyShop or
		// Sangin_Item_Box flags that the per-type badge methods then read.
		SetHairBtnNewNotice();
		SetNewNotices_Hair();
		SetCloBtnNewNotice();
		SetSpBtnNewNotice();
		SetNewNoticesSp_Hair_Clo();
		// With nothing owned the counting methods never run, so the totals are written as 0
		// explicitly.
		if (NumOfHair == 0)
		{
			Hair_Text.text = string.Format("{0}", 0);
		}
		if (NumOfClo == 0)
		{
			Clo_Text.text = string.Format("{0}", 0);
		}
		ConceptBtnObj[0].SetActive(value: true);
		ConceptBtnObj[1].SetActive(value: false);
	}

	/// <summary>
	/// Sets FirstType to each of the four type codes in turn and rebuilds the active regular tab
	/// for each one. The last pass leaves "s" as the filter, and its grid is the one left on
	/// screen. Counting happens only on a pass that starts with the first-pass flag clear.
	/// </summary>
	public void GetNumofType()
	{
		// typeIndex follows i, so values 0 to 3 select "co", "ct", "p" and "s" in that order.
		int typeIndex = 0;
		for (int i = 0; i < 4; i++)
		{
			if (typeIndex == 0)
			{
				FirstType = "co";
			}
			if (typeIndex == 1)
			{
				FirstType = "ct";
			}
			if (typeIndex == 2)
			{
				FirstType = "p";
			}
			if (typeIndex == 3)
			{
				FirstType = "s";
			}
			if (HairPart)
			{
				GetHair();
			}
			if (!HairPart)
			{
				GetClo();
			}
			typeIndex++;
		}
	}

	/// <summary>
	/// Fills the four owned-number arrays from MyHair_&lt;i&gt;, MyClo_&lt;i&gt;, MySHair_&lt;i&gt;
	/// and MySClo_&lt;i&gt;. PlayerPrefs.GetInt returns 0 for a missing key, so a gap reads as
	/// catalog number 0. It must run after the arrays are sized in Start.
	/// </summary>
	public void GetHairAndClo()
	{
		for (itemIndex = 0; itemIndex < NumOfHair; itemIndex++)
		{
			_MyHair[itemIndex] = PlayerPrefs.GetInt("MyHair_" + itemIndex);
		}
		for (itemIndex = 0; itemIndex < NumOfClo; itemIndex++)
		{
			_MyClo[itemIndex] = PlayerPrefs.GetInt("MyClo_" + itemIndex);
		}
		for (int i = 0; i < NumOfSHair; i++)
		{
			_MySpHair[i] = PlayerPrefs.GetInt("MySHair_" + i);
		}
		for (int j = 0; j < NumOfSClo; j++)
		{
			_MySpClo[j] = PlayerPrefs.GetInt("MySClo_" + j);
		}
	}

	/// <summary>
	/// Snapshots the current producing scores into the Now_* fields before equipping changes
	/// COOL_Sco and the others through SetProduceDataPlus or Minus.
	/// </summary>
	public void Pro_SetPrevData()
	{
		Producing_controll.Now_cool = Producing_controll.COOL_Sco;
		Producing_controll.Now_cute = Producing_controll.CUTE_Sco;
		Producing_controll.Now_pretty = Producing_controll.PRETTY_Sco;
		Producing_controll.Now_sexy = Producing_controll.SEXY_Sco;
	}

	/// <summary>
	/// Reloads the four clothing flags for the group gender into FancyShop. Any flag equal to 1
	/// shows the clothing badge, and all four at 0 hide it; any other mix leaves the badge as it
	/// was. SetInvenNotice then reacts to the reloaded flags.
	/// </summary>
	public void SetCloBtnNewNotice()
	{
		if (cloGender == "m")
		{
			FancyShop.NewClo_Cool_m = PlayerPrefs.GetInt("NewClo_Cool_m");
			FancyShop.NewClo_Cute_m = PlayerPrefs.GetInt("NewClo_Cute_m");
			FancyShop.NewClo_Pretty_m = PlayerPrefs.GetInt("NewClo_Pretty_m");
			FancyShop.NewClo_Sexy_m = PlayerPrefs.GetInt("NewClo_Sexy_m");
			if (FancyShop.NewClo_Cool_m == 1 || FancyShop.NewClo_Cute_m == 1 || FancyShop.NewClo_Pretty_m == 1 || FancyShop.NewClo_Sexy_m == 1)
			{
				Clo_New.SetActive(value: true);
			}
			if (FancyShop.NewClo_Cool_m == 0 && FancyShop.NewClo_Cute_m == 0 && FancyShop.NewClo_Pretty_m == 0 && FancyShop.NewClo_Sexy_m == 0)
			{
				Clo_New.SetActive(value: false);
			}
		}
		if (cloGender == "f")
		{
			FancyShop.NewClo_Cool_f = PlayerPrefs.GetInt("NewClo_Cool_f");
			FancyShop.NewClo_Cute_f = PlayerPrefs.GetInt("NewClo_Cute_f");
			FancyShop.NewClo_Pretty_f = PlayerPrefs.GetInt("NewClo_Pretty_f");
			FancyShop.NewClo_Sexy_f = PlayerPrefs.GetInt("NewClo_Sexy_f");
			if (FancyShop.NewClo_Cool_f == 1 || FancyShop.NewClo_Cute_f == 1 || FancyShop.NewClo_Pretty_f == 1 || FancyShop.NewClo_Sexy_f == 1)
			{
				Clo_New.SetActive(value: true);
			}
			if (FancyShop.NewClo_Cool_f == 0 && FancyShop.NewClo_Cute_f == 0 && FancyShop.NewClo_Pretty_f == 0 && FancyShop.NewClo_Sexy_f == 0)
			{
				Clo_New.SetActive(value: false);
			}
		}
		SetInvenNotice();
	}

	/// <summary>
	/// Hair counterpart of SetCloBtnNewNotice. It first zeroes the stored cool hair flag for the
	/// gender, so only the cute, pretty and sexy hair flags can light the badge from here.
	/// </summary>
	public void SetHairBtnNewNotice()
	{
		if (HairGender == "m")
		{
			PlayerPrefs.SetInt("NewHair_Cool_m", 0);
			FancyShop.NewHair_Cool_m = PlayerPrefs.GetInt("NewHair_Cool_m");
			FancyShop.NewHair_Cute_m = PlayerPrefs.GetInt("NewHair_Cute_m");
			FancyShop.NewHair_Pretty_m = PlayerPrefs.GetInt("NewHair_Pretty_m");
			FancyShop.NewHair_Sexy_m = PlayerPrefs.GetInt("NewHair_Sexy_m");
			if (FancyShop.NewHair_Cool_m == 1 || FancyShop.NewHair_Cute_m == 1 || FancyShop.NewHair_Pretty_m == 1 || FancyShop.NewHair_Sexy_m == 1)
			{
				Hair_New.SetActive(value: true);
			}
			if (FancyShop.NewHair_Cool_m == 0 && FancyShop.NewHair_Cute_m == 0 && FancyShop.NewHair_Pretty_m == 0 && FancyShop.NewHair_Sexy_m == 0)
			{
				Hair_New.SetActive(value: false);
			}
		}
		if (HairGender == "f")
		{
			PlayerPrefs.SetInt("NewHair_Cool_f", 0);
			FancyShop.NewHair_Cool_f = PlayerPrefs.GetInt("NewHair_Cool_f");
			FancyShop.NewHair_Cute_f = PlayerPrefs.GetInt("NewHair_Cute_f");
			FancyShop.NewHair_Pretty_f = PlayerPrefs.GetInt("NewHair_Pretty_f");
			FancyShop.NewHair_Sexy_f = PlayerPrefs.GetInt("NewHair_Sexy_f");
			if (FancyShop.NewHair_Cool_f == 1 || FancyShop.NewHair_Cute_f == 1 || FancyShop.NewHair_Pretty_f == 1 || FancyShop.NewHair_Sexy_f == 1)
			{
				Hair_New.SetActive(value: true);
			}
			if (FancyShop.NewHair_Cool_f == 0 && FancyShop.NewHair_Cute_f == 0 && FancyShop.NewHair_Pretty_f == 0 && FancyShop.NewHair_Sexy_f == 0)
			{
				Hair_New.SetActive(value: false);
			}
		}
		SetInvenNotice();
	}

	/// <summary>
	/// Shows the special badge when either stored special flag is 1 and hides it when both are 0,
	/// then lets SetInvenNotice clear the special inventory notice if nothing is new.
	/// </summary>
	public void SetSpBtnNewNotice()
	{
		Sangin_Item_Box.NewSHair = PlayerPrefs.GetInt("NewSpHair");
		Sangin_Item_Box.NewSClo = PlayerPrefs.GetInt("NewSpClo");
		if (Sangin_Item_Box.NewSClo == 1 || Sangin_Item_Box.NewSHair == 1)
		{
			Special_New.SetActive(value: true);
		}
		if (Sangin_Item_Box.NewSClo == 0 && Sangin_Item_Box.NewSHair == 0)
		{
			Special_New.SetActive(value: false);
		}
		SetInvenNotice();
	}

	/// <summary>
	/// Only clears notices and never raises them. For the group gender, all eight hair and clothing
	/// flags at 0 zero InvenNotice_&lt;gender&gt;, and both special flags at 0 zero S_InvenNotice.
	/// Each clear calls Main_controll.SetInvenNotice, so one call can refresh it up to three times.
	/// The flags are used as last loaded, so callers reload them first.
	/// </summary>
	public void SetInvenNotice()
	{
		if (HairGender == "m" && FancyShop.NewHair_Cool_m == 0 && FancyShop.NewHair_Cute_m == 0 && FancyShop.NewHair_Pretty_m == 0 && FancyShop.NewHair_Sexy_m == 0 && FancyShop.NewClo_Cool_m == 0 && FancyShop.NewClo_Cute_m == 0 && FancyShop.NewClo_Pretty_m == 0 && FancyShop.NewClo_Sexy_m == 0)
		{
			PlayerPrefs.SetInt("InvenNotice_m", 0);
			FancyShop.InvenNotice_m = PlayerPrefs.GetInt("InvenNotice_m");
			_Main_controll.SetInvenNotice();
		}
		if (HairGender == "f" && FancyShop.NewHair_Cool_f == 0 && FancyShop.NewHair_Cute_f == 0 && FancyShop.NewHair_Pretty_f == 0 && FancyShop.NewHair_Sexy_f == 0 && FancyShop.NewClo_Cool_f == 0 && FancyShop.NewClo_Cute_f == 0 && FancyShop.NewClo_Pretty_f == 0 && FancyShop.NewClo_Sexy_f == 0)
		{
			PlayerPrefs.SetInt("InvenNotice_f", 0);
			FancyShop.InvenNotice_f = PlayerPrefs.GetInt("InvenNotice_f");
			_Main_controll.SetInvenNotice();
		}
		if (Sangin_Item_Box.NewSHair == 0 && Sangin_Item_Box.NewSClo == 0)
		{
			PlayerPrefs.SetInt("S_InvenNotice", 0);
			RandomShop.S_InvenNotice = PlayerPrefs.GetInt("S_InvenNotice");
			_Main_controll.SetInvenNotice();
		}
	}

	/// <summary>
	/// Destroys the previous cards, then builds member cards for the mode given by the object name.
	/// The plain inventory uses the office member list and the producing inventory uses the
	/// producing list.
	/// </summary>
	public void Instantmembers()
	{
		foreach (UnityEngine.Transform item in SelectParent.transform)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
		NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
		_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
		if (base.gameObject.name == "INVENTORY(Clone)")
		{
			// Cards are spaced 321 units apart starting at x -1476, so card 0 sits at -1476 and
			// card 2 at -834.
			InvenIdols = new UnityEngine.GameObject[NumofIdols];
			for (int i = 0; i < NumofIdols; i++)
			{
				Idol_obj_r = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/INVENTORY/Inventory_member");
				Idol_obj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefab/INVENTORY/Inventory_member"));
				// The member number goes into the name's third piece, where OKBtn and
				// FindSelectIdol read it back after splitting on '/'.
				Idol_obj.name = "Idol_obj/" + i + "/" + setIdolsinOffice.Idol_Numbers[i];
				Idol_obj.transform.SetParent(SelectParent.transform);
				position_x = -1476f;
				Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
				Idol_obj.transform.localPosition = new Vector3(position_x + 321 * i, 0f, 0f);
				InvenIdols[i] = Idol_obj;
				// Fan counts are stored as strings. They are parsed as float and truncated toward
				// zero, so "45000.9" becomes 45000.
				Fan_rate_str = PlayerPrefs.GetString("Char_N_" + setIdolsinOffice.Idol_Numbers[i] + "_fan");
				Fan_rate = (long)float.Parse(Fan_rate_str);
				SetRankImg();
			}
		}
		// Only the producing inventory continues past this point.
		if (!(base.gameObject.name == "proINVENTORY"))
		{
			return;
		}
		_ProducingIdol_controll = UnityEngine.GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();
		InvenIdols = new UnityEngine.GameObject[NumofIdols];
		// In producing mode the producing count bounds the loop and the producing list supplies
		// the member numbers.
		for (int j = 0; j < ProducingIdol_controll.NumofProduce; j++)
		{
			Idol_obj_r = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/INVENTORY/Inventory_member");
			Idol_obj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefab/INVENTORY/Inventory_member"));
			Idol_obj.name = "Idol_obj/" + j + "/" + _ProducingIdol_controll.ProduceIdolNumbers[j];
			Idol_obj.transform.SetParent(SelectParent.transform);
			position_x = -1476f;
			Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
			Idol_obj.transform.localPosition = new Vector3(position_x + 321 * j, 0f, 0f);
			InvenIdols[j] = Idol_obj;
			Fan_rate_str = PlayerPrefs.GetString("Char_N_" + _ProducingIdol_controll.ProduceIdolNumbers[j] + "_fan");
			Fan_rate = (long)float.Parse(Fan_rate_str);
			SetRankImg();
		}
	}

	/// <summary>
	/// Picks the card background from the fan bracket of Fan_rate. Below 20,000,000 the animator is
	/// disabled and a static sprite is set. At 20,000,000 and above the animator is enabled with
	/// one of three controllers. The brackets do not overlap, so exactly one branch runs; for
	/// example 45000 falls in the 30,000 to 199,999 bracket.
	/// </summary>
	public void SetRankImg()
	{
		if (Fan_rate < 1000)
		{
			Idol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			Idol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_f");
		}
		if (Fan_rate >= 1000 && Fan_rate < 30000)
		{
			Idol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			Idol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_d");
		}
		if (Fan_rate >= 30000 && Fan_rate < 200000)
		{
			Idol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			Idol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_c");
		}
		if (Fan_rate >= 200000 && Fan_rate < 3000000)
		{
			Idol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			Idol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_b");
		}
		if (Fan_rate >= 3000000 && Fan_rate < 20000000)
		{
			Idol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			Idol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_a");
		}
		if (Fan_rate >= 20000000 && Fan_rate < 200000000)
		{
			Idol_obj.GetComponent<UnityEngine.Animator>().enabled = true;
			Idol_obj.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
		}
		if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
		{
			Idol_obj.GetComponent<UnityEngine.Animator>().enabled = true;
			Idol_obj.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
		}
		if (Fan_rate >= 2000000000)
		{
			Idol_obj.GetComponent<UnityEngine.Animator>().enabled = true;
			Idol_obj.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
		}
	}

	/// <summary>
	/// Producing variant of the member row. Cards come from the office list over NumofIdols, are
	/// named with the proIdol_obj prefix and are styled through ProduceSetRankImg.
	/// </summary>
	public void SetProducingIdols()
	{
		_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
		_ProducingIdol_controll = UnityEngine.GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();
		InvenIdols = new UnityEngine.GameObject[NumofIdols];
		for (int i = 0; i < NumofIdols; i++)
		{
			proIdol_obj_r = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/INVENTORY/Inventory_member");
			proIdol_obj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefab/INVENTORY/Inventory_member"));
			proIdol_obj.transform.SetParent(SelectParent.transform);
			float startX = -1476f;
			proIdol_obj.transform.localScale = proIdol_obj_r.transform.localScale;
			proIdol_obj.transform.localPosition = new Vector3(startX + 321 * i, 0f, 0f);
			InvenIdols[i] = proIdol_obj;
			proIdol_obj.name = "proIdol_obj/" + i + "/" + setIdolsinOffice.Idol_Numbers[i];
			Fan_rate_str = PlayerPrefs.GetString("Char_N_" + setIdolsinOffice.Idol_Numbers[i] + "_fan");
			Fan_rate = (long)float.Parse(Fan_rate_str);
			ProduceSetRankImg();
		}
	}

	/// <summary>
	/// Same fan brackets and resources as SetRankImg, applied to proIdol_obj instead of Idol_obj.
	/// </summary>
	public void ProduceSetRankImg()
	{
		if (Fan_rate < 1000)
		{
			proIdol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			proIdol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_f");
		}
		if (Fan_rate >= 1000 && Fan_rate < 30000)
		{
			proIdol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			proIdol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_d");
		}
		if (Fan_rate >= 30000 && Fan_rate < 200000)
		{
			proIdol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			proIdol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_c");
		}
		if (Fan_rate >= 200000 && Fan_rate < 3000000)
		{
			proIdol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			proIdol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_b");
		}
		if (Fan_rate >= 3000000 && Fan_rate < 20000000)
		{
			proIdol_obj.GetComponent<UnityEngine.Animator>().enabled = false;
			proIdol_obj.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_70_a");
		}
		if (Fan_rate >= 20000000 && Fan_rate < 200000000)
		{
			proIdol_obj.GetComponent<UnityEngine.Animator>().enabled = true;
			proIdol_obj.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
		}
		if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
		{
			proIdol_obj.GetComponent<UnityEngine.Animator>().enabled = true;
			proIdol_obj.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
		}
		if (Fan_rate >= 2000000000)
		{
			proIdol_obj.GetComponent<UnityEngine.Animator>().enabled = true;
			proIdol_obj.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
		}
	}

	/// <summary>
	/// Switches to the regular hair tab, except during tutorial step 0 when the button does
	/// nothing. Only the hair counters and the first-pass flags are reset, so the next GetHair
	/// recounts hair; the first-pass clothing counters stay as they were.
	/// </summary>
	public void HairBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N != 0)
		{
			CheckFirstOnce_Hair_b = false;
			CheckFirstOnce_Clo_b = false;
			NumofType_cool = 0;
			NumofType_cute = 0;
			NumofType_pretty = 0;
			NumofType_sexy = 0;
			SpecialPart = false;
			ConceptBtnObj[0].SetActive(value: true);
			ConceptBtnObj[1].SetActive(value: false);
			// The panel sprite depends only on whether a PRODUCING(Clone) object exists in the
			// scene, not on this object's name.
			if (UnityEngine.GameObject.Find("PRODUCING(Clone)"))
			{
				panel_img.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_89");
			}
			else
			{
				panel_img.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_95");
			}
			HairPart = true;
			FirstType = "co";
			TypeBtn[0].sprite = TypeBtnSp[0];
			TypeBtn[1].sprite = TypeBtnSp[1];
			TypeBtn[2].sprite = TypeBtnSp[1];
			TypeBtn[3].sprite = TypeBtnSp[1];
			GetHair();
			SetNewNotices_Hair();
			// The title sprites are swapped only when the hair button currently shows the idle
			// sprite, so pressing hair while already on hair leaves them unchanged.
			if (TitleBtn[0].sprite == TitleBtn_img[0])
			{
				TitleBtn[0].sprite = TitleBtn_img[1];
				TitleBtn[1].sprite = TitleBtn_img[0];
				TitleBtn[2].sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_61_blue_short");
			}
		}
	}

	/// <summary>
	/// Rebuilds the hair grid for the current filter. Unity's Destroy removes the old children at
	/// the end of the frame. The Info text shows only when no item matched the gender and type, and
	/// Info_cash is hidden either way.
	/// </summary>
	public void GetHair()
	{
		InstantNum = 0;
		foreach (UnityEngine.Transform item in Parent.transform)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
		ArrayNum = 0;
		CheckGender_Hair();
		if (InstantNum == 0)
		{
			Info.gameObject.SetActive(value: true);
			Info_cash.gameObject.SetActive(value: false);
		}
		else
		{
			Info.gameObject.SetActive(value: false);
			Info_cash.gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Reloads the hair catalog and walks the owned numbers. The inner loop only checks that a
	/// number lies inside the catalog range: with a catalog count of 10 and owned numbers 3 and 12,
	/// only 3 is handled.
	/// </summary>
	public void CheckGender_Hair()
	{
		_xmlcont.Load_hair_Xml();
		for (ArrayNum = 0; ArrayNum < _MyHair.Length; ArrayNum++)
		{
			Hair_Numbers = 0;
			while (Hair_Numbers < xmlcont.NumOfHair.Count)
			{
				if (_MyHair[ArrayNum] == Hair_Numbers)
				{
					CheckHair();
					if (!CheckFirstOnce_Hair_b)
					{
						CheckNumofTypeHairClo();
					}
					break;
				}
				Hair_Numbers++;
			}
		}
		// Set after the whole pass, so every matching item in this pass is counted and later
		// filter changes skip counting.
		CheckFirstOnce_Hair_b = true;
	}

	/// <summary>
	/// Counts the single owned item at ArrayNum into the per-type counters when its gender prefix
	/// matches the group. HairPart chooses between the hair and clothing arrays. For example, an ID
	/// whose pieces are mh and ct in an "m" group adds 1 to NumofType_cute. All six labels are
	/// rewritten on every call.
	/// </summary>
	public void CheckNumofTypeHairClo()
	{
		UnityEngine.Debug.Log("CheckNumofTypeHairClo" + HairPart);
		if (HairPart)
		{
			hair_ID = PlayerPrefs.GetString("Hair_N_" + _MyHair[ArrayNum] + "_HairID");
			ID_split = hair_ID.Split(sp);
			if (ID_split[0] == "fh")
			{
				CheckNowHair = "f";
			}
			if (ID_split[0] == "mh")
			{
				CheckNowHair = "m";
			}
			if (GroupGender == CheckNowHair)
			{
				if (ID_split[1] == "co")
				{
					NumofType_cool++;
				}
				if (ID_split[1] == "ct")
				{
					NumofType_cute++;
				}
				if (ID_split[1] == "p")
				{
					NumofType_pretty++;
				}
				if (ID_split[1] == "s")
				{
					NumofType_sexy++;
				}
			}
			// The hair total is recomputed after every item, so after the pass it equals the sum
			// of the four counters for matching hair.
			NumOfNowGenderHair = NumofType_cool + NumofType_cute + NumofType_pretty + NumofType_sexy;
		}
		if (!HairPart)
		{
			clo_ID = PlayerPrefs.GetString("Clo_N_" + _MyClo[ArrayNum] + "_CloID");
			ID_split = clo_ID.Split(sp);
			if (ID_split[0] == "fc")
			{
				CheckNowClo = "f";
			}
			if (ID_split[0] == "mc")
			{
				CheckNowClo = "m";
			}
			if (GroupGender == CheckNowClo)
			{
				if (ID_split[1] == "co")
				{
					NumofType_cool++;
				}
				if (ID_split[1] == "ct")
				{
					NumofType_cute++;
				}
				if (ID_split[1] == "p")
				{
					NumofType_pretty++;
				}
				if (ID_split[1] == "s")
				{
					NumofType_sexy++;
				}
			}
			UnityEngine.Debug.Log("CLOCHECK");
			NumOfNowGenderClo = NumofType_cool + NumofType_cute + NumofType_pretty + NumofType_sexy;
		}
		NumofType[0].text = string.Format("{0}", NumofType_cool);
		NumofType[1].text = string.Format("{0}", NumofType_cute);
		NumofType[2].text = string.Format("{0}", NumofType_pretty);
		NumofType[3].text = string.Format("{0}", NumofType_sexy);
		// Both totals are written each time. The one for the other tab keeps the value from its
		// last counting pass.
		Hair_Text.text = string.Format("{0}", NumOfNowGenderHair);
		Clo_Text.text = string.Format("{0}", NumOfNowGenderClo);
	}

	/// <summary>
	/// Clothing count used only on the first clothing pass. It uses the _c_ counters and touches
	/// only Clo_Text, so the NumofType labels keep showing the hair counts from Start.
	/// </summary>
	public void GetCLONUMFirst()
	{
		clo_ID = PlayerPrefs.GetString("Clo_N_" + _MyClo[ArrayNum] + "_CloID");
		ID_split = clo_ID.Split(sp);
		if (ID_split[0] == "fc")
		{
			CheckNowClo = "f";
		}
		if (ID_split[0] == "mc")
		{
			CheckNowClo = "m";
		}
		if (GroupGender == CheckNowClo)
		{
			if (ID_split[1] == "co")
			{
				NumofType_c_cool++;
			}
			if (ID_split[1] == "ct")
			{
				NumofType_c_cute++;
			}
			if (ID_split[1] == "p")
			{
				NumofType_c_pretty++;
			}
			if (ID_split[1] == "s")
			{
				NumofType_c_sexy++;
			}
		}
		UnityEngine.Debug.Log("CLOCHECK");
		NumOfNowGenderClo = NumofType_c_cool + NumofType_c_cute + NumofType_c_pretty + NumofType_c_sexy;
		Clo_Text.text = string.Format("{0}", NumOfNowGenderClo);
	}

	/// <summary>
	/// Creates a grid item only when the hair's gender matches the group and its type piece equals
	/// FirstType. Counting runs separately in CheckGender_Hair and covers every type, while
	/// placement is filtered.
	/// </summary>
	public void CheckHair()
	{
		hair_ID = PlayerPrefs.GetString("Hair_N_" + _MyHair[ArrayNum] + "_HairID");
		ID_split = hair_ID.Split(sp);
		if (ID_split[0] == "fh")
		{
			CheckNowHair = "f";
		}
		if (ID_split[0] == "mh")
		{
			CheckNowHair = "m";
		}
		if (GroupGender == CheckNowHair && FirstType == ID_split[1])
		{
			// During tutorial step 0 at step 56 with the cool filter, the tutorial arrow is shown
			// at a fixed position.
			if (Tutorial_controll.Tutorial_N == 0 && FirstType == "co" && TUTORIAL.Tuto_Step_N == 56)
			{
				TUTORIAL.TutorialArrow.SetActive(value: true);
				TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558f, -595f, 0f);
			}
			// InstantHair runs before the increment, so the item is named and placed with the
			// zero-based index.
			InstantHair();
			InstantNum++;
		}
	}

	/// <summary>
	/// Switches to the clothing tab. In tutorial step 0 this happens once, and only after the hair
	/// step is done (TutorialHair); TutoTypeBtn then limits the type buttons. Outside the tutorial
	/// every press switches.
	/// </summary>
	public void CloBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N == 0 && TutorialHair && !TutoCloBtnClick)
		{
			HairPart = false;
			SpecialPart = false;
			RealCloBtn();
			TutoTypeBtn();
			TutoCloBtnClick = true;
		}
		if (Tutorial_controll.Tutorial_N != 0)
		{
			HairPart = false;
			SpecialPart = false;
			RealCloBtn();
		}
		// With no clothing owned no counting pass runs, so the clothing total and all four type
		// labels are zeroed directly.
		if (NumOfClo == 0)
		{
			Clo_Text.text = string.Format("{0}", 0);
			NumofType[0].text = string.Format("{0}", 0);
			NumofType[1].text = string.Format("{0}", 0);
			NumofType[2].text = string.Format("{0}", 0);
			NumofType[3].text = string.Format("{0}", 0);
		}
	}

	/// <summary>
	/// Resets both sets of counters and the first-pass flags, selects cool and allows clothing
	/// items to be created. Because getCloNumFirst is already true after Start, GetClo counts
	/// through CheckNumofTypeHairClo into the regular counters and labels.
	/// </summary>
	public void RealCloBtn()
	{
		CheckFirstOnce_Hair_b = false;
		CheckFirstOnce_Clo_b = false;
		NumofType_cool = 0;
		NumofType_cute = 0;
		NumofType_pretty = 0;
		NumofType_sexy = 0;
		NumofType_c_cool = 0;
		NumofType_c_cute = 0;
		NumofType_c_pretty = 0;
		NumofType_c_sexy = 0;
		ConceptBtnObj[0].SetActive(value: true);
		ConceptBtnObj[1].SetActive(value: false);
		if (UnityEngine.GameObject.Find("PRODUCING(Clone)"))
		{
			panel_img.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_89");
		}
		else
		{
			panel_img.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_95");
		}
		FirstType = "co";
		DontInstantCloFrist = true;
		TypeBtn[0].sprite = TypeBtnSp[0];
		TypeBtn[1].sprite = TypeBtnSp[1];
		TypeBtn[2].sprite = TypeBtnSp[1];
		TypeBtn[3].sprite = TypeBtnSp[1];
		GetClo();
		// The stored cool clothing flag is cleared before the badge refresh, matching the cool
		// filter that was just shown.
		if (cloGender == "m")
		{
			PlayerPrefs.SetInt("NewClo_Cool_m", 0);
		}
		if (cloGender == "f")
		{
			PlayerPrefs.SetInt("NewClo_Cool_f", 0);
		}
		SetCloBtnNewNotice();
		SetNewNotices_Clo();
		// The title sprites are swapped only when the clothing button currently shows the idle
		// sprite.
		if (TitleBtn[1].sprite == TitleBtn_img[0])
		{
			TitleBtn[0].sprite = TitleBtn_img[0];
			TitleBtn[1].sprite = TitleBtn_img[1];
			TitleBtn[2].sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_61_blue_short");
		}
	}

	/// <summary>
	/// Clothing counterpart of GetHair. Old items are destroyed, matching items are placed, and
	/// Info is shown only when nothing was placed.
	/// </summary>
	public void GetClo()
	{
		InstantNum = 0;
		foreach (UnityEngine.Transform item in Parent.transform)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
		ArrayNum = 0;
		CheckGender_Clo();
		if (InstantNum == 0)
		{
			Info.gameObject.SetActive(value: true);
			Info_cash.gameObject.SetActive(value: false);
		}
		else
		{
			Info.gameObject.SetActive(value: false);
			Info_cash.gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Reloads the clothing catalog and walks the owned numbers with the same range check as
	/// CheckGender_Hair. It then marks both the first pass and the per-switch counting as done.
	/// </summary>
	public void CheckGender_Clo()
	{
		_xmlcont.Load_clo_Xml();
		for (ArrayNum = 0; ArrayNum < _MyClo.Length; ArrayNum++)
		{
			Clo_Numbers = 0;
			while (Clo_Numbers < xmlcont.NumOfClo.Count)
			{
				if (_MyClo[ArrayNum] == Clo_Numbers)
				{
					CheckClo();
					if (!CheckFirstOnce_Clo_b)
					{
						// The first pass after Start counts through GetCLONUMFirst, and every
						// later counting pass uses the shared counters.
						if (getCloNumFirst)
						{
							CheckNumofTypeHairClo();
						}
						if (!getCloNumFirst)
						{
							GetCLONUMFirst();
						}
					}
					break;
				}
				Clo_Numbers++;
			}
		}
		getCloNumFirst = true;
		CheckFirstOnce_Clo_b = true;
	}

	/// <summary>
	/// Three conditions must hold to create an item: matching gender, creation allowed by
	/// DontInstantCloFrist, and a type piece equal to FirstType. The gender is set even when
	/// nothing is created.
	/// </summary>
	public void CheckClo()
	{
		clo_ID = PlayerPrefs.GetString("Clo_N_" + _MyClo[ArrayNum] + "_CloID");
		ID_split = clo_ID.Split(sp);
		if (ID_split[0] == "fc")
		{
			CheckNowClo = "f";
		}
		if (ID_split[0] == "mc")
		{
			CheckNowClo = "m";
		}
		if (GroupGender == CheckNowClo && DontInstantCloFrist && FirstType == ID_split[1])
		{
			InstantClo();
			InstantNum++;
		}
	}

	/// <summary>
	/// Opens the special tab outside tutorial step 0. It shows the text for an empty special grid,
	/// swaps the concept buttons and sets HairPart false. Special_HairBtn then selects the special
	/// hair sub-tab and builds its grid, and both title buttons get the idle sprite.
	/// </summary>
	public void SpecialBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N != 0)
		{
			SpecialPart = true;
			Info_cash.text = string.Format("{0}", text_controll.data[1214][setting_controll.lang_int]);
			Info_cash.gameObject.SetActive(value: true);
			Info.gameObject.SetActive(value: false);
			ConceptBtnObj[0].SetActive(value: false);
			ConceptBtnObj[1].SetActive(value: true);
			HairPart = false;
			SHairPart = true;
			DontInstantCloFrist = false;
			if (UnityEngine.GameObject.Find("PRODUCING(Clone)"))
			{
				panel_img.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_89_1");
			}
			else
			{
				panel_img.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_95_1");
			}
			SetSpBtnNewNotice();
			SetNewNoticesSp_Hair_Clo();
			Special_HairBtn();
			TitleBtn[0].sprite = TitleBtn_img[0];
			TitleBtn[1].sprite = TitleBtn_img[0];
			TitleBtn[2].sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>("_60_blue_short_");
		}
	}

	/// <summary>
	/// Special hair rebuild. An empty result shows Info_cash, which SpecialBtn filled, instead of
	/// Info.
	/// </summary>
	public void GetSpHair()
	{
		InstantNum = 0;
		foreach (UnityEngine.Transform item in Parent.transform)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
		ArrayNum = 0;
		CheckGender_SpHair();
		if (InstantNum == 0)
		{
			Info.gameObject.SetActive(value: false);
			Info_cash.gameObject.SetActive(value: true);
		}
		else
		{
			Info.gameObject.SetActive(value: false);
			Info_cash.gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Special items are not filtered by gender or type: every owned special hair number inside the
	/// catalog range is placed.
	/// </summary>
	public void CheckGender_SpHair()
	{
		_xmlcont.Load_Sphair_Xml();
		for (ArrayNum = 0; ArrayNum < NumOfSHair; ArrayNum++)
		{
			SHair_Numbers = 0;
			while (SHair_Numbers < xmlcont.NumOfSpHair.Count)
			{
				if (_MySpHair[ArrayNum] == SHair_Numbers)
				{
					CheckSpHair();
					break;
				}
				SHair_Numbers++;
			}
		}
	}

	/// <summary>
	/// The ID is read from SHair_N_&lt;number&gt;_HairID, but placement uses only the owned number
	/// at ArrayNum.
	/// </summary>
	public void CheckSpHair()
	{
		Shair_ID = PlayerPrefs.GetString("SHair_N_" + _MySpHair[ArrayNum] + "_HairID");
		InstanSpHair();
		InstantNum++;
	}

	/// <summary>
	/// The item is named "SpHair/&lt;index&gt;/&lt;number&gt;", with the same zero-based index as
	/// regular items.
	/// </summary>
	public void InstanSpHair()
	{
		Myobj_r = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/INVENTORY/SpMyHair");
		Myobj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefab/INVENTORY/SpMyHair"));
		Myobj.name = "SpHair/" + InstantNum + "/" + _MySpHair[ArrayNum];
		SetSpPosition();
	}

	public void GetSpClo()
	{
		InstantNum = 0;
		foreach (UnityEngine.Transform item in Parent.transform)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
		ArrayNum = 0;
		CheckGender_SpClo();
		if (InstantNum == 0)
		{
			Info.gameObject.SetActive(value: false);
			Info_cash.gameObject.SetActive(value: true);
		}
		else
		{
			Info.gameObject.SetActive(value: false);
			Info_cash.gameObject.SetActive(value: false);
		}
	}

	public void CheckGender_SpClo()
	{
		_xmlcont.Load_Spclo_Xml();
		for (ArrayNum = 0; ArrayNum < NumOfSClo; ArrayNum++)
		{
			SClo_Numbers = 0;
			while (SClo_Numbers < xmlcont.NumOfSpClo.Count)
			{
				if (_MySpClo[ArrayNum] == SClo_Numbers)
				{
					CheckSpClo();
					break;
				}
				SClo_Numbers++;
			}
		}
	}

	public void CheckSpClo()
	{
		SClo_ID = PlayerPrefs.GetString("SClo_N_" + _MySpClo[ArrayNum] + "_CloID");
		InstanSpClo();
		InstantNum++;
	}

	public void InstanSpClo()
	{
		Myobj_r = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/INVENTORY/SpMyClo");
		Myobj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefab/INVENTORY/SpMyClo"));
		Myobj.name = "SpClo/" + InstantNum + "/" + _MySpClo[ArrayNum];
		SetSpPosition();
	}

	/// <summary>
	/// Places a special item on the same four-column grid as SetPosition for indexes 0 to 31. For
	/// example, index 9 uses Line_3 and lands at x -190, y -1044.
	/// </summary>
	public void SetSpPosition()
	{
		Myobj.transform.SetParent(Parent.transform);
		Myobj.transform.localScale = Myobj_r.transform.localScale;
		scroll_list.GetComponent<UnityEngine.RectTransform>().sizeDelta = new Vector2(1588.5f, 413f + InstantNum / 4f * 420f);
		Position_x = -563f;
		Position_y = -200f;
		if (InstantNum < 4)
		{
			Line_1();
		}
		if (InstantNum >= 4 && InstantNum < 8)
		{
			Line_2();
		}
		if (InstantNum >= 8 && InstantNum < 12)
		{
			Line_3();
		}
		if (InstantNum >= 12 && InstantNum < 16)
		{
			Line_4();
		}
		if (InstantNum >= 16 && InstantNum < 20)
		{
			Line_5();
		}
		if (InstantNum >= 20 && InstantNum < 24)
		{
			Line_6();
		}
		if (InstantNum >= 24 && InstantNum < 28)
		{
			Line_7();
		}
		if (InstantNum >= 28 && InstantNum < 32)
		{
			Line_8();
		}
		if (InstantNum >= 32)
		{
			SetPosition();   // the ninth row and on, as the item grid lays them out
		}
	}

	/// <summary>
	/// Hides all four type badges, then shows each one whose hair flag for the group gender is 1.
	/// In the tutorial, each flagged type moves the arrow in turn, so the last flagged type in the
	/// order cool, cute, pretty, sexy decides where the arrow ends up.
	/// </summary>
	public void SetNewNotices_Hair()
	{
		if (Tutorial_controll.Tutorial_N == 0 && FirstType == "co" && TUTORIAL.Tuto_Step_N == 56)
		{
			TUTORIAL.TutorialArrow.SetActive(value: true);
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558f, -595f, 0f);
		}
		Cool_New.SetActive(value: false);
		Cute_New.SetActive(value: false);
		Pretty_New.SetActive(value: false);
		Sexy_New.SetActive(value: false);
		if (HairGender == "m")
		{
			if (Tutorial_controll.Tutorial_N == 0 && !TutorialHair && TUTORIAL.Tuto_Step_N == 56)
			{
				TUTORIAL.TutorialArrow.SetActive(value: true);
				if (FancyShop.NewHair_Cool_m == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558f, -595f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[0];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewHair_Cute_m == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-163f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewHair_Pretty_m == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(163f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewHair_Sexy_m == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(492f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
			}
			if (FancyShop.NewHair_Cool_m == 1)
			{
				Cool_New.SetActive(value: true);
			}
			if (FancyShop.NewHair_Cute_m == 1)
			{
				Cute_New.SetActive(value: true);
			}
			if (FancyShop.NewHair_Pretty_m == 1)
			{
				Pretty_New.SetActive(value: true);
			}
			if (FancyShop.NewHair_Sexy_m == 1)
			{
				Sexy_New.SetActive(value: true);
			}
		}
		if (HairGender == "f")
		{
			if (Tutorial_controll.Tutorial_N == 0 && !TutorialHair && TUTORIAL.Tuto_Step_N == 56)
			{
				TUTORIAL.TutorialArrow.SetActive(value: true);
				if (FancyShop.NewHair_Cool_f == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558f, -595f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[0];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewHair_Cute_f == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-163f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewHair_Pretty_f == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(163f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewHair_Sexy_f == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(492f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
			}
			if (FancyShop.NewHair_Cool_f == 1)
			{
				Cool_New.SetActive(value: true);
			}
			if (FancyShop.NewHair_Cute_f == 1)
			{
				Cute_New.SetActive(value: true);
			}
			if (FancyShop.NewHair_Pretty_f == 1)
			{
				Pretty_New.SetActive(value: true);
			}
			if (FancyShop.NewHair_Sexy_f == 1)
			{
				Sexy_New.SetActive(value: true);
			}
		}
	}

	/// <summary>
	/// Clothing counterpart of SetNewNotices_Hair. It branches on HairGender, which Start reads
	/// from the same key as cloGender, so both hold the same value.
	/// </summary>
	public void SetNewNotices_Clo()
	{
		Cool_New.SetActive(value: false);
		Cute_New.SetActive(value: false);
		Pretty_New.SetActive(value: false);
		Sexy_New.SetActive(value: false);
		if (HairGender == "m")
		{
			if (Tutorial_controll.Tutorial_N == 0 && !TutorialClo && TUTORIAL.Tuto_Step_N == 56)
			{
				TUTORIAL.TutorialArrow.SetActive(value: true);
				if (FancyShop.NewClo_Cool_m == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-492f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[0];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewClo_Cute_m == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-163f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewClo_Pretty_m == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(163f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewClo_Sexy_m == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(492f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
			}
			if (FancyShop.NewClo_Cool_m == 1)
			{
				Cool_New.SetActive(value: true);
			}
			if (FancyShop.NewClo_Cute_m == 1)
			{
				Cute_New.SetActive(value: true);
			}
			if (FancyShop.NewClo_Pretty_m == 1)
			{
				Pretty_New.SetActive(value: true);
			}
			if (FancyShop.NewClo_Sexy_m == 1)
			{
				Sexy_New.SetActive(value: true);
			}
		}
		if (HairGender == "f")
		{
			if (Tutorial_controll.Tutorial_N == 0 && !TutorialClo && TUTORIAL.Tuto_Step_N == 56)
			{
				TUTORIAL.TutorialArrow.SetActive(value: true);
				if (FancyShop.NewClo_Cool_f == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-492f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[0];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewClo_Cute_f == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-163f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewClo_Pretty_f == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(163f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
				if (FancyShop.NewClo_Sexy_f == 1)
				{
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(492f, -361f, 0f);
					TypeBtn[0].sprite = TypeBtnSp[1];
					TypeBtn[1].sprite = TypeBtnSp[1];
					TypeBtn[2].sprite = TypeBtnSp[1];
					TypeBtn[3].sprite = TypeBtnSp[1];
				}
			}
			if (FancyShop.NewClo_Cool_f == 1)
			{
				Cool_New.SetActive(value: true);
			}
			if (FancyShop.NewClo_Cute_f == 1)
			{
				Cute_New.SetActive(value: true);
			}
			if (FancyShop.NewClo_Pretty_f == 1)
			{
				Pretty_New.SetActive(value: true);
			}
			if (FancyShop.NewClo_Sexy_f == 1)
			{
				Sexy_New.SetActive(value: true);
			}
		}
	}

	/// <summary>
	/// Both special sub-tab badges are hidden first, then each is shown when its stored flag is 1.
	/// </summary>
	public void SetNewNoticesSp_Hair_Clo()
	{
		Sp_NewHair.SetActive(value: false);
		Sp_NewClo.SetActive(value: false);
		Sangin_Item_Box.NewSHair = PlayerPrefs.GetInt("NewSpHair");
		if (Sangin_Item_Box.NewSHair == 1)
		{
			Sp_NewHair.SetActive(value: true);
		}
		Sangin_Item_Box.NewSClo = PlayerPrefs.GetInt("NewSpClo");
		if (Sangin_Item_Box.NewSClo == 1)
		{
			Sp_NewClo.SetActive(value: true);
		}
	}

	/// <summary>
	/// Reloads the flags for the active tab and gender. For each flagged type it disables every
	/// type button and re-enables that one, so when several flags are set the last in the order
	/// cool, cute, pretty, sexy stays usable. With no flag set, interactability is left unchanged.
	/// </summary>
	public void TutoTypeBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (HairPart)
		{
			if (HairGender == "m")
			{
				FancyShop.NewHair_Cool_m = PlayerPrefs.GetInt("NewHair_Cool_m");
				FancyShop.NewHair_Cute_m = PlayerPrefs.GetInt("NewHair_Cute_m");
				FancyShop.NewHair_Pretty_m = PlayerPrefs.GetInt("NewHair_Pretty_m");
				FancyShop.NewHair_Sexy_m = PlayerPrefs.GetInt("NewHair_Sexy_m");
			}
			if (HairGender == "f")
			{
				FancyShop.NewHair_Cool_f = PlayerPrefs.GetInt("NewHair_Cool_f");
				FancyShop.NewHair_Cute_f = PlayerPrefs.GetInt("NewHair_Cute_f");
				FancyShop.NewHair_Pretty_f = PlayerPrefs.GetInt("NewHair_Pretty_f");
				FancyShop.NewHair_Sexy_f = PlayerPrefs.GetInt("NewHair_Sexy_f");
			}
		}
		if (!HairPart)
		{
			if (cloGender == "m")
			{
				FancyShop.NewClo_Cool_m = PlayerPrefs.GetInt("NewClo_Cool_m");
				FancyShop.NewClo_Cute_m = PlayerPrefs.GetInt("NewClo_Cute_m");
				FancyShop.NewClo_Pretty_m = PlayerPrefs.GetInt("NewClo_Pretty_m");
				FancyShop.NewClo_Sexy_m = PlayerPrefs.GetInt("NewClo_Sexy_m");
			}
			if (cloGender == "f")
			{
				FancyShop.NewClo_Cool_f = PlayerPrefs.GetInt("NewClo_Cool_f");
				FancyShop.NewClo_Cute_f = PlayerPrefs.GetInt("NewClo_Cute_f");
				FancyShop.NewClo_Pretty_f = PlayerPrefs.GetInt("NewClo_Pretty_f");
				FancyShop.NewClo_Sexy_f = PlayerPrefs.GetInt("NewClo_Sexy_f");
			}
		}
		if (HairGender == "m")
		{
			if (HairPart)
			{
				if (FancyShop.NewHair_Cool_m == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[0].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewHair_Cute_m == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[1].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewHair_Pretty_m == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[2].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewHair_Sexy_m == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[3].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
			}
			if (!HairPart)
			{
				if (FancyShop.NewClo_Cool_m == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[0].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewClo_Cute_m == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[1].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewClo_Pretty_m == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[2].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewClo_Sexy_m == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[3].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
			}
		}
		if (HairGender == "f")
		{
			if (HairPart)
			{
				if (FancyShop.NewHair_Cool_f == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[0].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewHair_Cute_f == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[1].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewHair_Pretty_f == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[2].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewHair_Sexy_f == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[3].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
			}
			if (!HairPart)
			{
				if (FancyShop.NewClo_Cool_f == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[0].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewClo_Cute_f == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[1].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewClo_Pretty_f == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[2].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
				if (FancyShop.NewClo_Sexy_f == 1)
				{
					for (int i = 0; i < TypeBtn.Length; i++)
					{
						TypeBtn[i].GetComponent<UnityEngine.UI.Button>().interactable = false;
					}
					TypeBtn[3].GetComponent<UnityEngine.UI.Button>().interactable = true;
				}
			}
		}
	}

	/// <summary>
	/// Selects the cool filter and rebuilds the active regular grid. No flag is written here
	/// because SetHairBtnNewNotice and RealCloBtn already zero the stored cool flags.
	/// </summary>
	public void CoolBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		FirstType = "co";
		if (HairPart)
		{
			GetHair();
		}
		else
		{
			GetClo();
		}
		TypeBtn[0].sprite = TypeBtnSp[0];
		TypeBtn[1].sprite = TypeBtnSp[1];
		TypeBtn[2].sprite = TypeBtnSp[1];
		TypeBtn[3].sprite = TypeBtnSp[1];
		Cool_New.SetActive(value: false);
	}

	/// <summary>
	/// Selects the cute filter, rebuilds, and then clears the stored cute flag for the active tab
	/// and group gender. The button badge refresh that follows can in turn clear the inventory
	/// notice through SetInvenNotice.
	/// </summary>
	public void CuteBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		FirstType = "ct";
		if (HairPart)
		{
			GetHair();
		}
		else
		{
			GetClo();
		}
		TypeBtn[0].sprite = TypeBtnSp[1];
		TypeBtn[1].sprite = TypeBtnSp[0];
		TypeBtn[2].sprite = TypeBtnSp[1];
		TypeBtn[3].sprite = TypeBtnSp[1];
		Cute_New.SetActive(value: false);
		if (HairGender == "m")
		{
			if (HairPart)
			{
				PlayerPrefs.SetInt("NewHair_Cute_m", 0);
				SetHairBtnNewNotice();
			}
			if (!HairPart)
			{
				PlayerPrefs.SetInt("NewClo_Cute_m", 0);
				SetCloBtnNewNotice();
			}
		}
		if (HairGender == "f")
		{
			if (HairPart)
			{
				PlayerPrefs.SetInt("NewHair_Cute_f", 0);
				SetHairBtnNewNotice();
			}
			if (!HairPart)
			{
				PlayerPrefs.SetInt("NewClo_Cute_f", 0);
				SetCloBtnNewNotice();
			}
		}
	}

	/// <summary>
	/// Same pattern as CuteBtn for the pretty type.
	/// </summary>
	public void PrettyBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		FirstType = "p";
		if (HairPart)
		{
			GetHair();
		}
		else
		{
			GetClo();
		}
		TypeBtn[0].sprite = TypeBtnSp[1];
		TypeBtn[1].sprite = TypeBtnSp[1];
		TypeBtn[2].sprite = TypeBtnSp[0];
		TypeBtn[3].sprite = TypeBtnSp[1];
		Pretty_New.SetActive(value: false);
		if (HairGender == "m")
		{
			if (HairPart)
			{
				PlayerPrefs.SetInt("NewHair_Pretty_m", 0);
				SetHairBtnNewNotice();
			}
			if (!HairPart)
			{
				PlayerPrefs.SetInt("NewClo_Pretty_m", 0);
				SetCloBtnNewNotice();
			}
		}
		if (HairGender == "f")
		{
			if (HairPart)
			{
				PlayerPrefs.SetInt("NewHair_Pretty_f", 0);
				SetHairBtnNewNotice();
			}
			if (!HairPart)
			{
				PlayerPrefs.SetInt("NewClo_Pretty_f", 0);
				SetCloBtnNewNotice();
			}
		}
	}

	/// <summary>
	/// Same pattern as CuteBtn for the sexy type.
	/// </summary>
	public void SexyBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		FirstType = "s";
		if (HairPart)
		{
			GetHair();
		}
		else
		{
			GetClo();
		}
		TypeBtn[0].sprite = TypeBtnSp[1];
		TypeBtn[1].sprite = TypeBtnSp[1];
		TypeBtn[2].sprite = TypeBtnSp[1];
		TypeBtn[3].sprite = TypeBtnSp[0];
		Sexy_New.SetActive(value: false);
		if (HairGender == "m")
		{
			if (HairPart)
			{
				PlayerPrefs.SetInt("NewHair_Sexy_m", 0);
				SetHairBtnNewNotice();
			}
			if (!HairPart)
			{
				PlayerPrefs.SetInt("NewClo_Sexy_m", 0);
				SetCloBtnNewNotice();
			}
		}
		if (HairGender == "f")
		{
			if (HairPart)
			{
				PlayerPrefs.SetInt("NewHair_Sexy_f", 0);
				SetHairBtnNewNotice();
			}
			if (!HairPart)
			{
				PlayerPrefs.SetInt("NewClo_Sexy_f", 0);
				SetCloBtnNewNotice();
			}
		}
	}

	/// <summary>
	/// Clears the stored special hair flag before refreshing the badge, so the special badge then
	/// depends only on the special clothing flag.
	/// </summary>
	public void Special_HairBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		SHairPart = true;
		PlayerPrefs.SetInt("NewSpHair", 0);
		SetSpBtnNewNotice();
		GetSpHair();
		SpBtns[0].sprite = SpBtnSprites[0];
		SpBtns[1].sprite = SpBtnSprites[1];
		Sp_NewHair.SetActive(value: false);
	}

	/// <summary>
	/// Builds the special clothing grid first, then clears its stored flag and refreshes the
	/// special badge.
	/// </summary>
	public void Special_Clo_Btn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		SHairPart = false;
		GetSpClo();
		PlayerPrefs.SetInt("NewSpClo", 0);
		SetSpBtnNewNotice();
		SpBtns[0].sprite = SpBtnSprites[1];
		SpBtns[1].sprite = SpBtnSprites[0];
		Sp_NewClo.SetActive(value: false);
	}

	/// <summary>
	/// Names the item "MyHair/&lt;index&gt;/&lt;number&gt;". It uses the zero-based InstantNum and
	/// the owned number at ArrayNum, then places it in the grid.
	/// </summary>
	public void InstantHair()
	{
		Myobj_r = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/INVENTORY/MyHair");
		Myobj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefab/INVENTORY/MyHair"));
		Myobj.name = "MyHair/" + InstantNum + "/" + _MyHair[ArrayNum];
		SetPosition();
		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 56 && !TutorialHair)
		{
			TUTORIAL.TutorialArrow.SetActive(value: true);
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558f, -595f, 0f);
		}
	}

	/// <summary>
	/// Clothing counterpart of InstantHair, named "MyClo/&lt;index&gt;/&lt;number&gt;".
	/// </summary>
	public void InstantClo()
	{
		Myobj_r = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/INVENTORY/MyClo");
		Myobj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Prefab/INVENTORY/MyClo"));
		Myobj.name = "MyClo/" + InstantNum + "/" + _MyClo[ArrayNum];
		SetPosition();
		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 56 && !TutorialClo)
		{
			TUTORIAL.TutorialArrow.SetActive(value: true);
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-558f, -595f, 0f);
		}
	}

	/// <summary>
	/// Grid of four columns 373 units apart from x -563 and rows 422 apart from y -200. The height
	/// is 413 + index / 4 * 420 in float math, so index 5 gives 938, and that item lands in row 2
	/// at x -190, y -622. Line_16 has no upper bound, so indexes from 60 upward all stay in that
	/// row with x growing 373 per item.
	/// </summary>
	public void SetPosition()
	{
		Myobj.transform.SetParent(Parent.transform);
		Myobj.transform.localScale = Myobj_r.transform.localScale;
		scroll_list.GetComponent<UnityEngine.RectTransform>().sizeDelta = new Vector2(1588.5f, 413f + InstantNum / 4f * 420f);
		Position_x = -563f;
		Position_y = -200f;
		if (InstantNum < 4)
		{
			Line_1();
		}
		if (InstantNum >= 4 && InstantNum < 8)
		{
			Line_2();
		}
		if (InstantNum >= 8 && InstantNum < 12)
		{
			Line_3();
		}
		if (InstantNum >= 12 && InstantNum < 16)
		{
			Line_4();
		}
		if (InstantNum >= 16 && InstantNum < 20)
		{
			Line_5();
		}
		if (InstantNum >= 20 && InstantNum < 24)
		{
			Line_6();
		}
		if (InstantNum >= 24 && InstantNum < 28)
		{
			Line_7();
		}
		if (InstantNum >= 28 && InstantNum < 32)
		{
			Line_8();
		}
		if (InstantNum >= 32 && InstantNum < 36)
		{
			Line_9();
		}
		if (InstantNum >= 36 && InstantNum < 40)
		{
			Line_10();
		}
		if (InstantNum >= 40 && InstantNum < 44)
		{
			Line_11();
		}
		if (InstantNum >= 44 && InstantNum < 48)
		{
			Line_12();
		}
		if (InstantNum >= 48 && InstantNum < 52)
		{
			Line_13();
		}
		if (InstantNum >= 52 && InstantNum < 56)
		{
			Line_14();
		}
		if (InstantNum >= 56 && InstantNum < 60)
		{
			Line_15();
		}
		if (InstantNum >= 60)
		{
			Line_16();
		}
	}

	/// <summary>
	/// Row 1: x moves 373 per index from -563, and y stays at the row start.
	/// </summary>
	public void Line_1()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * InstantNum, Position_y, 0f);
	}

	/// <summary>
	/// Each Line_n subtracts 4 × (n - 1) from the index and 422 × (n - 1) from y; Line_2 covers
	/// indexes 4 to 7.
	/// </summary>
	public void Line_2()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 4), Position_y - 422f, 0f);
	}

	public void Line_3()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 8), Position_y - 844f, 0f);
	}

	public void Line_4()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 12), Position_y - 1266f, 0f);
	}

	public void Line_5()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 16), Position_y - 1688f, 0f);
	}

	public void Line_6()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 20), Position_y - 2110f, 0f);
	}

	public void Line_7()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 24), Position_y - 2532f, 0f);
	}

	public void Line_8()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 28), Position_y - 2954f, 0f);
	}

	public void Line_9()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 32), Position_y - 3376f, 0f);
	}

	public void Line_10()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 36), Position_y - 3798f, 0f);
	}

	public void Line_11()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 40), Position_y - 4220f, 0f);
	}

	public void Line_12()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 44), Position_y - 4642f, 0f);
	}

	public void Line_13()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 48), Position_y - 5064f, 0f);
	}

	public void Line_14()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 52), Position_y - 5486f, 0f);
	}

	public void Line_15()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 56), Position_y - 5908f, 0f);
	}

	public void Line_16()
	{
		Myobj.transform.localPosition = new Vector3(Position_x + 373f * (InstantNum - 60), Position_y - 6330f, 0f);
	}

	/// <summary>
	/// Outside tutorial step 0, resets every member card's checkbox through BasicCheckBox and
	/// Start_2 and hides the member panel. It then sets Main_controll.GameOBJ_name to
	/// PRODUCING_Undo in producing mode or to INVENTORY(Clone) otherwise.
	/// </summary>
	public void SelectIdolPanelFalse()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N != 0)
		{
			foreach (UnityEngine.Transform item in SelectParent.transform)
			{
				item.GetComponent<Inventory_member>().BasicCheckBox();
				item.GetComponent<Inventory_member>().Start_2();
			}
			Inven_SelectIdol_Panel.SetActive(value: false);
			if (base.gameObject.name == "proINVENTORY")
			{
				Main_controll.GameOBJ_name = "PRODUCING_Undo";
			}
			else
			{
				Main_controll.GameOBJ_name = "INVENTORY(Clone)";
			}
		}
	}

	/// <summary>
	/// Tutorial version of closing the member panel, with no tutorial guard. It marks the hair or
	/// clothing step done from HairPart and advances the tutorial once both are done. The arrow
	/// then moves to x 0 when only hair is done and to x -616 in the other cases.
	/// </summary>
	public void Tutorial_SelectIdolPanelFalse()
	{
		foreach (UnityEngine.Transform item in SelectParent.transform)
		{
			item.GetComponent<Inventory_member>().BasicCheckBox();
			item.GetComponent<Inventory_member>().Start_2();
		}
		Inven_SelectIdol_Panel.SetActive(value: false);
		if (base.gameObject.name == "proINVENTORY")
		{
			Main_controll.GameOBJ_name = "PRODUCING_Undo";
		}
		else
		{
			Main_controll.GameOBJ_name = "INVENTORY(Clone)";
		}
		if (HairPart)
		{
			TutorialHair = true;
		}
		if (!HairPart)
		{
			TutorialClo = true;
		}
		if (TutorialHair && TutorialClo)
		{
			UnityEngine.GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
		}
		TUTORIAL.TutorialArrow.SetActive(value: true);
		if (!TutorialHair && TutorialClo)
		{
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-616f, -175f, 0f);
		}
		if (TutorialHair && !TutorialClo)
		{
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(0f, -175f, 0f);
		}
		if (!TutorialHair && !TutorialClo)
		{
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(-616f, -175f, 0f);
		}
	}

	/// <summary>
	/// Confirms the member panel. With a checked card it equips the selected item on that member;
	/// without one it takes the item off its wearer. Either way it clears the selection fields and
	/// refreshes the member images, producing scores, home thumbnails and item check marks.
	/// </summary>
	public void OKBtn()
	{
		UnityEngine.GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// The first checked card wins. MemberChecked is set false for each unchecked card before
		// it, and with no cards at all the flag keeps its value from the previous call.
		foreach (UnityEngine.Transform item in SelectParent.transform)
		{
			if (item.gameObject.GetComponent<Inventory_member>().Check.sprite == item.gameObject.GetComponent<Inventory_member>().Check_sp[1])
			{
				MemberChecked = true;
				NowCheckedIdol_Numbers = item.gameObject.name.Split(split_);
				break;
			}
			MemberChecked = false;
		}
		if (MemberChecked)
		{
			if (!SpecialPart)
			{
				if (HairPart)
				{
					// The selected item's number is compared with the one the member already
					// wears; if they are equal, the notice shows and Invoke hides it one second
					// later.
					string selectedHairNumber = MyHair.Hair_Numbers;
					string wornHairNumber = PlayerPrefs.GetString("IdolHair_Number" + NowCheckedIdol_Numbers[2]);
					if (selectedHairNumber == wornHairNumber)
					{
						SetTrueNotice_t();
						Invoke("SetFalseNotice_t", 1f);
					}
					else
					{
						// Order matters. FindSelectIdol removes the member's current non-basic
						// hair and records the receiving member. Plus adds the new hair. Minus
						// then strips it from a previous wearer if another member had it. Office
						// arrays are refreshed before the panel closes.
						FindSelectIdol();
						Save_Hair_Data_Plus();
						if (Inventory_member.AlreadyWearHair)
						{
							Save_Hair_Data_Minus();
						}
						_setIdolsinOffice.GetArray();
						SelectIdolPanelFalse();
						// At tutorial step 0, SelectIdolPanelFalse does nothing, so the tutorial
						// variant closes the panel and moves the tutorial on.
						if (Tutorial_controll.Tutorial_N == 0)
						{
							Tutorial_SelectIdolPanelFalse();
						}
					}
				}
				if (!HairPart)
				{
					string selectedCloNumber = MyClo.Clo_Numbers;
					string wornCloNumber = PlayerPrefs.GetString("IdolClo_Number" + NowCheckedIdol_Numbers[2]);
					if (selectedCloNumber == wornCloNumber)
					{
						SetTrueNotice_t();
						Invoke("SetFalseNotice_t", 1f);
					}
					else
					{
						FindSelectIdol();
						Save_Clo_Data_Plus();
						if (Inventory_member.AlreadyWearClo)
						{
							Save_Clo_Data_Minus();
						}
						_setIdolsinOffice.GetArray();
						SelectIdolPanelFalse();
						if (Tutorial_controll.Tutorial_N == 0)
						{
							Tutorial_SelectIdolPanelFalse();
						}
					}
				}
			}
			// Special items follow the same sequence through FindSelectSpIdol and the Sp save
			// methods, with no tutorial path.
			if (SpecialPart)
			{
				if (SHairPart)
				{
					string selectedSpHairNumber = SpMyHair.Hair_Numbers;
					string wornSpHairNumber = PlayerPrefs.GetString("IdolSpHair_Number" + NowCheckedIdol_Numbers[2]);
					if (selectedSpHairNumber == wornSpHairNumber)
					{
						SetTrueNotice_t();
						Invoke("SetFalseNotice_t", 1f);
					}
					else
					{
						FindSelectSpIdol();
						Save_SpHair_Data_Plus();
						if (Inventory_member.AlreadyWearHair)
						{
							Save_SpHair_Data_Minus();
						}
						_setIdolsinOffice.GetArray();
						SelectIdolPanelFalse();
					}
				}
				if (!SHairPart)
				{
					string selectedSpCloNumber = SpMyClo.Clo_Numbers;
					string wornSpCloNumber = PlayerPrefs.GetString("IdolSpClo_Number" + NowCheckedIdol_Numbers[2]);
					if (selectedSpCloNumber == wornSpCloNumber)
					{
						SetTrueNotice_t();
						Invoke("SetFalseNotice_t", 1f);
					}
					else
					{
						FindSelectSpIdol();
						Save_SpClo_Data_Plus();
						if (Inventory_member.AlreadyWearClo)
						{
							Save_SpClo_Data_Minus();
						}
						_setIdolsinOffice.GetArray();
						SelectIdolPanelFalse();
					}
				}
			}
		}
		else
		{
			// With no card checked, an item already worn is taken off its wearer and the worn flag
			// is reset. When nothing was worn, the notice is shown instead.
			if (Inventory_member.AlreadyWearHair)
			{
				if (!SpecialPart && HairPart)
				{
					Save_Hair_Data_Minus();
				}
				if (SpecialPart && SHairPart)
				{
					Save_SpHair_Data_Minus();
				}
				_setIdolsinOffice.GetArray();
				SelectIdolPanelFalse();
				Inventory_member.AlreadyWearHair = false;
			}
			if (Inventory_member.AlreadyWearClo)
			{
				if (!SpecialPart && !HairPart)
				{
					Save_Clo_Data_Minus();
				}
				if (SpecialPart && !SHairPart)
				{
					Save_SpClo_Data_Minus();
				}
				_setIdolsinOffice.GetArray();
				SelectIdolPanelFalse();
				Inventory_member.AlreadyWearClo = false;
			}
			if (!Inventory_member.AlreadyWearHair && !Inventory_member.AlreadyWearClo)
			{
				SetTrueNotice_t();
				Invoke("SetFalseNotice_t", 1f);
			}
		}
		// Selection fields are cleared so that the next selection starts from null.
		SelectedIdol_Hair_N_cancel = null;
		SelectedIdol_Hair_N = null;
		SelectedIdol_Clo_N_cancel = null;
		SelectedIdol_Clo_N = null;
		SelectedIdol_SpHair_N_cancel = null;
		SelectedIdol_SpHair_N = null;
		SelectedIdol_SpClo_N_cancel = null;
		SelectedIdol_SpClo_N = null;
		// Every member image under INVENTORY_Idol's parent is refreshed to show the new equipment.
		foreach (UnityEngine.Transform idol in GetComponent<INVENTORY_Idol>().Idol_parent.transform)
		{
			idol.GetComponent<inven_idol_controll>().setImg();
		}
		if (inven_idol_controll.Idol_Selected)
		{
			GetComponent<INVENTORY_Idol>().SetData();
		}
		if (base.gameObject.name == "proINVENTORY")
		{
			_Producing_controll.abilty_sco_Controll_concept();
		}
		if (UnityEngine.GameObject.Find("IDOLHOME(Clone)"))
		{
			UnityEngine.GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetRoomMateThumnails_1();
		}
		// Check marks on the grid items are recomputed after the save.
		ItemPrefabCheck();
	}

	/// <summary>
	/// Calls SetCheck on each grid item through the component of the active tab: MyHair, MyClo,
	/// SpMyHair or SpMyClo. The continue skips the special checks on regular tabs.
	/// </summary>
	public void ItemPrefabCheck()
	{
		foreach (UnityEngine.Transform item in Parent.transform)
		{
			if (!SpecialPart)
			{
				if (HairPart)
				{
					item.GetComponent<MyHair>().SetCheck();
				}
				if (!HairPart)
				{
					item.GetComponent<MyClo>().SetCheck();
				}
			}
			if (!SpecialPart)
			{
				continue;
			}
			if (SHairPart)
			{
				item.GetComponent<SpMyHair>().SetCheck();
			}
			if (!SHairPart)
			{
				item.GetComponent<SpMyClo>().SetCheck();
			}
		}
	}

	public void ItemTakeOff()
	{
	}

	/// <summary>
	/// Parses the pro_* strings as int and adds them to the producing totals: pro_cool "15" with
	/// COOL_Sco 200 gives 215. An empty or non-numeric string throws FormatException, and any
	/// totals before it have already changed.
	/// </summary>
	public void SetProduceDataPlus()
	{
		Producing_controll.COOL_Sco += int.Parse(pro_cool);
		Producing_controll.CUTE_Sco += int.Parse(pro_cute);
		Producing_controll.PRETTY_Sco += int.Parse(pro_pretty);
		Producing_controll.SEXY_Sco += int.Parse(pro_sexy);
	}

	/// <summary>
	/// Reverse of SetProduceDataPlus, subtracting the same four parsed values.
	/// </summary>
	public void SetProduceDataMinus()
	{
		Producing_controll.COOL_Sco -= int.Parse(pro_cool);
		Producing_controll.CUTE_Sco -= int.Parse(pro_cute);
		Producing_controll.PRETTY_Sco -= int.Parse(pro_pretty);
		Producing_controll.SEXY_Sco -= int.Parse(pro_sexy);
	}

	/// <summary>
	/// Shows text entry 806 for the current language; OKBtn schedules SetFalseNotice_t to hide it.
	/// </summary>
	public void SetTrueNotice_t()
	{
		Notice_t.gameObject.SetActive(value: true);
		Notice_t.text = string.Format("{0}", text_controll.data[806][setting_controll.lang_int]);
	}

	public void SetFalseNotice_t()
	{
		Notice_t.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// For each checked card, records the member number. If the member's hair differs from that
	/// member's basic hair, it subtracts the worn hair's stats, looked up through IdolHair_Number,
	/// and restores the basic hair. For example, member cool "120" minus worn hair cool "15" is
	/// stored as "105". Producing mode also lowers the totals.
	/// </summary>
	public void FindSelectIdol()
	{
		foreach (UnityEngine.Transform item in SelectParent.transform)
		{
			if (item.GetComponent<Inventory_member>().Check.sprite != item.GetComponent<Inventory_member>().Check_sp[1])
			{
				continue;
			}
			string[] parts = item.name.Split('/');
			if (HairPart)
			{
				SelectedIdol_Hair_N = parts[2];
				SelectedIdol_HairID = PlayerPrefs.GetString("IdolHair" + parts[2]);
				// The double negation continues when the current hair equals the basic hair, so a
				// member in basic hair loses no stats.
				if (!(SelectedIdol_HairID != MainPlayerprefs.BCD_Basic_Hair[int.Parse(parts[2])]))
				{
					continue;
				}
				string idolCool = PlayerPrefs.GetString("Char_N_" + parts[2] + "_cool");
				string idolCute = PlayerPrefs.GetString("Char_N_" + parts[2] + "_cute");
				string idolPretty = PlayerPrefs.GetString("Char_N_" + parts[2] + "_pretty");
				string idolSexy = PlayerPrefs.GetString("Char_N_" + parts[2] + "_sexy");
				string basicHair = MainPlayerprefs.BCD_Basic_Hair[int.Parse(parts[2])];
				string hairNumber = PlayerPrefs.GetString("IdolHair_Number" + parts[2]);
				string hairCool = PlayerPrefs.GetString("Hair_N_" + hairNumber + "_cool");
				string hairCute = PlayerPrefs.GetString("Hair_N_" + hairNumber + "_cute");
				string hairPretty = PlayerPrefs.GetString("Hair_N_" + hairNumber + "_pretty");
				string hairSexy = PlayerPrefs.GetString("Hair_N_" + hairNumber + "_sexy");
				PlayerPrefs.SetString("IdolHair" + parts[2], basicHair);
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_cool", (long.Parse(idolCool) - long.Parse(hairCool)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_cute", (long.Parse(idolCute) - long.Parse(hairCute)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_pretty", (long.Parse(idolPretty) - long.Parse(hairPretty)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_sexy", (long.Parse(idolSexy) - long.Parse(hairSexy)).ToString());
				if (!(base.gameObject.name == "proINVENTORY"))
				{
					continue;
				}
				pro_cool = hairCool;
				pro_cute = hairCute;
				pro_pretty = hairPretty;
				pro_sexy = hairSexy;
				SetProduceDataMinus();
			}
			else
			{
				SelectedIdol_Clo_N = parts[2];
				SelectedIdol_CloID = PlayerPrefs.GetString("IdolClo" + parts[2]);
				if (SelectedIdol_CloID == MainPlayerprefs.BCD_Basic_Clo[int.Parse(parts[2])])
				{
					continue;
				}
				string idolCool = PlayerPrefs.GetString("Char_N_" + parts[2] + "_cool");
				string idolCute = PlayerPrefs.GetString("Char_N_" + parts[2] + "_cute");
				string idolPretty = PlayerPrefs.GetString("Char_N_" + parts[2] + "_pretty");
				string idolSexy = PlayerPrefs.GetString("Char_N_" + parts[2] + "_sexy");
				string basicClo = MainPlayerprefs.BCD_Basic_Clo[int.Parse(parts[2])];
				string cloNumber = PlayerPrefs.GetString("IdolClo_Number" + parts[2]);
				string cloCool = PlayerPrefs.GetString("Clo_N_" + cloNumber + "_cool");
				string cloCute = PlayerPrefs.GetString("Clo_N_" + cloNumber + "_cute");
				string cloPretty = PlayerPrefs.GetString("Clo_N_" + cloNumber + "_pretty");
				string cloSexy = PlayerPrefs.GetString("Clo_N_" + cloNumber + "_sexy");
				PlayerPrefs.SetString("IdolClo" + parts[2], basicClo);
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_cool", (long.Parse(idolCool) - long.Parse(cloCool)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_cute", (long.Parse(idolCute) - long.Parse(cloCute)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_pretty", (long.Parse(idolPretty) - long.Parse(cloPretty)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_sexy", (long.Parse(idolSexy) - long.Parse(cloSexy)).ToString());
				if (!(base.gameObject.name == "proINVENTORY"))
				{
					continue;
				}
				pro_cool = cloCool;
				pro_cute = cloCute;
				pro_pretty = cloPretty;
				pro_sexy = cloSexy;
				SetProduceDataMinus();
			}
		}
	}

	/// <summary>
	/// Strips the selected item's stats, read from MyHair's statics, from the member who wore it.
	/// It clears that member's number and NewHair keys and restores the basic hair. Negative
	/// results are then clamped to "0" by MakeZeroCONCEPTpoint.
	/// </summary>
	public void Save_Hair_Data_Minus()
	{
		string idolCool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_cool");
		string idolCute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_cute");
		string idolPretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_pretty");
		string idolSexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_sexy");
		string basicHair = MainPlayerprefs.BCD_Basic_Hair[int.Parse(SelectedIdol_Hair_N_cancel)];
		PlayerPrefs.SetString("IdolHair_Number" + SelectedIdol_Hair_N_cancel, null);
		PlayerPrefs.SetString("NewHair" + SelectedIdol_Hair_N_cancel, null);
		PlayerPrefs.SetString("IdolHair" + SelectedIdol_Hair_N_cancel, basicHair);
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_cool", (long.Parse(idolCool) - long.Parse(MyHair.Hair_cool)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_cute", (long.Parse(idolCute) - long.Parse(MyHair.Hair_cute)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_pretty", (long.Parse(idolPretty) - long.Parse(MyHair.Hair_pretty)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N_cancel + "_sexy", (long.Parse(idolSexy) - long.Parse(MyHair.Hair_sexy)).ToString());
		if (base.gameObject.name == "proINVENTORY")
		{
			pro_cool = MyHair.Hair_cool;
			pro_cute = MyHair.Hair_cute;
			pro_pretty = MyHair.Hair_pretty;
			pro_sexy = MyHair.Hair_sexy;
			SetProduceDataMinus();
		}
		UnityEngine.Debug.Log("ChangeHAIr");
		MakeZeroCONCEPTpoint();
	}

	/// <summary>
	/// Writes the new hair's ID, number and NewHair value for the receiving member and adds its
	/// stats: a member cute of "40" plus hair cute "10" becomes "50". An empty stat string makes
	/// long.Parse throw before the later stats are written.
	/// </summary>
	public void Save_Hair_Data_Plus()
	{
		string idolCool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N + "_cool");
		string idolCute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N + "_cute");
		string idolPretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N + "_pretty");
		string idolSexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Hair_N + "_sexy");
		PlayerPrefs.SetString("IdolHair" + SelectedIdol_Hair_N, SelectedHair_ID);
		PlayerPrefs.SetString("IdolHair_Number" + SelectedIdol_Hair_N, MyHair.Hair_Numbers);
		PlayerPrefs.SetString("NewHair" + SelectedIdol_Hair_N, SelectedHair_ID);
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N + "_cool", (long.Parse(idolCool) + long.Parse(MyHair.Hair_cool)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N + "_cute", (long.Parse(idolCute) + long.Parse(MyHair.Hair_cute)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N + "_pretty", (long.Parse(idolPretty) + long.Parse(MyHair.Hair_pretty)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Hair_N + "_sexy", (long.Parse(idolSexy) + long.Parse(MyHair.Hair_sexy)).ToString());
		if (base.gameObject.name == "proINVENTORY")
		{
			pro_cool = MyHair.Hair_cool;
			pro_cute = MyHair.Hair_cute;
			pro_pretty = MyHair.Hair_pretty;
			pro_sexy = MyHair.Hair_sexy;
			SetProduceDataPlus();
		}
	}

	/// <summary>
	/// Clothing counterpart of Save_Hair_Data_Minus, using MyClo's statics and the basic clothing
	/// of the previous wearer.
	/// </summary>
	public void Save_Clo_Data_Minus()
	{
		string idolCool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_cool");
		string idolCute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_cute");
		string idolPretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_pretty");
		string idolSexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_sexy");
		string basicClo = MainPlayerprefs.BCD_Basic_Clo[int.Parse(SelectedIdol_Clo_N_cancel)];
		PlayerPrefs.SetString("IdolClo_Number" + SelectedIdol_Clo_N_cancel, null);
		PlayerPrefs.SetString("NewClo" + SelectedIdol_Clo_N_cancel, null);
		PlayerPrefs.SetString("IdolClo" + SelectedIdol_Clo_N_cancel, basicClo);
		PlayerPrefs.SetString("IdolClo" + SelectedIdol_Clo_N_cancel, basicClo);
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_cool", (long.Parse(idolCool) - long.Parse(MyClo.Clo_cool)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_cute", (long.Parse(idolCute) - long.Parse(MyClo.Clo_cute)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_pretty", (long.Parse(idolPretty) - long.Parse(MyClo.Clo_pretty)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N_cancel + "_sexy", (long.Parse(idolSexy) - long.Parse(MyClo.Clo_sexy)).ToString());
		if (base.gameObject.name == "proINVENTORY")
		{
			pro_cool = MyClo.Clo_cool;
			pro_cute = MyClo.Clo_cute;
			pro_pretty = MyClo.Clo_pretty;
			pro_sexy = MyClo.Clo_sexy;
			SetProduceDataMinus();
		}
		MakeZeroCONCEPTpoint();
	}

	/// <summary>
	/// Clothing counterpart of Save_Hair_Data_Plus.
	/// </summary>
	public void Save_Clo_Data_Plus()
	{
		string idolCool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N + "_cool");
		string idolCute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N + "_cute");
		string idolPretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N + "_pretty");
		string idolSexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_Clo_N + "_sexy");
		PlayerPrefs.SetString("IdolClo" + SelectedIdol_Clo_N, SelectedClo_ID);
		PlayerPrefs.SetString("IdolClo_Number" + SelectedIdol_Clo_N, MyClo.Clo_Numbers);
		PlayerPrefs.SetString("NewClo" + SelectedIdol_Clo_N, SelectedClo_ID);
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N + "_cool", (long.Parse(idolCool) + long.Parse(MyClo.Clo_cool)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N + "_cute", (long.Parse(idolCute) + long.Parse(MyClo.Clo_cute)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N + "_pretty", (long.Parse(idolPretty) + long.Parse(MyClo.Clo_pretty)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_Clo_N + "_sexy", (long.Parse(idolSexy) + long.Parse(MyClo.Clo_sexy)).ToString());
		if (base.gameObject.name == "proINVENTORY")
		{
			pro_cool = MyClo.Clo_cool;
			pro_cute = MyClo.Clo_cute;
			pro_pretty = MyClo.Clo_pretty;
			pro_sexy = MyClo.Clo_sexy;
			SetProduceDataPlus();
		}
	}

	/// <summary>
	/// Special counterpart of FindSelectIdol. A slot counts as occupied when its stored ID has any
	/// characters, and since special items have no basic fallback the slot is set to null instead.
	/// </summary>
	public void FindSelectSpIdol()
	{
		foreach (UnityEngine.Transform item in SelectParent.transform)
		{
			if (item.GetComponent<Inventory_member>().Check.sprite != item.GetComponent<Inventory_member>().Check_sp[1])
			{
				continue;
			}
			string[] parts = item.name.Split('/');
			if (SHairPart)
			{
				SelectedIdol_SpHair_N = parts[2];
				SelectedIdol_SpHairID = PlayerPrefs.GetString("IdolSpHair" + parts[2]);
				if (SelectedIdol_SpHairID.Length <= 0)
				{
					continue;
				}
				string idolCool = PlayerPrefs.GetString("Char_N_" + parts[2] + "_cool");
				string idolCute = PlayerPrefs.GetString("Char_N_" + parts[2] + "_cute");
				string idolPretty = PlayerPrefs.GetString("Char_N_" + parts[2] + "_pretty");
				string idolSexy = PlayerPrefs.GetString("Char_N_" + parts[2] + "_sexy");
				string hairNumber = PlayerPrefs.GetString("IdolSpHair_Number" + parts[2]);
				string hairCool = PlayerPrefs.GetString("SHair_N_" + hairNumber + "_cool");
				string hairCute = PlayerPrefs.GetString("SHair_N_" + hairNumber + "_cute");
				string hairPretty = PlayerPrefs.GetString("SHair_N_" + hairNumber + "_pretty");
				string hairSexy = PlayerPrefs.GetString("SHair_N_" + hairNumber + "_sexy");
				PlayerPrefs.SetString("IdolSpHair" + parts[2], null);
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_cool", (long.Parse(idolCool) - long.Parse(hairCool)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_cute", (long.Parse(idolCute) - long.Parse(hairCute)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_pretty", (long.Parse(idolPretty) - long.Parse(hairPretty)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_sexy", (long.Parse(idolSexy) - long.Parse(hairSexy)).ToString());
				if (!(base.gameObject.name == "proINVENTORY"))
				{
					continue;
				}
				pro_cool = hairCool;
				pro_cute = hairCute;
				pro_pretty = hairPretty;
				pro_sexy = hairSexy;
				SetProduceDataMinus();
			}
			else
			{
				SelectedIdol_SpClo_N = parts[2];
				SelectedIdol_SpCloID = PlayerPrefs.GetString("IdolSpClo" + parts[2]);
				if (SelectedIdol_SpCloID.Length <= 0)
				{
					continue;
				}
				string idolCool = PlayerPrefs.GetString("Char_N_" + parts[2] + "_cool");
				string idolCute = PlayerPrefs.GetString("Char_N_" + parts[2] + "_cute");
				string idolPretty = PlayerPrefs.GetString("Char_N_" + parts[2] + "_pretty");
				string idolSexy = PlayerPrefs.GetString("Char_N_" + parts[2] + "_sexy");
				string cloNumber = PlayerPrefs.GetString("IdolSpClo_Number" + parts[2]);
				string cloCool = PlayerPrefs.GetString("SClo_N_" + cloNumber + "_cool");
				string cloCute = PlayerPrefs.GetString("SClo_N_" + cloNumber + "_cute");
				string cloPretty = PlayerPrefs.GetString("SClo_N_" + cloNumber + "_pretty");
				string cloSexy = PlayerPrefs.GetString("SClo_N_" + cloNumber + "_sexy");
				PlayerPrefs.SetString("IdolSpClo" + parts[2], null);
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_cool", (long.Parse(idolCool) - long.Parse(cloCool)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_cute", (long.Parse(idolCute) - long.Parse(cloCute)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_pretty", (long.Parse(idolPretty) - long.Parse(cloPretty)).ToString());
				PlayerPrefs.SetString("Char_N_" + parts[2] + "_sexy", (long.Parse(idolSexy) - long.Parse(cloSexy)).ToString());
				if (!(base.gameObject.name == "proINVENTORY"))
				{
					continue;
				}
				pro_cool = cloCool;
				pro_cute = cloCute;
				pro_pretty = cloPretty;
				pro_sexy = cloSexy;
				SetProduceDataMinus();
			}
		}
	}

	/// <summary>
	/// Special hair counterpart of Save_Hair_Data_Plus, using SpMyHair's statics and the IdolSpHair
	/// keys.
	/// </summary>
	public void Save_SpHair_Data_Plus()
	{
		string idolCool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N + "_cool");
		string idolCute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N + "_cute");
		string idolPretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N + "_pretty");
		string idolSexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N + "_sexy");
		PlayerPrefs.SetString("IdolSpHair" + SelectedIdol_SpHair_N, SelectedSpHair_ID);
		PlayerPrefs.SetString("IdolSpHair_Number" + SelectedIdol_SpHair_N, SpMyHair.Hair_Numbers);
		PlayerPrefs.SetString("NewSpHair" + SelectedIdol_SpHair_N, SelectedSpHair_ID);
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N + "_cool", (long.Parse(idolCool) + long.Parse(SpMyHair.Hair_cool)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N + "_cute", (long.Parse(idolCute) + long.Parse(SpMyHair.Hair_cute)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N + "_pretty", (long.Parse(idolPretty) + long.Parse(SpMyHair.Hair_pretty)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N + "_sexy", (long.Parse(idolSexy) + long.Parse(SpMyHair.Hair_sexy)).ToString());
		if (base.gameObject.name == "proINVENTORY")
		{
			pro_cool = SpMyHair.Hair_cool;
			pro_cute = SpMyHair.Hair_cute;
			pro_pretty = SpMyHair.Hair_pretty;
			pro_sexy = SpMyHair.Hair_sexy;
			SetProduceDataPlus();
		}
	}

	/// <summary>
	/// Special hair counterpart of Save_Hair_Data_Minus. It clears the member's special hair keys
	/// instead of restoring a basic item, then clamps negative stats.
	/// </summary>
	public void Save_SpHair_Data_Minus()
	{
		string idolCool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_cool");
		string idolCute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_cute");
		string idolPretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_pretty");
		string idolSexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_sexy");
		PlayerPrefs.SetString("IdolSpHair_Number" + SelectedIdol_SpHair_N_cancel, null);
		PlayerPrefs.SetString("NewSpHair" + SelectedIdol_SpHair_N_cancel, null);
		PlayerPrefs.SetString("IdolSpHair" + SelectedIdol_SpHair_N_cancel, null);
		string savedHairId = PlayerPrefs.GetString("IdolSpHair" + SelectedIdol_SpHair_N_cancel);
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_cool", (long.Parse(idolCool) - long.Parse(SpMyHair.Hair_cool)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_cute", (long.Parse(idolCute) - long.Parse(SpMyHair.Hair_cute)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_pretty", (long.Parse(idolPretty) - long.Parse(SpMyHair.Hair_pretty)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpHair_N_cancel + "_sexy", (long.Parse(idolSexy) - long.Parse(SpMyHair.Hair_sexy)).ToString());
		if (base.gameObject.name == "proINVENTORY")
		{
			pro_cool = SpMyHair.Hair_cool;
			pro_cute = SpMyHair.Hair_cute;
			pro_pretty = SpMyHair.Hair_pretty;
			pro_sexy = SpMyHair.Hair_sexy;
			SetProduceDataMinus();
		}
		MakeZeroCONCEPTpoint();
	}

	/// <summary>
	/// Special clothing counterpart of Save_Hair_Data_Minus.
	/// </summary>
	public void Save_SpClo_Data_Minus()
	{
		string idolCool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_cool");
		string idolCute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_cute");
		string idolPretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_pretty");
		string idolSexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_sexy");
		PlayerPrefs.SetString("IdolSpClo_Number" + SelectedIdol_SpClo_N_cancel, null);
		PlayerPrefs.SetString("NewSpClo" + SelectedIdol_SpClo_N_cancel, null);
		PlayerPrefs.SetString("IdolSpClo" + SelectedIdol_SpClo_N_cancel, null);
		string savedCloId = PlayerPrefs.GetString("IdolSpClo" + SelectedIdol_SpClo_N_cancel);
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_cool", (long.Parse(idolCool) - long.Parse(SpMyClo.Clo_cool)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_cute", (long.Parse(idolCute) - long.Parse(SpMyClo.Clo_cute)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_pretty", (long.Parse(idolPretty) - long.Parse(SpMyClo.Clo_pretty)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N_cancel + "_sexy", (long.Parse(idolSexy) - long.Parse(SpMyClo.Clo_sexy)).ToString());
		if (base.gameObject.name == "proINVENTORY")
		{
			pro_cool = SpMyClo.Clo_cool;
			pro_cute = SpMyClo.Clo_cute;
			pro_pretty = SpMyClo.Clo_pretty;
			pro_sexy = SpMyClo.Clo_sexy;
			SetProduceDataMinus();
		}
		MakeZeroCONCEPTpoint();
	}

	/// <summary>
	/// Special clothing counterpart of Save_Hair_Data_Plus.
	/// </summary>
	public void Save_SpClo_Data_Plus()
	{
		string idolCool = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N + "_cool");
		string idolCute = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N + "_cute");
		string idolPretty = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N + "_pretty");
		string idolSexy = PlayerPrefs.GetString("Char_N_" + SelectedIdol_SpClo_N + "_sexy");
		PlayerPrefs.SetString("IdolSpClo" + SelectedIdol_SpClo_N, SelectedSpClo_ID);
		PlayerPrefs.SetString("IdolSpClo_Number" + SelectedIdol_SpClo_N, SpMyClo.Clo_Numbers);
		PlayerPrefs.SetString("NewSpClo" + SelectedIdol_SpClo_N, SelectedSpClo_ID);
		string savedCloId = PlayerPrefs.GetString("IdolSpClo" + SelectedIdol_SpClo_N);
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N + "_cool", (long.Parse(idolCool) + long.Parse(SpMyClo.Clo_cool)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N + "_cute", (long.Parse(idolCute) + long.Parse(SpMyClo.Clo_cute)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N + "_pretty", (long.Parse(idolPretty) + long.Parse(SpMyClo.Clo_pretty)).ToString());
		PlayerPrefs.SetString("Char_N_" + SelectedIdol_SpClo_N + "_sexy", (long.Parse(idolSexy) + long.Parse(SpMyClo.Clo_sexy)).ToString());
		if (base.gameObject.name == "proINVENTORY")
		{
			pro_cool = SpMyClo.Clo_cool;
			pro_cute = SpMyClo.Clo_cute;
			pro_pretty = SpMyClo.Clo_pretty;
			pro_sexy = SpMyClo.Clo_sexy;
			SetProduceDataPlus();
		}
	}

	/// <summary>
	/// In the plain inventory only, enables scrolling when the last rebuild placed more than 8
	/// items, for example 9. Both branches reset the list to the same size and position.
	/// </summary>
	public void scroll_list_controll()
	{
		if (!(base.gameObject.name == "INVENTORY(Clone)"))
		{
			return;
		}
		if (InstantNum > 8)
		{
			UnityEngine.GameObject.Find("inven_scroll").GetComponent<UnityEngine.UI.ScrollRect>().enabled = true;
			scroll_list.GetComponent<UnityEngine.RectTransform>().sizeDelta = new Vector2(1588.5f, 2960.8f);
			scroll_list.GetComponent<UnityEngine.RectTransform>().localPosition = new Vector3(0f, -908.3f, 0f);
		}
		else
		{
			scroll_list.GetComponent<UnityEngine.RectTransform>().sizeDelta = new Vector2(1588.5f, 2960.8f);
			scroll_list.GetComponent<UnityEngine.RectTransform>().localPosition = new Vector3(0f, -908.3f, 0f);
			UnityEngine.GameObject.Find("inven_scroll").GetComponent<UnityEngine.UI.ScrollRect>().enabled = false;
		}
	}

	/// <summary>
	/// Walks every group and every member listed in Idol_Member_Numbers_&lt;group&gt;_&lt;index&gt;
	/// and rewrites any stat of zero or below as "0": "-5" becomes "0". The removal methods call it
	/// because subtracting item stats can go below zero. A stored value outside the int range makes
	/// int.Parse throw OverflowException.
	/// </summary>
	public void MakeZeroCONCEPTpoint()
	{
		manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
		for (int i = 0; i < manage_company.NumOfGroups; i++)
		{
			int numOfIdols = PlayerPrefs.GetInt("NumofIdols_" + i);
			for (int j = 0; j < numOfIdols; j++)
			{
				string memberNumber = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j);
				string cool = PlayerPrefs.GetString("Char_N_" + memberNumber + "_cool");
				string cute = PlayerPrefs.GetString("Char_N_" + memberNumber + "_cute");
				string pretty = PlayerPrefs.GetString("Char_N_" + memberNumber + "_pretty");
				string sexy = PlayerPrefs.GetString("Char_N_" + memberNumber + "_sexy");
				if (int.Parse(cool) <= 0)
				{
					PlayerPrefs.SetString("Char_N_" + memberNumber + "_cool", "0");
				}
				if (int.Parse(cute) <= 0)
				{
					PlayerPrefs.SetString("Char_N_" + memberNumber + "_cute", "0");
				}
				if (int.Parse(pretty) <= 0)
				{
					PlayerPrefs.SetString("Char_N_" + memberNumber + "_pretty", "0");
				}
				if (int.Parse(sexy) <= 0)
				{
					PlayerPrefs.SetString("Char_N_" + memberNumber + "_sexy", "0");
				}
			}
		}
	}
}
