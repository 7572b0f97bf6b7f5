/*
 * Runs the four-step album producing screen. It reads the chosen concept and topic from
 * PlayerPrefs, turns the summed vocal, dance, lyric and composition scores into letter ranks and a
 * formatted budget, and moves the player forward and back between the step panels. Start calls
 * SetScores on the sibling ProducingIdol_controll, then abilty_sco_Controll, then Start2;
 * StartAgain repeats that sequence after a concept button stores a new concept. Scores, concept
 * strings, pro_buff and step_int are static, so they are shared and outlive this component. A
 * change in rank or concept spawns an arrow prefab by comparing a Now value with a New value, then
 * copying New into Now; Realbtn_next4_controll saves the run to PlayerPrefs and destroys the
 * screen, while btn_exit clears that state instead.
 */
using System;
using System.Text;
using System.Diagnostics;
using Debug=UnityEngine.Debug;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;


	/// <summary>
	/// MonoBehaviour for the PRODUCING(Clone) object. It needs a ProducingIdol_controll on the same
	/// GameObject and looks up scene objects such as BGM_cont, Main_panel and Money_panel by name
	/// each time it uses them.
	/// </summary>
	public class Producing_controll : MonoBehaviour
	{
		/// <summary>
		/// Current step from 1 to 4, matching the visible panel. The next-button handlers move it
		/// forward and btn_undo_controll moves it back one at a time.
		/// </summary>
		public static int step_int;

		/// <summary>
		/// Per-step next buttons, assigned in the inspector.
		/// </summary>
		public GameObject btn_step1_next;
		public GameObject btn_step2_next;
		public GameObject btn_step3_next;
		public GameObject btn_step4_next;

		/// <summary>
		/// Step panels. Most transitions activate one and deactivate the other three.
		/// btn_next3_controll is the exception: unless reopening, it hands off to
		/// Main_controll.open_sub_concept_select and leaves the panels as they are.
		/// </summary>
		public GameObject panel_step1;
		public GameObject panel_step2;
		public GameObject panel_step3;
		public GameObject panel_step4;

		/// <summary>
		/// Hidden on step 1, which has no earlier step to return to, and shown on steps 2 to 4.
		/// </summary>
		public GameObject btn_undo;

		/// <summary>
		/// The hair and clothes tab buttons swap the same two sprites, so the pressed tab shows
		/// _60_short and the other shows _61_short.
		/// </summary>
		public GameObject btn_hair,btn_clo;
		/// <summary>
		/// Concept button rows. Indices 0 to 3 line up with the COOL, CUTE, PRETTY and SEXY
		/// handlers below. The selected button gets btn_12 (btn_12_ in the second row) and the
		/// others get btn_12_1 (btn_12_1_).
		/// </summary>
		public GameObject[] btn_concept,btn_concept2;

		/// <summary>
		/// Check marks in the same index order as btn_concept. concept_check_controll can light two
		/// of them: one for the main concept and one for the sub concept.
		/// </summary>
		public GameObject[] concept_check = new GameObject[4];

		/// <summary>
		/// Labels. The four ability labels show a letter rank or "-", the four concept labels show
		/// raw concept scores, and budget_text shows the formatted cost.
		/// </summary>
		public UnityEngine.UI.Text vocal_Sco_text,	dance_Sco_text,	lyr_Sco_text,com_Sco_text,	COOL_Sco_text,	CUTE_Sco_text,	PRETTY_Sco_text,SEXY_Sco_text,	budget_text;

		/// <summary>
		/// Summed ability scores across the produced members, plus their per-member averages. They
		/// are long, and Realbtn_next4_controll saves them as decimal strings because PlayerPrefs
		/// only stores int, float and string.
		/// </summary>
		public static long vocal_Sco,dance_Sco,lyr_Sco,com_Sco,	vocal_Sco_av,dance_Sco_av,lyr_Sco_av,com_Sco_av	;
		/// <summary>
		/// Concept scores. abilty_sco_Controll_concept compares them with the Now_ values to decide
		/// which arrows to raise.
		/// </summary>
		public static int COOL_Sco,	CUTE_Sco,	PRETTY_Sco  ,SEXY_Sco			;
		/// <summary>
		/// Cost of this production. It is compared with Money_controll.living to colour the label
		/// and to block steps 2 and 3 outside the tutorial.
		/// </summary>
		public static long budget_total;
		/// <summary>
		/// Plain digits of budget_total. money_text refreshes it and saves it under the same
		/// PlayerPrefs key.
		/// </summary>
		public static String budget_total_string;
		/// <summary>
		/// Main concept read from the PlayerPrefs key concetp_string. It holds one of the four
		/// strings the btn_concept_* handlers write, or an empty string when nothing is stored.
		/// </summary>
		public static String concetp_string;

		public static int album_N;
		/// <summary>
		/// Cached in Start; the step handlers use it to create teacher cards, fetch fans and list
		/// the produced members.
		/// </summary>
		ProducingIdol_controll _ProducingIdol_controll;


		/// <summary>
		/// Rank indices 0 to 21 for each ability. New receives a freshly computed rank, CheckRank
		/// compares it with Now to pick an arrow, and Now is then set to New, so the same change
		/// does not raise a second arrow on the next comparison.
		/// </summary>
		public int NowAB_vocal,NowAB_dance,NowRank_lyr,NowRank_comp,NewAB_vocal,NewAB_dance,NewRank_lyr,NewRank_comp;
		/// <summary>
		/// Concept scores already on screen. These are static, unlike the New_ values below.
		/// </summary>
		public static int Now_cool,Now_cute,Now_pretty,Now_sexy;
		public int New_cool,New_cute,New_pretty,New_sexy;

		/// <summary>
		/// Budget before and after the latest abilty_sco_Controll pass, compared by CheckRank when
		/// BudgetArrow is set.
		/// </summary>
		public long Now_Budget,New_Budget;
		/// <summary>
		/// Gate for budget arrows in CheckRank. Nothing in this class assigns it, so budget arrows
		/// appear only while something sets it true.
		/// </summary>
		public static bool BudgetArrow;

		/// <summary>
		/// False until the first abilty_sco_Controll pass finishes. CheckRank raises no arrows
		/// while it is false, so the initial ranks appear without arrows.
		/// </summary>
		bool ProducingOpen;

		/// <summary>
		/// Set true whenever CheckConcept runs. Start and btn_undo_controll reset it to false.
		/// </summary>
		public static bool ConceptArrow;
		/// <summary>
		/// Most recently instantiated arrow. The SetPosition_ methods move only this instance, so
		/// each call must directly follow InstantArrowUnder.
		/// </summary>
		GameObject pro_arrow;
		GameObject pro_arrow_r;
		/// <summary>
		/// Main_panel, looked up again on every arrow spawn.
		/// </summary>
		GameObject parent;
		/// <summary>
		/// Production modifier chosen in btn_next1_controll: 0.2, 0.5 or -0.5, reset to 0 by
		/// undoing from step 2, and otherwise left at its previous value. It is saved to
		/// PlayerPrefs when production starts.
		/// </summary>
		public static float pro_buff;
		/// <summary>
		/// TeacherSelect_b_1 and TeacherSelect_b_2 make the step 2 and step 3 teacher cards get
		/// created only once until btn_exit clears the flags.
		/// </summary>
		bool TeacherSelect_b_1,TeacherSelect_b_2,Step4_b;

		/// <summary>
		/// Teacher counts per role. Step 2 needs both vocal and dance above 0, and step 3 needs
		/// both lyric and composition above 0, before the step can advance.
		/// </summary>
		public static int NumofVocalT,NumofDanceT,NumofLyricT,NumofCompT;

		/// <summary>
		/// Role index handed to Instant_Idol_T through this static, paired with the Instant_ calls:
		/// 0 with vocal, 1 with dance, 2 with lyric and 3 with composition.
		/// </summary>
		public static int Idol_T_major_N;

		public static int ProducingNow;

		/// <summary>
		/// Components on PRODUCING(Clone), cached by StartAgain.
		/// </summary>
		producing_text _producing_text;
		Producing_controll _Producing_controll;

		/// <summary>
		/// Set by AD_MakeSaleBudget. While it is true, money_text lowers budget_total to 70 percent
		/// before formatting.
		/// </summary>
		public bool SaleBudget_b;
		/// <summary>
		/// Float copy of budget_total used for the discount multiplication.
		/// </summary>
		float SaleBudget_f;

		/// <summary>
		/// Discount badge, shown by the ad reward and hidden again by Start.
		/// </summary>
		public GameObject Discount_obj;

		/// <summary>
		/// Ad buttons, all hidden once the discount is granted.
		/// </summary>
		public GameObject[] AdsBtns;
		/// <summary>
		/// Lights the check marks for the stored main concept and sub concept. As a side effect it
		/// overwrites produ_concept_cotroll.sub_concept with the stored value. Strings that match
		/// none of the four leave every mark off.
		/// </summary>
		public void concept_check_controll(){
			concetp_string = PlayerPrefs.GetString("concetp_string");
			produ_concept_cotroll.sub_concept = PlayerPrefs.GetString("sub_concept");
			// Clears every mark first, so a concept that changed since the last call does not stay
			// lit.
			for(int i=0; i<concept_check.Length;i++){
				concept_check[i].SetActive(false);
			}
				if (concetp_string == "酷") {
					concept_check [0].SetActive (true);
				}
				if (concetp_string == "可爱") {
					concept_check [1].SetActive (true);
				}
				if (concetp_string == "漂亮") {
					concept_check [2].SetActive (true);
				}
				if (concetp_string == "性感") {
					concept_check [3].SetActive (true);
				}
				// The sub concept is tested separately. If it equals the main concept, the same
				// mark is set twice and only one mark shows.
				if (produ_concept_cotroll.sub_concept == "酷") {
					concept_check [0].SetActive (true);
				}
				if (produ_concept_cotroll.sub_concept == "可爱") {
					concept_check [1].SetActive (true);
				}
				if (produ_concept_cotroll.sub_concept == "漂亮") {
					concept_check [2].SetActive (true);
				}
				if (produ_concept_cotroll.sub_concept == "性感") {
					concept_check [3].SetActive (true);
				}
		}

		/// <summary>
		/// Sets up the screen. It also runs again through StartAgain after a concept change, so
		/// every step here has to tolerate repeated calls on the same object.
		/// </summary>
		public void Start ()	{

			// Switches music through the audio_controll component on BGM_cont.
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().pdu_song();

			// Records this object's name in Main_controll.GameOBJ_name. btn_next1_controll later
			// replaces it with PRODUCING_Undo, and undoing from step 2 puts PRODUCING(Clone) back.
			Main_controll.GameOBJ_name = gameObject.name;


			// Topic and concept from the previous run. btn_next1_controll compares them with the
			// current choice to apply the repeat penalty.
			produ_result_controll.Before_topic = PlayerPrefs.GetInt("Before_topic");
			produ_result_controll.Before_sub = PlayerPrefs.GetString("Before_sub");

		if (album_title_controll.title_N == 0) {
			album_title_controll.title_N = 0;
		}
		if (album_title_controll.title_N == 1) {
			album_title_controll.title_N = 1;
		}	


			// SetScores must run before abilty_sco_Controll, which reads the static score sums and
			// NumofProduce.
			GetComponent<ProducingIdol_controll> ().SetScores ();
			abilty_sco_Controll ();
			// A zero raw sum replaces the rank that abilty_sco_Controll just wrote (F- for a zero
			// average) with a dash.
			if (vocal_Sco == 0) {
				vocal_Sco_text.text = "-";
			}
			if (dance_Sco == 0) {
				dance_Sco_text.text = "-";
			}
			if (lyr_Sco == 0) {
				lyr_Sco_text.text = "-";
			}
			if (com_Sco == 0) {
				com_Sco_text.text = "-";
			}

			// Clears the discount flag and badge. Because this runs after abilty_sco_Controll, the
			// money_text call inside that method still sees the previous flag value.
			Discount_obj.SetActive(false);
		SaleBudget_b = false;

			// Cached for the step handlers and undo, which call teacher, fan and member methods on
			// it.
			_ProducingIdol_controll = GetComponent<ProducingIdol_controll> ();
			// When every ability label shows a dash, the budget is set to 0. The budget label was
			// already formatted inside abilty_sco_Controll before this line runs.
			if (vocal_Sco_text.text == "-" && dance_Sco_text.text == "-" && lyr_Sco_text.text == "-" && com_Sco_text.text == "-") {
				budget_total = 0;
			
			}
		// Resets the concept arrow flag at each (re)start.
		ConceptArrow = false;

		// Start2 handles the panel and concept-button setup and may jump straight to a later step.
		Start2();
		}


		/// <summary>
		/// Puts the screen back on step 1, restores concept button sprites from the stored concept,
		/// highlights index 0 of the second concept row, and then follows
		/// produce_notifi_controll.reopen to jump forward if requested.
		/// </summary>
		public void Start2(){
			// The topic index is reloaded here because btn_next1_controll reads it to choose
			// pro_buff.
			topic_pick_controll.topic_select_N = PlayerPrefs.GetInt ("topic_select_N");

			// Panels are reset to step 1 before the reopen checks below, which may then move
			// forward from here.
			panel_step1.SetActive (true);
			panel_step2.SetActive (false);
			panel_step3.SetActive (false);
			panel_step4.SetActive (false);

			for(int i=0; i<concept_check.Length;i++){
				concept_check[i].SetActive(false);
			}

			concetp_string = PlayerPrefs.GetString ("concetp_string");
			// Default state: step 1 with undo hidden, and every main concept button painted btn_12
			// before the matching branch below greys out the ones not chosen.
			if (concetp_string != "酷" | concetp_string != "可爱" | concetp_string != "漂亮" | concetp_string != "性感") {

				if (panel_step1.activeSelf) {
					step_int = 1;
					btn_undo.SetActive (false);
				}

				for (int i = 0; i < btn_concept.Length; i++) {
					btn_concept [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12");
				}
			}

				// Each branch greys every main button and highlights the one at the concept's
				// index. An unrecognised string keeps the defaults set above.
				if (concetp_string == "酷") {
					for (int i = 0; i < btn_concept.Length; i++) {
						btn_concept [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1");
					}
					btn_concept [0].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12");
				}
				if (concetp_string == "可爱") {		
					for (int i = 0; i < btn_concept.Length; i++) {
						btn_concept [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1");
					}
					btn_concept [1].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12");
				}
				if (concetp_string == "漂亮") {
					for (int i = 0; i < btn_concept.Length; i++) {
						btn_concept [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1");
					}
					btn_concept [2].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12");
				}
				if (concetp_string == "性感") {
					for (int i = 0; i < btn_concept.Length; i++) {
						btn_concept [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1");
					}
					btn_concept [3].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12");
				}
		

	



				// The second concept row restarts with index 0 highlighted on every call.
				for (int i = 0; i < btn_concept2.Length; i++) {
					btn_concept2 [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1_");
				}
				btn_concept2 [0].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_");


			// reopen 1 is cleared and the screen goes straight to step 2. This skips the title,
			// topic and member checks in btn_next1_controll and keeps whatever pro_buff is already
			// set.
			if (produ_notifi_controll.reopen == 1) {
				produ_notifi_controll.reopen = 0;
				btn_next1_1_controll ();
			}
			// reopen 2 goes to step 4 through btn_next3_controll. That method clears the flag only
			// when both lyric and composition teacher counts are positive.
			if (produ_notifi_controll.reopen == 2) {
				btn_next3_controll ();
			}

		}

		/// <summary>
		/// Computes per-member ability averages, maps each to a letter rank and rank index,
		/// refreshes the concept and budget labels, and raises arrows for changed ranks and budget.
		/// All four abilities use the same half-open ranges, so exactly one range matches any
		/// non-negative average.
		/// </summary>
		public void abilty_sco_Controll(){

			// No produced members: every sum, average, New rank and concept score is zeroed. This
			// also avoids dividing by zero below.
			if (ProducingIdol_controll.NumofProduce == 0) {
				vocal_Sco_av = 0;
				dance_Sco_av = 0;
				lyr_Sco_av = 0;
				com_Sco_av = 0;
				vocal_Sco = 0;
				dance_Sco = 0;
				lyr_Sco = 0;
				com_Sco = 0;

				NewAB_vocal = 0;
				NewAB_dance = 0;
				NewRank_lyr = 0;
				NewRank_comp = 0;

				COOL_Sco = 0;
				CUTE_Sco = 0;
				PRETTY_Sco = 0;
				SEXY_Sco = 0;


			} 

			else {
			// Integer division truncates. For example, vocal_Sco 12000 with NumofProduce 3 gives
			// 4000, and vocal_Sco 100 with 3 gives 33.
			vocal_Sco_av = vocal_Sco / ProducingIdol_controll.NumofProduce;
			dance_Sco_av = dance_Sco / ProducingIdol_controll.NumofProduce;
			lyr_Sco_av = lyr_Sco / ProducingIdol_controll.NumofProduce;
			com_Sco_av = com_Sco / ProducingIdol_controll.NumofProduce;
			}



			// Vocal ladder: 0 to 99 is F- (index 0), then the thresholds run 100, 500, 1 000, 5
			// 000, 10 000, 30 000, 50 000, 100 000 and upward to 10 000 000 000 for P (index 21).
			// An average of 4000 matches only the 1 000 to 4 999 block, giving D- and index 3.
			// Each block sets New, lets CheckRank compare it with Now, and then copies New into
			// Now.
			if (vocal_Sco_av >= 0 && vocal_Sco_av < 100) {
				vocal_Sco_text.text = "F-";
				NewAB_vocal = 0;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 100 && vocal_Sco_av < 500) {
				vocal_Sco_text.text = "F";
				NewAB_vocal = 1;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 500 && vocal_Sco_av < 1000) {
				vocal_Sco_text.text = "F+";
				NewAB_vocal = 2;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 1000 && vocal_Sco_av < 5000) {
				vocal_Sco_text.text = "D-";
				NewAB_vocal = 3;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 5000 && vocal_Sco_av < 10000) {
				vocal_Sco_text.text = "D";
				NewAB_vocal = 4;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 10000 && vocal_Sco_av < 30000) {
				vocal_Sco_text.text = "D+";
				NewAB_vocal = 5;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 30000 && vocal_Sco_av < 50000) {
				vocal_Sco_text.text = "C-";
				NewAB_vocal = 6;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 50000 && vocal_Sco_av < 100000) {
				vocal_Sco_text.text = "C";
				NewAB_vocal = 7;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 100000 && vocal_Sco_av < 200000) {
				vocal_Sco_text.text = "C+";
				NewAB_vocal = 8;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 200000 && vocal_Sco_av < 500000) {
				vocal_Sco_text.text = "B-";
				NewAB_vocal = 9;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 500000 && vocal_Sco_av < 1000000) {
				vocal_Sco_text.text = "B";
				NewAB_vocal = 10;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 1000000 && vocal_Sco_av < 3000000) {
				vocal_Sco_text.text = "B+";
				NewAB_vocal = 11;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 3000000 && vocal_Sco_av < 5000000) {
				vocal_Sco_text.text = "A-";
				NewAB_vocal = 12;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}

			if (vocal_Sco_av >= 5000000 && vocal_Sco_av < 10000000) {
				vocal_Sco_text.text = "A";
				NewAB_vocal = 13;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 10000000 && vocal_Sco_av < 20000000) {
				vocal_Sco_text.text = "A+";
				NewAB_vocal = 14;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 20000000 && vocal_Sco_av < 50000000) {
				vocal_Sco_text.text = "S-";
				NewAB_vocal = 15;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 50000000 && vocal_Sco_av < 100000000) {
				vocal_Sco_text.text = "S";
				NewAB_vocal = 16;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 100000000 && vocal_Sco_av < 200000000) {
				vocal_Sco_text.text = "S+";
				NewAB_vocal = 17;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 200000000 && vocal_Sco_av < 500000000) {
				vocal_Sco_text.text = "SS-";
				NewAB_vocal = 18;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 500000000 && vocal_Sco_av < 1000000000) {
				vocal_Sco_text.text = "SS";
				NewAB_vocal = 19;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			if (vocal_Sco_av >= 1000000000 && vocal_Sco_av < 10000000000) {
				vocal_Sco_text.text = "SS+";
				NewAB_vocal = 20;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}
			// No upper bound: any average of 10 000 000 000 or more is P. A negative average
			// matches no block and leaves the label and indices unchanged.
			if (vocal_Sco_av >= 10000000000) {
				vocal_Sco_text.text = "P";
				NewAB_vocal = 21;
				CheckRank ();
				NowAB_vocal = NewAB_vocal;
			}



			// Dance uses the same thresholds and labels as vocal.
			if (dance_Sco_av >= 0 && dance_Sco_av < 100) {
				dance_Sco_text.text = "F-";
				NewAB_dance = 0;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 100 && dance_Sco_av < 500) {
				dance_Sco_text.text = "F";
				NewAB_dance = 1;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 500 && dance_Sco_av < 1000) {
				dance_Sco_text.text = "F+";
				NewAB_dance = 2;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 1000 && dance_Sco_av < 5000) {
				dance_Sco_text.text = "D-";
				NewAB_dance = 3;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 5000 && dance_Sco_av < 10000) {
				dance_Sco_text.text = "D";
				NewAB_dance = 4;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 10000 && dance_Sco_av < 30000) {
				dance_Sco_text.text = "D+";
				NewAB_dance = 5;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 30000 && dance_Sco_av < 50000) {
				dance_Sco_text.text = "C-";
				NewAB_dance = 6;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 50000 && dance_Sco_av < 100000) {
				dance_Sco_text.text = "C";
				NewAB_dance = 7;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 100000 && dance_Sco_av < 200000) {
				dance_Sco_text.text = "C+";
				NewAB_dance = 8;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 200000 && dance_Sco_av < 500000) {
				dance_Sco_text.text = "B-";
				NewAB_dance = 9;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 500000 && dance_Sco_av < 1000000) {
				dance_Sco_text.text = "B";
				NewAB_dance = 10;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 1000000 && dance_Sco_av < 3000000) {
				dance_Sco_text.text = "B+";
				NewAB_dance = 11;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 3000000 && dance_Sco_av < 5000000) {
				dance_Sco_text.text = "A-";
				NewAB_dance = 12;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}

			if (dance_Sco_av >= 5000000 && dance_Sco_av < 10000000) {
				dance_Sco_text.text = "A";
				NewAB_dance = 13;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 10000000 && dance_Sco_av < 20000000) {
				dance_Sco_text.text = "A+";
				NewAB_dance = 14;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 20000000 && dance_Sco_av < 50000000) {
				dance_Sco_text.text = "S-";
				NewAB_dance = 15;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 50000000 && dance_Sco_av < 100000000) {
				dance_Sco_text.text = "S";
				NewAB_dance = 16;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 100000000 && dance_Sco_av < 200000000) {
				dance_Sco_text.text = "S+";
				NewAB_dance = 17;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 200000000 && dance_Sco_av < 500000000) {
				dance_Sco_text.text = "SS-";
				NewAB_dance = 18;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 500000000 && dance_Sco_av < 1000000000) {
				dance_Sco_text.text = "SS";
				NewAB_dance = 19;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 1000000000 && dance_Sco_av < 10000000000) {
				dance_Sco_text.text = "SS+";
				NewAB_dance = 20;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}
			if (dance_Sco_av >= 10000000000) {
				dance_Sco_text.text = "P";
				NewAB_dance = 21;
				CheckRank ();
				NowAB_dance = NewAB_dance;
			}

			// Lyric and composition use the same ladder again, storing their indices in
			// NewRank_lyr and NewRank_comp.
			if (lyr_Sco_av >= 0 && lyr_Sco_av < 100) {
				lyr_Sco_text.text = "F-";
				NewRank_lyr = 0;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 100 && lyr_Sco_av < 500) {
				lyr_Sco_text.text = "F";
				NewRank_lyr = 1;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 500 && lyr_Sco_av < 1000) {
				lyr_Sco_text.text = "F+";
				NewRank_lyr = 2;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 1000 && lyr_Sco_av < 5000) {
				lyr_Sco_text.text = "D-";
				NewRank_lyr = 3;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 5000 && lyr_Sco_av < 10000) {
				lyr_Sco_text.text = "D";
				NewRank_lyr = 4;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 10000 && lyr_Sco_av < 30000) {
				lyr_Sco_text.text = "D+";
				NewRank_lyr = 5;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 30000 && lyr_Sco_av < 50000) {
				lyr_Sco_text.text = "C-";
				NewRank_lyr = 6;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 50000 && lyr_Sco_av < 100000) {
				lyr_Sco_text.text = "C";
				NewRank_lyr = 7;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 100000 && lyr_Sco_av < 200000) {
				lyr_Sco_text.text = "C+";
				NewRank_lyr = 8;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 200000 && lyr_Sco_av < 500000) {
				lyr_Sco_text.text = "B-";
				NewRank_lyr = 9;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 500000 && lyr_Sco_av < 1000000) {
				lyr_Sco_text.text = "B";
				NewRank_lyr = 10;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 1000000 && lyr_Sco_av < 3000000) {
				lyr_Sco_text.text = "B+";
				NewRank_lyr = 11;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 3000000 && lyr_Sco_av < 5000000) {
				lyr_Sco_text.text = "A-";
				NewRank_lyr = 12;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}

			if (lyr_Sco_av >= 5000000 && lyr_Sco_av < 10000000) {
				lyr_Sco_text.text = "A";
				NewRank_lyr = 13;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 10000000 && lyr_Sco_av < 20000000) {
				lyr_Sco_text.text = "A+";
				NewRank_lyr = 14;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 20000000 && lyr_Sco_av < 50000000) {
				lyr_Sco_text.text = "S-";
				NewRank_lyr = 15;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 50000000 && lyr_Sco_av < 100000000) {
				lyr_Sco_text.text = "S";
				NewRank_lyr = 16;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 100000000 && lyr_Sco_av < 200000000) {
				lyr_Sco_text.text = "S+";
				NewRank_lyr = 17;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 200000000 && lyr_Sco_av < 500000000) {
				lyr_Sco_text.text = "SS-";
				NewRank_lyr = 18;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 500000000 && lyr_Sco_av < 1000000000) {
				lyr_Sco_text.text = "SS";
				NewRank_lyr = 19;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 1000000000 && lyr_Sco_av < 10000000000) {
				lyr_Sco_text.text = "SS+";
				NewRank_lyr = 20;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}
			if (lyr_Sco_av >= 10000000000) {
				lyr_Sco_text.text = "P";
				NewRank_lyr = 21;
				CheckRank ();
				NowRank_lyr = NewRank_lyr;
			}


			if (com_Sco_av >= 0 && com_Sco_av < 100) {
				com_Sco_text.text = "F-";
				NewRank_comp = 0;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 100 && com_Sco_av < 500) {
				com_Sco_text.text = "F";
				NewRank_comp = 1;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 500 && com_Sco_av < 1000) {
				com_Sco_text.text = "F+";
				NewRank_comp = 2;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 1000 && com_Sco_av < 5000) {
				com_Sco_text.text = "D-";
				NewRank_comp = 3;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 5000 && com_Sco_av < 10000) {
				com_Sco_text.text = "D";
				NewRank_comp = 4;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 10000 && com_Sco_av < 30000) {
				com_Sco_text.text = "D+";
				NewRank_comp = 5;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 30000 && com_Sco_av < 50000) {
				com_Sco_text.text = "C-";
				NewRank_comp = 6;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 50000 && com_Sco_av < 100000) {
				com_Sco_text.text = "C";
				NewRank_comp = 7;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 100000 && com_Sco_av < 200000) {
				com_Sco_text.text = "C+";
				NewRank_comp = 8;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 200000 && com_Sco_av < 500000) {
				com_Sco_text.text = "B-";
				NewRank_comp = 9;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 500000 && com_Sco_av < 1000000) {
				com_Sco_text.text = "B";
				NewRank_comp = 10;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 1000000 && com_Sco_av < 3000000) {
				com_Sco_text.text = "B+";
				NewRank_comp = 11;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 3000000 && com_Sco_av < 5000000) {
				com_Sco_text.text = "A-";
				NewRank_comp = 12;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}

			if (com_Sco_av >= 5000000 && com_Sco_av < 10000000) {
				com_Sco_text.text = "A";
				NewRank_comp = 13;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 10000000 && com_Sco_av < 20000000) {
				com_Sco_text.text = "A+";
				NewRank_comp = 14;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 20000000 && com_Sco_av < 50000000) {
				com_Sco_text.text = "S-";
				NewRank_comp = 15;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 50000000 && com_Sco_av < 100000000) {
				com_Sco_text.text = "S";
				NewRank_comp = 16;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 100000000 && com_Sco_av < 200000000) {
				com_Sco_text.text = "S+";
				NewRank_comp = 17;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 200000000 && com_Sco_av < 500000000) {
				com_Sco_text.text = "SS-";
				NewRank_comp = 18;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 500000000 && com_Sco_av < 1000000000) {
				com_Sco_text.text = "SS";
				NewRank_comp = 19;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 1000000000 && com_Sco_av < 10000000000) {
				com_Sco_text.text = "SS+";
				NewRank_comp = 20;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}
			if (com_Sco_av >= 10000000000) {
				com_Sco_text.text = "P";
				NewRank_comp = 21;
				CheckRank ();
				NowRank_comp = NewRank_comp;
			}




			// Concept labels show raw concept scores, not ranks.
			SetCCPS_text ();


			// Black when living funds cover the budget and red otherwise. An exactly equal amount
			// counts as affordable.
			if (Money_controll.living >= budget_total) {

				budget_text.color = Color.black;

			} else {

				budget_text.color = Color.red;

			}

			// money_text formats budget_total into budget_text and saves it. If the discount flag
			// is set, it first reduces budget_total to 70 percent.
			money_text ();


			// Same New, CheckRank, Now pattern for the budget arrow. The ladders above have
			// already copied each ability's New into Now, so only a budget change can raise an
			// arrow in this call.
			New_Budget = budget_total;
			CheckRank ();
			Now_Budget = New_Budget;

			// The first pass is silent. From the next call onward, rank and budget changes produce
			// arrows.
			if (ProducingOpen == false) {
				ProducingOpen = true;
			}


		}

		/// <summary>
		/// Concept version of the Now/New pattern: loads New from the static scores, lets
		/// CheckConcept raise arrows for any changes, records them as Now and refreshes the labels.
		/// </summary>
		public void abilty_sco_Controll_concept(){
			New_cool	= COOL_Sco;
			New_cute = CUTE_Sco;
			New_pretty = PRETTY_Sco;
			New_sexy = SEXY_Sco;



			CheckConcept ();

			Now_cool = New_cool;
			Now_cute = New_cute;
			Now_pretty =New_pretty;
			Now_sexy = New_sexy;





			SetCCPS_text ();
		}
		/// <summary>
		/// Writes the four concept scores as plain integers without group separators.
		/// </summary>
		public void SetCCPS_text(){
			COOL_Sco_text.text = String.Format ("{0}", COOL_Sco);
			CUTE_Sco_text.text = String.Format ("{0}",  CUTE_Sco);
			PRETTY_Sco_text.text = String.Format ("{0}", PRETTY_Sco);
			SEXY_Sco_text.text = String.Format ("{0}",  SEXY_Sco);
		}



		/// <summary>
		/// Raises one arrow for each concept score that differs from its Now value: Arrow_plusminus
		/// 0 for a rise, 1 for a drop, and nothing when equal. Unlike CheckRank, it is not gated on
		/// ProducingOpen.
		/// </summary>
		public void CheckConcept(){
			ConceptArrow = true;
			if (Now_cool < New_cool) {
				Pro_Arrow.Arrow_plusminus = 0;
				InstantArrowUnder ();
				SetPosition_cool ();
			}
			if (Now_cool > New_cool) {
				Pro_Arrow.Arrow_plusminus = 1;
				InstantArrowUnder ();
				SetPosition_cool ();
			}

			if (Now_cute < New_cute) {
				Pro_Arrow.Arrow_plusminus = 0;
				InstantArrowUnder ();
				SetPosition_cute ();
			}
			if (Now_cute > New_cute) {
				Pro_Arrow.Arrow_plusminus = 1;
				InstantArrowUnder ();
				SetPosition_cute ();
			}

			if (Now_pretty < New_pretty) {
				Pro_Arrow.Arrow_plusminus = 0;
				InstantArrowUnder ();
				SetPosition_pretty ();
			}
			if (Now_pretty > New_pretty) {
				Pro_Arrow.Arrow_plusminus = 1;
				InstantArrowUnder ();
				SetPosition_pretty ();
			}

			if (Now_sexy < New_sexy) {
				Pro_Arrow.Arrow_plusminus = 0;
				InstantArrowUnder ();
				SetPosition_sexy ();
			}
			if (Now_sexy > New_sexy) {
				Pro_Arrow.Arrow_plusminus = 1;
				InstantArrowUnder ();
				SetPosition_sexy ();
			}
		}
		/// <summary>
		/// Raises arrows for ability ranks whose Now and New differ, and for the budget when
		/// BudgetArrow is set. Nothing happens until ProducingOpen and
		/// ProducingIdol_controll.OpenProduce are both true. Example: NowAB_vocal 3 and NewAB_vocal
		/// 5 set Arrow_plusminus to 0 and place one arrow at the vocal column.
		/// </summary>
		public void CheckRank()
		{

			if (ProducingOpen && ProducingIdol_controll.OpenProduce) {
				if (NowAB_vocal < NewAB_vocal) {
					Pro_Arrow.Arrow_plusminus = 0;
					InstantArrowUnder ();
					SetPosition_vocal ();
				}
				if (NowAB_vocal > NewAB_vocal) {
					Pro_Arrow.Arrow_plusminus = 1;
					InstantArrowUnder ();
					SetPosition_vocal ();
				}

				if (NowAB_dance < NewAB_dance) {
					Pro_Arrow.Arrow_plusminus = 0;
					InstantArrowUnder ();
					SetPosition_dance ();
				}
				if (NowAB_dance > NewAB_dance) {
					Pro_Arrow.Arrow_plusminus = 1;
					InstantArrowUnder ();
					SetPosition_dance ();
				}

				if (NowRank_lyr < NewRank_lyr) {
					Pro_Arrow.Arrow_plusminus = 0;
					InstantArrowUnder ();
					SetPosition_lyric ();
				}
				if (NowRank_lyr > NewRank_lyr) {
					Pro_Arrow.Arrow_plusminus = 1;
					InstantArrowUnder ();
					SetPosition_lyric ();
				}

				if (NowRank_comp < NewRank_comp) {
					Pro_Arrow.Arrow_plusminus = 0;
					InstantArrowUnder ();
					SetPosition_comp ();
				}
				if (NowRank_comp > NewRank_comp) {
					Pro_Arrow.Arrow_plusminus = 1;
					InstantArrowUnder ();
					SetPosition_comp ();
				}
			// Budget arrows sit inside the same gate, so they also need ProducingOpen and
			// OpenProduce to be true.
			if (BudgetArrow) {
				if (Now_Budget < New_Budget) {
					Pro_Arrow.Arrow_plusminus = 0;
					InstantArrowUnder ();
					SetPosition_budget ();
				}
				if (Now_Budget > New_Budget) {
					Pro_Arrow.Arrow_plusminus = 1;
					InstantArrowUnder ();
					SetPosition_budget ();
				}	
			}
			}
		}

		/// <summary>
		/// Instantiates the arrow prefab under Main_panel and names it arrow_0 or arrow_1 from the
		/// current Arrow_plusminus, so callers set that value first.
		/// </summary>
		public void InstantArrowUnder()
		{
			parent = GameObject.Find ("Main_panel");

			// The prefab asset is kept so its local scale can be copied. SetParent without a
			// second argument keeps the world transform, which changes the child's local scale.
			pro_arrow_r = Resources.Load<GameObject> ("Prefab/PRODUCING/Pro_Arrow");
			pro_arrow = Instantiate (Resources.Load<GameObject> ("Prefab/PRODUCING/Pro_Arrow"));
			pro_arrow.name = "arrow_"+Pro_Arrow.Arrow_plusminus;
			pro_arrow.transform.SetParent (parent.transform);
			pro_arrow.transform.localScale = pro_arrow_r.transform.localScale;

		}


		/// <summary>
		/// Positions are in Main_panel local space. All four ability arrows share y 821 and differ
		/// only in x, one column per ability label.
		/// </summary>
		public void SetPosition_vocal()
		{
			pro_arrow.transform.localPosition = new Vector3 (-504, 821, 0);
		}
		public void SetPosition_dance()
		{
			pro_arrow.transform.localPosition = new Vector3 (-47, 821, 0);
		}
		public void SetPosition_lyric()
		{
			pro_arrow.transform.localPosition = new Vector3 (412, 821, 0);
		}
		public void SetPosition_comp()
		{
			pro_arrow.transform.localPosition = new Vector3 (881, 821, 0);
		}
		/// <summary>
		/// The budget arrow sits below the ability row, near the right-hand column.
		/// </summary>
		public void SetPosition_budget()
		{
			pro_arrow.transform.localPosition = new Vector3 (858, 572, 0);
		}


		/// <summary>
		/// Concept arrows share y 703, with x values close to the matching ability columns.
		/// </summary>
		public void SetPosition_cool()
		{
			pro_arrow.transform.localPosition = new Vector3 (-504, 703, 0);
		}
		public void SetPosition_cute()
		{
			pro_arrow.transform.localPosition = new Vector3 (-46, 703, 0);
		}
		public void SetPosition_pretty()
		{
			pro_arrow.transform.localPosition = new Vector3 (413, 703, 0);
		}
		public void SetPosition_sexy()
		{
			pro_arrow.transform.localPosition = new Vector3 (884, 703, 0);
		}




		/// <summary>
		/// During the tutorial (Tutorial_N 0), the tutorial pointer is moved before the topic
		/// picker opens.
		/// </summary>
		public void open_topic(){
			if (Tutorial_controll.Tutorial_N == 0) {
				TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (-495, 67, 0);
			}
			Main_controll.open_producing_topic ();

		}
		/// <summary>
		/// Same tutorial pointer handling, then the title picker opens.
		/// </summary>
		public void open_title(){
			if (Tutorial_controll.Tutorial_N == 0) {
				TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (570, 177, 0);
			}
			Main_controll.open_producing_title ();


		}

		/// <summary>
		/// Leaves step 1 after validating the choices and sets pro_buff from how well the concept
		/// fits the topic. Repeating the previous topic and concept gives -0.5. Otherwise each
		/// topic index from 0 to 39 names one concept worth +0.2 and one gamble concept; both of
		/// these go through Main_controll.PRODU_NOTIFI instead of advancing. Any other concept goes
		/// straight to btn_next1_1_controll and leaves pro_buff unchanged.
		/// </summary>
		public void btn_next1_controll(){
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			// A title_N of 0, no selected topic, or an empty concept string stops here. The
			// non-short-circuit | evaluates all three conditions.
			if (album_title_controll.title_N == 0 | !topic_pick_controll.TopicSelected | concetp_string == string.Empty) {
				Main_controll.notifi_7 ();

				return;
			}
			// At least one produced member is needed to continue.
			if (ProducingIdol_controll.NumofProduce <= 0) {
				Main_controll.notifi_7 ();

				return;
			}
			// Moves the tutorial pointer before the buff decision.
			if (Tutorial_controll.Tutorial_N == 0) {
				TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (541, -199, 0);
			}
				// Repeating last run's topic and concept returns early with the penalty, so the
				// topic table below is not consulted.
				if (produ_result_controll.Before_topic == topic_pick_controll.topic_select_N && produ_result_controll.Before_sub == concetp_string) {
					Main_controll.PRODU_NOTIFI ();


				pro_buff = -0.5f;


				return;
				}

				// Topic 0: the concept written by btn_concept_COOL gives +0.2. The CUTE concept
				// calls Random.Range(0, 10), whose int overload excludes 10, so 1 roll in 10 gives
				// +0.5 and the other 9 give -0.5.
				if (topic_pick_controll.topic_select_N == 0) { //선호테마 쿨
					if (concetp_string == "酷") { 
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "可爱") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						// Any other concept goes directly to step 2 with no notification.
						btn_next1_1_controll ();
					}
				} 
				// Across the table, topics 0 to 9 favour the COOL concept, 10 and 20 to 29 favour
				// PRETTY, 11 to 19 favour CUTE, and 30 to 39 favour SEXY. The gamble concept
				// varies from topic to topic.
				if (topic_pick_controll.topic_select_N == 1) { //선호테마  흑장미
					if (concetp_string == "酷") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 2) { //선호테마 에보닉
					if (concetp_string == "酷") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "漂亮") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 3) { //선호테마 마슈멜로우
					if (concetp_string == "酷") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 4) { //선호테마 젤리빈
					if (concetp_string == "酷") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 5) { //선호테마 판도라
					if (concetp_string == "酷") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 6) { //선호테마 포춘쿠키
					if (concetp_string == "酷") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "可爱") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 7) { //선호테마 고스트
					if (concetp_string == "酷") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "漂亮") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				}
				 
				if (topic_pick_controll.topic_select_N == 8) { //선호테마  시나몬롤
					if (concetp_string == "酷") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "可爱") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 9) { //선호테마 크로와상
					if (concetp_string == "酷") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "可爱") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				}

				// Topic 10 is the first to favour a concept other than COOL; here COOL becomes the
				// gamble.
				if (topic_pick_controll.topic_select_N == 10) { //선호테마 숲속의 크리스탈
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 11) { //선호테마 리틀프린세스
					if (concetp_string == "可爱") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 12) { //선호테마  봄의정원
					if (concetp_string == "可爱") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 13) { //선호테마 핑카벨
					if (concetp_string == "可爱") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "漂亮") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 14) { //선호테마 금성미녀
					if (concetp_string == "可爱") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 15) { //선호테마 악마의 유혹
					if (concetp_string == "可爱") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 16) { //선호테마 라벤더 꿀
					if (concetp_string == "可爱") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 17) { //선호테마 체리블라섬
					if (concetp_string == "可爱") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 18) { //선호테마 이름모를 꽃
					if (concetp_string == "可爱") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 19) { //선호테마 아네모네
					if (concetp_string == "可爱") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				}

				if (topic_pick_controll.topic_select_N == 20) { //선호테마 아마조네스
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 21) { //선호테마 트로이의 목마
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 22) { //선호테마 장미보석
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 23) { //선호테마 라벤더 솜사탕
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "可爱") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 24) { //선호테마 기생꽃
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 25) { //선호테마 해당화
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 26) { //선호테마 교살자의 붉은벽돌
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 27) { //선호테마 자스민
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "性感") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 28) { //선호테마 사막의 꽃
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 29) { //선호테마 진홍의 붉은울림
					if (concetp_string == "漂亮") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 30) { //선호테마 쥬스
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "漂亮") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 31) { //선호테마 버블티
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "可爱") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 32) { //선호테마 보라빛 향연
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 33) { //선호테마 루시펠
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "可爱") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 34) { //선호테마 팔라디운
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "漂亮") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 35) { //선호테마 데비
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "可爱") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 36) { //선호테마 세틀강 토끼
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 37) { //선호테마 전격 장난감
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "漂亮") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 38) { //선호테마 검은 잔상
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				if (topic_pick_controll.topic_select_N == 39) { //선호테마 기계식 시계
					if (concetp_string == "性感") {
						pro_buff = 0.2f;
						Main_controll.PRODU_NOTIFI ();
					} 
					else if (concetp_string == "酷") {
						if (UnityEngine.Random.Range (0, 10) == 0) {
							pro_buff = 0.5f;
						} else
							pro_buff = -0.5f;
						Main_controll.PRODU_NOTIFI ();
					}
					else {
						btn_next1_1_controll ();
					}
				} 

				// Reached on every non-early path, including topic indices outside 0 to 39. Those
				// match no block, so they neither notify nor advance.
				Main_controll.GameOBJ_name = "PRODUCING_Undo";

		

			

		}

		/// <summary>
		/// Moves to step 2 and shows undo. On the first visit it also creates the vocal and dance
		/// teacher cards; later visits after an undo keep the existing ones.
		/// </summary>
		public void btn_next1_1_controll(){
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			step_int = 2;
			btn_undo.SetActive(true);


			panel_step1.SetActive (false);
			panel_step2.SetActive (true);
			panel_step3.SetActive (false);
			panel_step4.SetActive (false);
			if (TeacherSelect_b_1 == false) {
			//버프 선생님

			Idol_T_major_N = 0;
			// Idol_T_major_N must be set before Instant_Idol_T. Each role gets one Instant_Idol_T
			// call followed by its own Instant_ method.
			_ProducingIdol_controll.Instant_Idol_T ();
			_ProducingIdol_controll.Instant_VocalT ();

			Idol_T_major_N = 1;
			_ProducingIdol_controll.Instant_Idol_T ();
			_ProducingIdol_controll.Instant_DanceT ();


			TeacherSelect_b_1 = true;
			}

		}

		/// <summary>
		/// Moves to step 3 once at least one vocal and one dance teacher are counted. The tutorial
		/// skips the budget check. Otherwise a budget above Money_controll.living spawns the
		/// NOTIFICATION prefab with notifi_N 1 and the screen stays on step 2.
		/// </summary>
		public void btn_next2_controll(){
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			

			if(Tutorial_controll.Tutorial_N == 0){
				// Both roles need at least one teacher; otherwise Main_controll.notifi_7 is called
				// and the step does not change.
				if (NumofVocalT > 0 && NumofDanceT > 0) {
					if(Tutorial_controll.Tutorial_N == 0){
						GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
					}

					step_int = 3;
					btn_undo.SetActive (true);


					panel_step1.SetActive (false);
					panel_step2.SetActive (false);
					panel_step3.SetActive (true);
					panel_step4.SetActive (false);


					// Lyric and composition teacher cards are created once, in the same way as the
					// step 2 cards.
					if (TeacherSelect_b_2 == false) {
						//버프 선생님

						Idol_T_major_N = 2;
						_ProducingIdol_controll.Instant_Idol_T ();
						_ProducingIdol_controll.Instant_LyricT ();

						Idol_T_major_N = 3;
						_ProducingIdol_controll.Instant_Idol_T ();
						_ProducingIdol_controll.Instant_CompT ();


						TeacherSelect_b_2 = true;
					}
				} else {
					Main_controll.notifi_7 ();
				}
			}
			else{
			

				// The notification is centred in Main_panel, and the prefab's scale is copied
				// after SetParent for the same reason as the arrows.
				if(budget_total > Money_controll.living){
				notification_controll.notifi_N = 1;
				Main_controll._child2 = Resources.Load<GameObject> ("Prefab/NOTIFICATION");
				Main_controll._child = Instantiate (Resources.Load<GameObject> ("Prefab/NOTIFICATION"));
				Main_controll._child.transform.SetParent (GameObject.Find("Main_panel").transform);
				Main_controll._child.transform.localPosition = new Vector3 (0, 0, 0);
				Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;	
				}
				else if (NumofVocalT > 0 && NumofDanceT > 0) {
					// Advances the running tutorial sequence through the TUTORIAL(Clone) instance.
					if(Tutorial_controll.Tutorial_N == 0){
						GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
					}

					step_int = 3;
					btn_undo.SetActive (true);


					panel_step1.SetActive (false);
					panel_step2.SetActive (false);
					panel_step3.SetActive (true);
					panel_step4.SetActive (false);


					if (TeacherSelect_b_2 == false) {
						//버프 선생님

						Idol_T_major_N = 2;
						_ProducingIdol_controll.Instant_Idol_T ();
						_ProducingIdol_controll.Instant_LyricT ();

						Idol_T_major_N = 3;
						_ProducingIdol_controll.Instant_Idol_T ();
						_ProducingIdol_controll.Instant_CompT ();


						TeacherSelect_b_2 = true;
					}
				} else {
					Main_controll.notifi_7 ();
				}

			}

		}




		/// <summary>
		/// Moves to step 4 when both lyric and composition teachers are present, using the same
		/// tutorial and budget rules as btn_next2_controll. A pending reopen of 2 shows panel 4
		/// directly; otherwise Main_controll.open_sub_concept_select takes over and the panels are
		/// left as they are.
		/// </summary>
		public void btn_next3_controll(){
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

			if(Tutorial_controll.Tutorial_N == 0){
				if (NumofLyricT > 0 && NumofCompT > 0) {

					// Only tutorial step 54 repositions the tutorial pointer here.
					if ( Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 54) {
						TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (545, -202, 0);
					}

					step_int = 4;
					btn_undo.SetActive (true);



					// Clearing reopen here keeps a later Start2 call from jumping to step 4 again.
					if (produ_notifi_controll.reopen == 2) {
						produ_notifi_controll.reopen = 0;
						panel_step1.SetActive (false);
						panel_step2.SetActive (false);
						panel_step3.SetActive (false);
						panel_step4.SetActive (true);
					} else {
						Main_controll.open_sub_concept_select ();
					}

					// GetFan runs on both branches once the step is entered.
					_ProducingIdol_controll.GetFan ();



				} else {
					Main_controll.notifi_7 ();

				}
			}
			else{
				// Same affordability gate as step 2: notifi_N 1 and a centred NOTIFICATION prefab,
				// with no step change.
				if( budget_total > Money_controll.living){
					notification_controll.notifi_N = 1;
					Main_controll._child2 = Resources.Load<GameObject> ("Prefab/NOTIFICATION");
					Main_controll._child = Instantiate (Resources.Load<GameObject> ("Prefab/NOTIFICATION"));
					Main_controll._child.transform.SetParent (GameObject.Find("Main_panel").transform);
					Main_controll._child.transform.localPosition = new Vector3 (0, 0, 0);
					Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;	
				}
				else if (NumofLyricT > 0 && NumofCompT > 0) {

					if ( Tutorial_controll.Tutorial_N == 0 && TUTORIAL.Tuto_Step_N == 54) {
						TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (545, -202, 0);
					}

					step_int = 4;
					btn_undo.SetActive (true);



					if (produ_notifi_controll.reopen == 2) {
						produ_notifi_controll.reopen = 0;
						panel_step1.SetActive (false);
						panel_step2.SetActive (false);
						panel_step3.SetActive (false);
						panel_step4.SetActive (true);
					} else {
						Main_controll.open_sub_concept_select ();
					}

					_ProducingIdol_controll.GetFan ();



				} else {
					Main_controll.notifi_7 ();

				}
			}

		}
		/// <summary>
		/// In the tutorial, sets tutorial step 57 and advances it before starting. The two checks
		/// are mutually exclusive, so Realbtn_next4_controll runs exactly once either way.
		/// </summary>
		public void btn_next4_controll(){
			if (Tutorial_controll.Tutorial_N == 0) {
				TUTORIAL.Tuto_Step_N = 57;
				GameObject.Find ("TUTORIAL(Clone)").GetComponent<TUTORIAL> ().NextBtn ();
				Realbtn_next4_controll ();
			}
			if (Tutorial_controll.Tutorial_N != 0) {
				Realbtn_next4_controll ();
			}
		}
		/// <summary>
		/// Starts production: plays main music, saves everything the running production needs to
		/// PlayerPrefs, notifies Main_controll through SetProducingNow, and destroys the screen.
		/// </summary>
		public void Realbtn_next4_controll()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();
			// Event_controller.NoEventFalse is also called by btn_exit outside the tutorial.
			Event_controller.NoEventFalse ();

			// pro_buff is saved as a float. ProducingNow 1 and Producing_Sec 60 are written as
			// fixed starting values.
			PlayerPrefs.SetFloat ("pro_buff", pro_buff);
			PlayerPrefs.SetInt ("ProducingNow", 1);
			PlayerPrefs.SetInt ("Producing_Sec", 60);
			PlayerPrefs.SetInt ("NumofProduce", ProducingIdol_controll.NumofProduce);
			// Sums and averages are saved as decimal strings, so readers must parse them back to
			// long.
			PlayerPrefs.SetString ("vocal_Sco", vocal_Sco.ToString());
			PlayerPrefs.SetString ("dance_Sco", dance_Sco.ToString());
			PlayerPrefs.SetString ("lyr_Sco", lyr_Sco.ToString());
			PlayerPrefs.SetString ("com_Sco", com_Sco.ToString());
			PlayerPrefs.SetString ("vocal_Sco_av", vocal_Sco_av.ToString());
			// The dance and lyric averages use the keys Dance_p and Vera_p instead of names
			// matching the other score keys; readers must use these exact keys.
			PlayerPrefs.SetString ("Dance_p", dance_Sco_av.ToString());
			PlayerPrefs.SetString ("Vera_p", lyr_Sco_av.ToString());
			PlayerPrefs.SetString ("com_Sco_av", com_Sco_av.ToString());

			PlayerPrefs.SetInt ("COOL_Sco", COOL_Sco);
			PlayerPrefs.SetInt ("CUTE_Sco", CUTE_Sco);
			PlayerPrefs.SetInt ("PRETTY_Sco", PRETTY_Sco);
			PlayerPrefs.SetInt ("SEXY_Sco", SEXY_Sco);
			// SetProducingNow is called after the pref writes above and before the member numbers
			// are saved.
			GameObject.Find ("Main_panel").GetComponent<Main_controll> ().SetProducingNow ();

			// One key per slot, ProduceIdolNumbers_0 upward, covering the full array length,
			// including slots the player may not have filled.
			for (int i = 0; i < _ProducingIdol_controll.ProduceIdolNumbers.Length; i++) {
				PlayerPrefs.SetString ("ProduceIdolNumbers_" + i, _ProducingIdol_controll.ProduceIdolNumbers [i]);
			}
			// The screen is found by its clone name, which assumes it was created from the
			// PRODUCING prefab.
			Destroy(GameObject.Find("PRODUCING(Clone)"));
		}

		/// <summary>
		/// Steps back one panel outside the tutorial. During the tutorial only the click sound and
		/// the ConceptArrow reset happen. The checks run in ascending order and each branch sets a
		/// value already tested above it, so one press moves back exactly one step: 4 to 3, 3 to 2,
		/// or 2 to 1.
		/// </summary>
		public void btn_undo_controll(){
			ConceptArrow = false;
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			if (Tutorial_controll.Tutorial_N != 0) {
				if (step_int == 1) {
					btn_undo.SetActive (false);

				}
				// Leaving step 2 discards the pro_buff chosen at step 1 and refreshes each member
				// card's image through produce_member.SetIdolImg.
				if (step_int == 2) {
					pro_buff = 0;

					step_int = 1;
					btn_undo.SetActive (false);


					panel_step1.SetActive (true);
					panel_step2.SetActive (false);
					panel_step3.SetActive (false);
					panel_step4.SetActive (false);

					// Iterates the direct children of Idol_Parent; each child must carry a
					// produce_member component.
					foreach (Transform child in _ProducingIdol_controll.Idol_Parent.transform) {				
						child.GetComponent<produce_member> ().SetIdolImg ();

					}

					// Restores the name that btn_next1_controll replaced with PRODUCING_Undo.
					Main_controll.GameOBJ_name = "PRODUCING(Clone)";

				}
				if (step_int == 3) {
					step_int = 2;

					panel_step1.SetActive (false);
					panel_step2.SetActive (true);
					panel_step3.SetActive (false);
					panel_step4.SetActive (false);

				}
				// Going back from step 4 clears the concept check marks. The teacher cards from
				// steps 2 and 3 stay as they are.
				if (step_int == 4) {
					step_int = 3;
					for(int i=0; i<concept_check.Length;i++){
						concept_check[i].SetActive(false);
					}
					panel_step1.SetActive (false);
					panel_step2.SetActive (false);
					panel_step3.SetActive (true);
					panel_step4.SetActive (false);

				}
			}
		}

		/// <summary>
		/// Stores the COOL concept and re-runs Start through StartAgain, so labels, ranks and
		/// sprites reflect it. Unlike the other three concept handlers, it also works during the
		/// tutorial.
		/// </summary>
		public void btn_concept_COOL()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			for (int i = 0; i < btn_concept.Length; i++) {
				btn_concept [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1");
			}
			btn_concept [0].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12");
			PlayerPrefs.SetString ("concetp_string", "酷");
			// StartAgain reads the concept back from PlayerPrefs, so SetString has to come first.
			StartAgain ();
			if (Tutorial_controll.Tutorial_N == 0) {
				TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (-675, -239, 0);
			}
		}

		public void btn_concept_CUTE()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			// During the tutorial this handler only plays the click sound.
			if (Tutorial_controll.Tutorial_N != 0) {
				for (int i = 0; i < btn_concept.Length; i++) {
					btn_concept [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1");
				}
				btn_concept [1].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12");
				PlayerPrefs.SetString ("concetp_string","可爱");
				StartAgain ();
				if (Tutorial_controll.Tutorial_N == 0) {
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (-675, -239, 0);
				}
			}
		}
		public void btn_concept_PRETTY()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			if (Tutorial_controll.Tutorial_N != 0) {
				for (int i = 0; i < btn_concept.Length; i++) {
					btn_concept [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1");
				}
				btn_concept [2].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12");
				PlayerPrefs.SetString ("concetp_string", "漂亮");
				StartAgain ();
				if (Tutorial_controll.Tutorial_N == 0) {
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (-675, -239, 0);
				}
			}
		}
		public void btn_concept_SEXY()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			if (Tutorial_controll.Tutorial_N != 0) {
				for (int i = 0; i < btn_concept.Length; i++) {
					btn_concept [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1");
				}
				btn_concept [3].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12");
				PlayerPrefs.SetString ("concetp_string", "性感");
				StartAgain ();
				if (Tutorial_controll.Tutorial_N == 0) {
					TUTORIAL.TutorialArrow.transform.localPosition = new Vector3 (-675, -239, 0);
				}
			}
		}



		/// <summary>
		/// Re-initialises the screen by calling producing_text.Start_1 and then Start on the
		/// PRODUCING(Clone) object, which also returns it to step 1.
		/// </summary>
		public void StartAgain(){
			

			// Both components are looked up by clone name on every call and kept in fields.
			_producing_text = GameObject.Find ("PRODUCING(Clone)").GetComponent<producing_text> ();
			_Producing_controll = GameObject.Find ("PRODUCING(Clone)").GetComponent<Producing_controll> ();
			_producing_text.Start_1();
			// Start re-runs everything, including the music switch, SetScores and the reopen
			// checks in Start2.
			_Producing_controll.Start();
		}

		/// <summary>
		/// Selects the hair tab by swapping the two tab sprites and re-highlights index 0 of the
		/// second concept row.
		/// </summary>
		public void btn_hair_controll()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			btn_hair.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_60_short");
			btn_clo.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_61_short");
			for (int i = 0; i < btn_concept.Length; i++) {
				btn_concept2 [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1_");
			}
			btn_concept2 [0].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_");

		}
		/// <summary>
		/// Mirror of btn_hair_controll for the clothes tab.
		/// </summary>
		public void btn_clo_controll()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			btn_hair.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_61_short");
			btn_clo.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("_60_short");
			for (int i = 0; i < btn_concept.Length; i++) {
				btn_concept2 [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1_");
			}
			btn_concept2 [0].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_");
		}
		/// <summary>
		/// The second-row handlers only move the highlight; they write no concept string and no
		/// pref.
		/// </summary>
		public void btn_concept2_COOL()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

			for (int i = 0; i < btn_concept.Length; i++) {
				btn_concept2 [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1_");
			}
			btn_concept2 [0].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_");
		}

		public void btn_concept2_CUTE()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			for (int i = 0; i < btn_concept.Length; i++) {
				btn_concept2 [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1_");
			}
			btn_concept2 [1].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_");
		}
		public void btn_concept2_PRETTY()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			for (int i = 0; i < btn_concept.Length; i++) {
				btn_concept2 [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1_");
			}
			btn_concept2 [2].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_");
		}
		public void btn_concept2_SEXY()
		{
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			for (int i = 0; i < btn_concept.Length; i++) {
				btn_concept2 [i].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_1_");
			}
			btn_concept2 [3].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("btn_12_");
		}



		/// <summary>
		/// Closes the screen without producing. Outside the tutorial it clears the static scores,
		/// teacher flags, OpenProduce, the budget, and the stored concept, title and topic prefs,
		/// then destroys PRODUCING(Clone). During the tutorial only the sounds play and the screen
		/// stays open.
		/// </summary>
		public void btn_exit(){
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().main_song();

			if (Tutorial_controll.Tutorial_N != 0) {
				Event_controller.NoEventFalse ();
				
			Main_controll.GameOBJ_name = String.Empty;

			COOL_Sco = 0;
			CUTE_Sco = 0;
			PRETTY_Sco = 0;
			SEXY_Sco = 0;

			vocal_Sco = 0;
			dance_Sco = 0;
			lyr_Sco = 0;
			com_Sco = 0;

				TeacherSelect_b_1 = false;
				TeacherSelect_b_2 = false;
				ProducingIdol_controll.OpenProduce = false;

				budget_total = 0;
				// Start2 and concept_check_controll read these prefs again, and topic_select_N
				// goes back to 0 for the next opening.
				PlayerPrefs.SetString ("budget_total_string", null);

				PlayerPrefs.SetString ("concetp_string", null);
				PlayerPrefs.SetString ("title_text", null);
				PlayerPrefs.SetInt ("topic_select_N", 0);
				Destroy (GameObject.Find("PRODUCING(Clone)"));
		

			}
		}

		/// <summary>
		/// Ad reward path. Outside the tutorial it shows the discount badge, sets SaleBudget_b, and
		/// reformats the budget, which applies the 70 percent price.
		/// </summary>
		public void AD_MakeSaleBudget(){
			GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
			if (Tutorial_controll.Tutorial_N != 0) {
				Discount_obj.SetActive(true);
                SaleBudget_b = true;
				money_text();
				// Every ad button is hidden once the discount is applied.
				for(int i=0; i<AdsBtns.Length; i++){
					AdsBtns[i].SetActive(false);
				}
			}
		}
		/// <summary>
		/// Formats budget_total into budget_text using unit label fields from Money_controll and
		/// text_controll.G_text, then saves the plain digits. Languages 1, 4, 5 and 6 group by
		/// 10^4, 10^8 and 10^12; all others group by 10^3, 10^6 and 10^9 using the same label
		/// fields.
		/// </summary>
		public void money_text(){
            // The discount is written back into budget_total, so both the saved and the displayed
            // budget are the reduced value. For example, 1000 becomes floor(1000 * 0.7f) = 700.
            if (SaleBudget_b) {
                SaleBudget_f = budget_total;
                budget_total = (long)Mathf.Floor(SaleBudget_f * 0.7f);
            }
            if(setting_controll.lang_int == "1"| setting_controll.lang_int == "4"| setting_controll.lang_int == "5"| setting_controll.lang_int == "6"){


			// living_G drops whole 10^12 units, living_100G drops whole 10^8 units, and living_10G
			// drops whole 10^4 units. Each narrower unit divides the wider one, so a zero wider
			// remainder means the narrower ones are zero too.
			long living_G = budget_total % 1000000000000;
			long living_100G = budget_total % 100000000;
			long living_10G = budget_total % 10000;
			// The ifs run from most detailed to shortest, and a later match overwrites an earlier
			// one, so the shortest form whose dropped parts are all zero wins. For 3 000 000 000
			// 000, all three remainders are 0 and the last match prints 3 followed by jo_s and
			// G_text.
			if (budget_total >= 1000000000000) {
				if (living_10G == 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", budget_total / 1000000000000, Money_controll.jo_s, living_G / 100000000,Money_controll.eok_s, living_100G / 10000,Money_controll.man_s,text_controll.G_text);
					}
				if (living_100G == 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3}{4}", budget_total / 1000000000000, Money_controll.jo_s, living_G / 100000000,Money_controll.eok_s, text_controll.G_text);
				}
				if (living_G == 0) {
					budget_text.text = String.Format ("{0:n0}{1}{2}", budget_total / 1000000000000,  Money_controll.jo_s, text_controll.G_text);
				}
				// All three remainders are nonzero, so the full four-part form is used.
				if (living_10G != 0 && living_100G != 0 && living_G != 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", budget_total / 1000000000000, Money_controll.jo_s, living_G / 100000000, Money_controll.eok_s, living_100G / 10000, Money_controll.man_s, living_10G, text_controll.G_text);
				}

			}



			// Example: 123 456 789 gives living_100G 23 456 789 and living_10G 6 789. Both are
			// nonzero, so the text is 1 eok_s 2,345 man_s 6,789; n0 inserts group separators for
			// the current culture.
			if (budget_total < 1000000000000 && budget_total >= 100000000) {
				if (living_10G == 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3}{4}", budget_total / 100000000,Money_controll.eok_s, living_100G / 10000,Money_controll.man_s, text_controll.G_text);
				}
				// Whole multiples of 10^8 collapse to a single part, overwriting the line above.
				if (living_100G == 0) {
					budget_text.text = String.Format ("{0:n0}{1}{2}", budget_total / 100000000, Money_controll.eok_s, text_controll.G_text);
				}

				if (living_10G != 0 && living_100G != 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5}", budget_total / 100000000,Money_controll.eok_s, living_100G / 10000,Money_controll.man_s, living_10G, text_controll.G_text);
				}
			}



			// Between 10^4 and 10^8: for 50 000, living_10G is 0 and the text is 5 followed by
			// man_s and G_text.
			if (budget_total < 100000000 && budget_total >= 10000) {

				if (living_10G == 0) {
					budget_text.text = String.Format ("{0:n0}{1}{2}", budget_total / 10000,Money_controll.man_s, text_controll.G_text);
				} else {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3}", budget_total / 10000,Money_controll.man_s, living_10G, text_controll.G_text);
				}
			}


			// Amounts below 10^4 print as one grouped number with G_text. A negative budget
			// matches no range and leaves the label unchanged.
			if (budget_total >= 0 && budget_total < 10000) {
				budget_text.text = String.Format ("{0:n0}{1}", budget_total, text_controll.G_text);
			}
		}
		else{


			// Same scheme with thousand-based units, so the same label fields stand for 10^9, 10^6
			// and 10^3 here.
			long living_G = budget_total % 1000000000;
			long living_100G = budget_total % 1000000;
			long living_10G = budget_total % 1000;
			if (budget_total >= 1000000000) {
				if (living_10G == 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}", budget_total / 1000000000, Money_controll.jo_s, living_G / 1000000,Money_controll.eok_s, living_100G / 1000,Money_controll.man_s, text_controll.G_text);
					}
				if (living_100G == 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3}{4}", budget_total / 1000000000, Money_controll.jo_s, living_G / 1000000,Money_controll.eok_s, text_controll.G_text);
				}
				if (living_G == 0) {
					budget_text.text = String.Format ("{0:n0}{1}{2}", budget_total / 1000000000,  Money_controll.jo_s, text_controll.G_text);
				}
				if (living_10G != 0 && living_100G != 0 && living_G != 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}", budget_total / 1000000000, Money_controll.jo_s, living_G / 1000000, Money_controll.eok_s, living_100G / 1000, Money_controll.man_s, living_10G, text_controll.G_text);
				}

			}



			// Example: 2 500 000 gives living_100G 500 000 and living_10G 0. Only the first if in
			// this range matches, printing 2 eok_s 500 man_s G_text.
			if (budget_total < 1000000000 && budget_total >= 1000000) {
				if (living_10G == 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3}{4}", budget_total / 1000000,Money_controll.eok_s, living_100G / 1000,Money_controll.man_s, text_controll.G_text);
				}
				if (living_100G == 0) {
					budget_text.text = String.Format ("{0:n0}{1}{2}", budget_total / 1000000, Money_controll.eok_s, text_controll.G_text);
				}

				if (living_10G != 0 && living_100G != 0) {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3} {4:n0}{5}", budget_total / 1000000,Money_controll.eok_s, living_100G / 1000,Money_controll.man_s, living_10G, text_controll.G_text);
				}
			}



			// Between 10^3 and 10^6: 4 000 prints 4 with man_s and G_text, while 4 250 adds 250 as
			// a second part.
			if (budget_total < 1000000 && budget_total >= 1000) {

				if (living_10G == 0) {
					budget_text.text = String.Format ("{0:n0}{1}{2}", budget_total / 1000,Money_controll.man_s, text_controll.G_text);
				} else {
					budget_text.text = String.Format ("{0:n0}{1} {2:n0}{3}", budget_total / 1000,Money_controll.man_s, living_10G, text_controll.G_text);
				}
			}


			// Amounts below 1000 print as they are with G_text.
			if (budget_total >= 0 && budget_total < 1000) {
				budget_text.text = String.Format ("{0:n0}{1}", budget_total, text_controll.G_text);
			}
		
			}

			// Saved on every call, after any discount, so the stored string always matches
			// budget_total.
			budget_total_string = budget_total.ToString();
			PlayerPrefs.SetString ("budget_total_string", budget_total_string);

		}

		/// <summary>
		/// Opens help page 0 under Money_panel. The prefab's local position and scale are copied
		/// because SetParent keeps the world transform by default.
		/// </summary>
		public void InstantHelp()
		{
			HELP.Help_N = 0;
			GameObject help;
			GameObject help_prefab;
			help_prefab = Resources.Load<GameObject> ("Prefab/HELP");
			help = Instantiate (Resources.Load<GameObject> ("Prefab/HELP"));
			help.transform.SetParent (GameObject.Find ("Money_panel").transform);
			help.transform.localPosition = help_prefab.transform.localPosition;
			help.transform.localScale = help_prefab.transform.localScale;
		}



}
