/*
 * Runs a management screen. Four tab buttons switch between idol, trainee, company and group
 * panels, a shared rename window edits the stage, group, company or fan club name, and a light
 * stick picker opens on top. Start caches the components the handlers later use, so it must run
 * before any button is pressed. Manage_Change_N records which rename is open, so OK_ChangeName
 * knows which PlayerPrefs key to write and which texts WriteXml refreshes. Most handlers act only
 * when Tutorial_controll.Tutorial_N != 0; with Tutorial_N == 0 they act only at one
 * TUTORIAL.Tuto_Step_N value and then advance the tutorial.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
public class manage_controll : MonoBehaviour {

	//Manage
	//Manage_Group.cs
	//Manage_Company.cs
	//company name change
	//light stick


	////Manage
	//MANAGE Object activate = manage_controll
	//Idols_Member, trainee, Company, Group State
	public GameObject btn_idol;
	public GameObject btn_trainee;
	public GameObject btn_company;
	public GameObject btn_group;
	/// <summary>
	/// Panels for the four tabs. The trainee tab shows its panel by hiding the other three, because
	/// trainee_P is only ever switched on in Start and never switched off here.
	/// </summary>
	public GameObject idol_P;
	public GameObject trainee_P;
	public GameObject company_P;
	public GameObject group_P;

	/// <summary>
	/// Cached in Start. They stay null if a handler runs before Start.
	/// </summary>
	setIdolsinOffice _setIdolsinOffice;
	Me_Idol_controll _Me_Idol_controll;
	Company_controll _Company_controll;
	manage_Group _manage_Group;

	/// <summary>
	/// Start, btn_exit and the idol, trainee and company tabs reset this to false. Nothing in this
	/// class sets it to true.
	/// </summary>
	public static bool GroupOn_b = false;

	//name change
	public GameObject NameChangeWin;
	public UnityEngine.UI.Text Title_t;
	public UnityEngine.UI.Text LittleTitle_t;
	public UnityEngine.UI.Text Back_t;
	public UnityEngine.UI.InputField NewText;
	/// <summary>
	/// The rename openers set this, and OK_ChangeName and WriteXml both branch on it. Any value
	/// other than 1 to 4 makes OK save nothing and only close the window.
	/// </summary>
	public static int Manage_Change_N = 0; //1=Stagename, 2=groupname, 3=company name, 4=fan club name
	public GameObject ChangeNameExit_Btn;
	/// <summary>
	/// When true, the fan club rename hides its exit button. OK then chains straight into the light
	/// stick picker, and ExitNameWin leaves Main_controll.GameOBJ_name as it is.
	/// </summary>
	public static bool NewGroup = false;
	/// <summary>
	/// Each holds the last accepted input, so WriteXml can act after NewText has been cleared.
	/// </summary>
	string NewStageName;
	string NewGroupName;
	string NewCompanyName;
	string NewFanClubName;

	//light stick
	public UnityEngine.UI.Image	LightStick_Img;
	public GameObject SelectLightStickObj;
	LightStick_controll _LightStick_controll;
	/// <summary>
	/// Read from PlayerPrefs per current group by SetLightStickImg. An empty value means no light
	/// stick has been chosen.
	/// </summary>
	string LightStick_ID;
	public Text LightStick_alone_t;
	public GameObject Lightstick_Exit_Btn;

	void Start () {

		


		// Main_controll.GameOBJ_name marks which window currently owns input. Every opener and
		// closer below rewrites it.
		Main_controll.GameOBJ_name = this.gameObject.name;
		//lanuage
		setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
		GameObject.Find ("Text_cont").GetComponent<text_controll> ().CustomProcess_2 ();



		//component
		_setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice> ();
		_Company_controll = GameObject.Find ("INFO").GetComponent<Company_controll> ();
		_manage_Group = this.GetComponent<manage_Group> ();
		_LightStick_controll = SelectLightStickObj.GetComponent<LightStick_controll> ();



		//btn color
		btn_idol.GetComponent<Image> ().sprite = Resources.Load<Sprite>("_75_s");
		btn_trainee.GetComponent<Image> ().sprite = Resources.Load<Sprite>("_75_1_s");
		btn_company.GetComponent<Image> ().sprite = Resources.Load<Sprite>("_75_1_s");
		btn_group.GetComponent<Image> ().sprite = Resources.Load<Sprite>("_75_1_s");



		//Windows SetActive
		if (GameObject.Find ("Manage_Change_N")) {
			GameObject.Find ("Manage_Change_N").SetActive (false);
		}

		//Light stick
		if(GameObject.Find("SelectLightStickWin")){
			GameObject.Find("SelectLightStickWin").SetActive(false);
		}


		company_P.SetActive (false);
		group_P.SetActive (false);

		//Light stick
		SetLightStickImg ();



		// A missing key reads as 0. On a fresh save with tutorial step 0, the first-make button is
		// spawned, the idol panel is hidden and the company tab is disabled.
		Trainee_select.MadeFirstGroup = PlayerPrefs.GetInt ("MadeFirstGroup");
		if( Trainee_select.MadeFirstGroup == 0 && Tutorial_controll.Tutorial_N == 0 ){
			Instant_FirstMakeBtn ();
			idol_P.SetActive (false);
			trainee_P.SetActive (true);
			btn_company.GetComponent<Button> ().interactable = false;
		}else{
			idol_P.SetActive (true);
			trainee_P.SetActive (true);
			btn_company.GetComponent<Button> ().interactable = true;
		}

		GroupOn_b = false;
	}


	public void btn_idol_P(){

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// During the tutorial (Tutorial_N == 0) this tab only plays the click sound.
		if (Tutorial_controll.Tutorial_N != 0) {
			//btn_color
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");

			//P_activate
			idol_P.SetActive (true);
			company_P.SetActive (false);
			group_P.SetActive (false);

			GroupOn_b = false;

			//Write for Long time click, Upgrade
			_manage_Group.SetData ();
			_manage_Group.GetIdolsTitle ();

			// A one-shot flag: the character boxes are rebuilt once, and the flag is cleared so
			// the next visit skips the rebuild.
			if (Trainee_window.PlusIdolAbility) {
				_manage_Group.SetCharacterBoxes ();
				Trainee_window.PlusIdolAbility = false;
			}
		}
	}
	public void btn_trainee_P(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N != 0) {
			//btn_color
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s");
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			//P_activate
			idol_P.SetActive (false);
			company_P.SetActive (false);
			group_P.SetActive (false);
			GroupOn_b = false;
		}

		// Tutorial step 19 gets the same visual switch as normal play, and then tells the tutorial
		// to advance.
		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 19) {
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s");
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			//P_activate
			idol_P.SetActive (false);
			company_P.SetActive (false);
			group_P.SetActive (false);
			GroupOn_b = false;
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
		}
	}
	public void btn_company_P(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// No tutorial branch exists here, so during the tutorial this tab does nothing beyond the
		// sound.
		if (Tutorial_controll.Tutorial_N != 0) {
			//btn_color
			btn_company.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_s");
			btn_idol.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_trainee.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");
			btn_group.GetComponent<Image>().sprite = Resources.Load<Sprite>("_75_1_s");

			//P_activate
			idol_P.SetActive (false);
			company_P.SetActive (true);
			group_P.SetActive (false);
            GroupOn_b = false;
        }
		
	}
	public void btn_group_P(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		//run Tutorial
		if (Tutorial_controll.Tutorial_N != 0) {
			//btn_color
			btn_group.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_75_s");
			btn_idol.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_75_1_s");
			btn_trainee.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_75_1_s");
			btn_company.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_75_1_s");
			
			//P_activate
			idol_P.SetActive (false);
			company_P.SetActive (false);
			group_P.SetActive (true);

		}

		// Tutorial step 15 opens the group panel and advances the tutorial.
		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 15) {
			//btn_color
			btn_group.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_75_s");
			btn_idol.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_75_1_s");
			btn_trainee.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_75_1_s");
			btn_company.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_75_1_s");
			
			//P_activate
			idol_P.SetActive (false);
			company_P.SetActive (false);
			group_P.SetActive (true);
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
		}
	}




	 //--Instant first make btn
	public void Instant_FirstMakeBtn (){
        // The click sound plays even when Start calls this method.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// The prefab is loaded a second time, without being instantiated, only to copy its local
		// position and scale. SetParent keeps the world position, so the copy is needed to place
		// the button as laid out in the prefab.
		GameObject original = (GameObject)Resources.Load("Prefab/MANAGE/FirstMake_btn");
		GameObject First = (GameObject)Instantiate (Resources.Load("Prefab/MANAGE/FirstMake_btn"));
		First.transform.SetParent (this.gameObject.transform);
		First.transform.localPosition = original.transform.localPosition;
		First.transform.localScale = original.transform.localScale;

	}



	//---------------------------
	//--Stage Name Change---------
	//---------------------------
	public void ChangeStageName_Panel_1(){


		ChangeNameExit_Btn.SetActive (true);
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();


		// Only this opener clears the input. The other openers rely on ExitNameWin having cleared
		// it when the window last closed.
		NewText.text = null;
		Manage_Change_N = 1; //stagename

		//language
		Title_t.text = string.Format("{0}", text_controll.data [421] [setting_controll.lang_int]);
		LittleTitle_t.text = string.Format("{0}",text_controll.data [422] [setting_controll.lang_int]);
		Back_t.text = string.Format("{0}", text_controll.data [423] [setting_controll.lang_int]);

		NameChangeWin.SetActive (true);

		// Marks the rename window as the window that owns input until ExitNameWin restores
		// "MANAGE(Clone)".
		Main_controll.GameOBJ_name = "Manage_Change_N";
	}

	//---------------------------
	//--Group Name Change---------
	//---------------------------
	public void ChangeGroupName_Panel_3(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		ChangeNameExit_Btn.SetActive (true);
		// The exit button is activated before this check, but during the tutorial the window
		// itself doesn't open.
		if (Tutorial_controll.Tutorial_N != 0) {
			Manage_Change_N = 2; //Groupname

			//language
			Title_t.text = string.Format("{0}", text_controll.data [424] [setting_controll.lang_int]);
			LittleTitle_t.text = string.Format("{0}",text_controll.data [425] [setting_controll.lang_int]);
			Back_t.text = string.Format("{0}", text_controll.data [426] [setting_controll.lang_int]);
			
			NameChangeWin.SetActive (true);
			Main_controll.GameOBJ_name = "Manage_Change_N";
		}
	}
	//---------------------------
	//--Company Change---------
	//---------------------------
	public void ChangeCompanyName_Panel_3(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		ChangeNameExit_Btn.SetActive (true);
		Manage_Change_N = 3; //CompanyName

		//language
		Title_t.text = string.Format("{0}", text_controll.data [427] [setting_controll.lang_int]);
		LittleTitle_t.text = string.Format("{0}",text_controll.data [428] [setting_controll.lang_int]);
		Back_t.text = string.Format("{0}", text_controll.data [429] [setting_controll.lang_int]);
		
		NameChangeWin.SetActive (true);
		Main_controll.GameOBJ_name = "Manage_Change_N";
	}

	public void ChangeFanClubName_Panel_3(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N != 0) {
			Manage_Change_N = 4; //FanClubName

			//language
			Title_t.text = string.Format("{0}", text_controll.data [703] [setting_controll.lang_int]);
			LittleTitle_t.text = string.Format("{0}",text_controll.data [704] [setting_controll.lang_int]);
			Back_t.text = string.Format("{0}", text_controll.data [1208] [setting_controll.lang_int]);
			
			NameChangeWin.SetActive (true);
			// Creating a new group forces a fan club name: there is no exit button, and
			// GameOBJ_name "NewGroup" keeps input on this flow.
			if (NewGroup) {
				ChangeNameExit_Btn.SetActive (false);
				Main_controll.GameOBJ_name = "NewGroup";
			} else {
				ChangeNameExit_Btn.SetActive (true);
				Main_controll.GameOBJ_name = "Manage_Change_N";
			}
		}
		// At tutorial step 16 the window opens and the guide arrow moves, but the exit button and
		// GameOBJ_name are left as they are.
		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 16) {
			Manage_Change_N = 4; //FanClubName

			//language
			Title_t.text = string.Format("{0}", text_controll.data [703] [setting_controll.lang_int]);
			LittleTitle_t.text = string.Format("{0}",text_controll.data [704] [setting_controll.lang_int]);
			Back_t.text = string.Format("{0}", text_controll.data [1208] [setting_controll.lang_int]);
			
			NameChangeWin.SetActive (true);
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (572, 165,0);
		}
	}

	public void Notice(){
		// Value 29 selects which notification the spawned prefab shows.
		notification_controll.notifi_N = 29;
		// Same pattern as Instant_FirstMakeBtn: the unspawned prefab supplies the local position
		// and scale after SetParent under Money_panel.
		GameObject original = (GameObject)Resources.Load("Prefab/NOTIFICATION");
		GameObject notification = (GameObject)Instantiate (Resources.Load("Prefab/NOTIFICATION"));
		notification.transform.SetParent( GameObject.Find("Money_panel").transform );
		notification.transform.localPosition = original.transform.localPosition;
		notification.transform.localScale = original.transform.localScale;
	}

	//ok
	string Notice_str;
	public void OK_ChangeName(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Empty input does nothing. The window stays open and nothing is saved.
		if (NewText.text != string.Empty) {

			// These characters are rejected. For example, "A/B" spawns the notice, saves nothing
			// and leaves the window open with the text intact.
			bool hasSlash = NewText.text.Contains ("/");
			bool hasUnderscore = NewText.text.Contains ("_");
			bool hasEquals = NewText.text.Contains ("=");
			bool hasColon = NewText.text.Contains (":");
			bool hasComma = NewText.text.Contains (",");
			//conditions criteria
			if (hasSlash | hasUnderscore | hasEquals | hasColon | hasComma) {
				Notice ();
			}

			// This is the exact complement of the check above, so any input either shows the
			// notice or is saved, never both.
			if (!hasSlash //unit
			    && !hasUnderscore//unit
			    && !hasEquals//divide
			    && !hasColon
			    && !hasComma) {

				//StageName
				if (Manage_Change_N == 1) {
					NewStageName = NewText.text;
					// The key is the prefix plus a number. With Idol_Member.Idol_Numbers = 3, the
					// key is "Me_Idol_stagename3".
					PlayerPrefs.SetString ("Me_Idol_stagename" + Idol_Member.Idol_Numbers, NewStageName);
					_manage_Group.SetStageName ();
				}
				//GroupName
				if (Manage_Change_N == 2) {
					NewGroupName = NewText.text;
					// The key is per group. With IdolGroup.NowGroup_N = 2, the key is
					// "GroupName_2".
					PlayerPrefs.SetString ("GroupName_" + IdolGroup.NowGroup_N, NewGroupName);
					_Company_controll.SetText ();
				}
				//CompanyName
				if (Manage_Change_N == 3) {
					NewCompanyName = NewText.text;
					PlayerPrefs.SetString ("CompanyName", NewCompanyName);
				}
				//FanClubName
				if (Manage_Change_N == 4) {
					NewFanClubName = NewText.text;
					PlayerPrefs.SetString ("FanClubName_" + IdolGroup.NowGroup_N, NewFanClubName);
					// In the tutorial, saving the fan club name is the step that advances it.
					if (Tutorial_controll.Tutorial_N == 0) {
						GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
					}
					// The picker opens before ExitNameWin runs. Because NewGroup keeps ExitNameWin
					// from resetting GameOBJ_name, the "NewGroup" value set by LightStickBtn
					// survives.
					if (NewGroup) {
						LightStickBtn ();
					}
				}
				// Save-side refresh comes first, then the window closes. WriteXml reads the
				// New*Name fields, not NewText, so the clearing in ExitNameWin doesn't affect it.
				WriteXml ();
				ExitNameWin ();
			}
		}
	}

	/// <summary>
	/// No XML is written. Case 1 writes the stage name key again (OK_ChangeName already wrote it),
	/// and cases 2 to 4 refresh the texts shown by manage_company and manage_Group.
	/// </summary>
	public void WriteXml(){
		if (Manage_Change_N == 1) {
			PlayerPrefs.SetString ("Me_Idol_stagename"+Idol_Member.Idol_Numbers, NewStageName);
		}

		if (Manage_Change_N == 2) {
			this.GetComponent<manage_company>().SetGroupNameT();
			_manage_Group.SetGroupNameT ();
			// Only the group tile whose object name matches gets renamed. For group 2 that is the
			// child named "IdolGroup/2" under Group_parent.
			foreach (Transform tile in this.GetComponent<manage_company>().Group_parent) if (tile.name == "IdolGroup/"+IdolGroup.NowGroup_N) tile.GetComponent<IdolGroup>().SetNameFromChangeName();
		}
		if (Manage_Change_N == 3) {
			this.GetComponent<manage_company> ().SetCompanyText ();
		}
		if (Manage_Change_N == 4) {
			this.GetComponent<manage_company> ().SetGroupText ();
		}
	}

	public void ExitNameWin(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// Clears the input so the next opener starts empty.
		NewText.text = null;
		NameChangeWin.SetActive (false);
		// During new-group creation, GameOBJ_name is left as the picker set it, so input doesn't
		// return to the manage screen early.
		if (!NewGroup) {
			Main_controll.GameOBJ_name = "MANAGE(Clone)";
		}
	}
	//---------------------------
	//--Stage Name Change ends---
	//---------------------------



	//---------------------------
	//--Light Stick---------
	//---------------------------
	public void SetLightStickImg(){
		// A missing key reads as an empty string. The image is then made fully transparent,
		// without clearing its sprite.
		LightStick_ID = PlayerPrefs.GetString ("ResultStick_ID_" + IdolGroup.NowGroup_N);

		if (LightStick_ID == string.Empty) {
			LightStick_Img.color = Color.clear;
		} else {
			LightStick_Img.color = Color.white;
			// The sprite is loaded by ID from Resources/Light_Stick. An ID with no matching sprite
			// leaves the image white with a null sprite.
			LightStick_Img.sprite = UnityEngine.Resources.Load<Sprite> ("Light_Stick/lightstick_"+LightStick_ID);
		}
	}
	public void LightStickBtn(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		if (Tutorial_controll.Tutorial_N != 0) {
			SelectLightStickObj.SetActive (true);
			
			// SetStart runs each time the picker opens, after the picker object has been
			// activated.
			_LightStick_controll.SetStart ();
			
			//safe code -> new group create in manage
			if (NewGroup) {
				//close btn inactivate
				Lightstick_Exit_Btn.SetActive(false);
				//touch defence
				Main_controll.GameOBJ_name = "NewGroup";
			} else {
				//close btn activate
				Lightstick_Exit_Btn.SetActive(true);
				Main_controll.GameOBJ_name = "SelectLightStickWin";
			}
		}
		//Tutorial
		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 17) {
			SelectLightStickObj.SetActive (true);
			
			_LightStick_controll.SetStart ();
			LightStick_alone_t.text = "0";
			
			TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (510, -344, 0);
		}
	}
	/// <summary>
	/// Closes the picker in any mode and returns input to the manage screen. This also ends the
	/// "NewGroup" input lock, though the static NewGroup is not reset here.
	/// </summary>
	public void OKBtn_LightStick(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		//Exit		
		SelectLightStickObj.SetActive (false);
		//back safety
		Main_controll.GameOBJ_name = "MANAGE(Clone)";

	}
	public void ExitLightSelect(){
		//Exit
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		// During the tutorial the close button does nothing beyond the sound, so only
		// OKBtn_LightStick can close the picker.
		if (Tutorial_controll.Tutorial_N != 0) {
			SelectLightStickObj.SetActive (false);
			//back safety
			Main_controll.GameOBJ_name = "MANAGE(Clone)";
		}
	}
	//---------------------------
	//--Light stcik ends---
	//---------------------------





	//---------------------------
	//--exit btn
	//---------------------------
	public void btn_exit(){
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
		//run Tutorial
		if (Tutorial_controll.Tutorial_N == 1) {
			//Safe code of First Create
			if (Trainee_select.MadeFirstGroup == 1) {
				//Random make idol
				_setIdolsinOffice.GetArray ();
				PlayerPrefs.SetInt ("MadeFirstGroup", 2);
				Trainee_select.MadeFirstGroup = PlayerPrefs.GetInt ("MadeFirstGroup");
			}
			//safe
			Event_controller.NoEventFalse ();
			// GameOBJ_name is cleared and the Instanted flag reset before the screen is destroyed.
			// The screen is found by its clone name, so this assumes this object is
			// "MANAGE(Clone)".
			Main_controll.GameOBJ_name = string.Empty;
			manage_Trainee.Instanted = false;
			Destroy (GameObject.Find ("MANAGE(Clone)"));
			GroupOn_b = false;
		}
		//Tutorial
		if (Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 28) {
			//Safe code of First Create
			if (Trainee_select.MadeFirstGroup == 1) {
				//Random make idol
				_setIdolsinOffice.GetArray ();
				PlayerPrefs.SetInt ("MadeFirstGroup", 2);
				Trainee_select.MadeFirstGroup = PlayerPrefs.GetInt ("MadeFirstGroup");
			}
			GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
			//safe
			Event_controller.NoEventFalse ();
			Main_controll.GameOBJ_name = string.Empty;
			manage_Trainee.Instanted = false;
			Destroy (GameObject.Find ("MANAGE(Clone)"));
			GroupOn_b = false;
		}
	}
}
