/*
 * Runs a numbered, step-by-step tutorial overlay. The static counter Tuto_Step_N holds the current
 * step. NextBtn and BackBtn move it by one and call SetPrafab, which redraws the explanation text
 * from localized rows, moves and resizes the panel, moves a shared arrow, and turns the Next
 * button on or off. Steps that switch Next off are advanced by other code, as FixedUpdate and
 * MakeCompanyName_Btn do here. TutorialQuitBtn and the SetRandomGroup methods end the tutorial,
 * store Tutorial_N = 1, remove the arrows and destroy this overlay. Reaching step 113 through
 * SetPrafab spawns a reward card instead.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component drives the whole overlay. It reads and writes the static step counter, so its
/// visible state always follows Tuto_Step_N and not any local copy.
/// </summary>
public class TUTORIAL : MonoBehaviour
{
    /// <summary>
    /// Main explanation label, rewritten by nearly every step of SetPrafab.
    /// </summary>
    public Text Info_t;
    /// <summary>
    /// Current tutorial step, shared by every instance because it is static. Start does not reset
    /// it, so a new overlay begins wherever the counter was left. Valid display steps run from 0 to
    /// 113; TutorialQuitBtn also writes 113 when the tutorial is cut short.
    /// </summary>
    public static int Tuto_Step_N = 0;

    /// <summary>
    /// Explanation panel. Its local position and RectTransform height are changed per step so it
    /// does not cover the control being pointed at.
    /// </summary>
    public GameObject TUTO_OBJ;

    /// <summary>
    /// Company-naming panel, opened at step 2 and by SetRandomGroup_BeforeCasting when no company
    /// name is stored yet.
    /// </summary>
    public GameObject TUTO_MakeCompanyName;

    /// <summary>
    /// Holder object for the Next button; the toggling itself goes through NextBtn_Img.
    /// </summary>
    public GameObject NextBtn_obj;

    /// <summary>
    /// Carries the Button, Animator and Image that SetNextBtnTrue and SetNextBtnFalse switch
    /// together.
    /// </summary>
    public GameObject NextBtn_Img;

    /// <summary>
    /// Extra button, hidden in Start, shown at steps 18, 28 and 58, and hidden again at steps 21
    /// and 51.
    /// </summary>
    public GameObject TextBtn;
    /// <summary>
    /// Overlay switched on at steps 44, 55 and 59 and off at steps 45, 56 and 61, as well as at
    /// Start and step 0.
    /// </summary>
    public GameObject Blank;

    /// <summary>
    /// Schedule explanation container, shown only during step 68.
    /// </summary>
    public GameObject ScheduleInfo;
    /// <summary>
    /// The three pages cycled by ScheduleInfoAni_0..2. Indices 0, 1 and 2 are used directly, so the
    /// array needs at least three entries.
    /// </summary>
    public GameObject[] ScheduleInfo_;
    /// <summary>
    /// Labels for the three schedule pages, filled from rows 1217 to 1219 at step 68.
    /// </summary>
    public Text[] ScheduleInfo_t;
    /// <summary>
    /// Set together with NewGroup_N, NewGroupName and GroupGender in SetRandomGroup_BeforeCasting.
    /// </summary>
    int RandomGender;
    int NewGroup_N;
    string NewGroupName;
    string GroupGender;

    /// <summary>
    /// List object found by name at step 13. FixedUpdate then polls its vertical position to detect
    /// the player dragging it.
    /// </summary>
    GameObject SNSList;
    /// <summary>
    /// One-shot latch, so the drag detection in FixedUpdate advances the tutorial at most once per
    /// instance.
    /// </summary>
    bool SNSListCheck = false;
    /// <summary>
    /// Per-instance latch that stops step 1 from paying out the starting money a second time when
    /// the player goes back and forward again.
    /// </summary>
    bool StartMoneyCheck = false;
    // Start is called before the first frame update
    void Start()
    {
        // The language key is loaded before anything else, because every text lookup below uses it
        // as the second index into text_controll.data.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // Runs before any row of text_controll.data is read in this method.
        text_controll.CustomProcess();
        // Only step 0 sets up the panel here. Any other stored step leaves the overlay as it was
        // authored until NextBtn or BackBtn calls SetPrafab.
        if (Tuto_Step_N == 0)
        {
            TUTO_OBJ.SetActive(true);
            Blank.SetActive(false);
            ScheduleInfo.SetActive(false);
            // Same width and height that SetPrafab uses for step 0, so Start and a return to step
            // 0 through BackBtn look identical.
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920,647);
            Info_t.text = string.Format("{0}", text_controll.data[1096][setting_controll.lang_int]);
            // Step 0 is plain reading, so the player must be able to press Next.
            SetNextBtnTrue();
        }
        // Hidden at startup whatever the step is. Only later steps in SetPrafab bring it back.
        TextBtn.SetActive(false);
    }

    public void notifi()
    {
        // The gift flag is set before the notification prefab is created.
        GotoLiving.gift_int = 3;

            // The prefab reference is kept only so its authored local position and scale can be
            // copied onto the instance.
            Main_controll._child2 = Resources.Load("Prefab/SCHE_NOTIFI") as GameObject;
            Main_controll._child = GameObject.Instantiate(Resources.Load("Prefab/SCHE_NOTIFI")) as GameObject;
            // SetParent keeps the world transform by default, so the next two lines restore the
            // prefab's local placement under Money_panel.
            Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    /// <summary>
    /// Fields of the company-naming panel. TextField_t holds the typed name, which step 3 and
    /// MakeCompanyName_Btn read directly.
    /// </summary>
    public Text Title_t;
    public Text CompanyName_t;
    public Text Entertext_t;
    public Text TextField_t;



    /// <summary>
    /// Shortcut that skips the tutorial. It prepares a random group and then ends the tutorial
    /// through TutorialQuitBtn.
    /// </summary>
    public void SetRandomGroup_BeforeCasting()
    {
            // The naming panel and arrow are set up only when no company name has been saved yet.
            if (!PlayerPrefs.HasKey("CompanyName"))
            {
                TUTO_MakeCompanyName.SetActive(true);
                Title_t.text = string.Format("{0}", text_controll.data[427][setting_controll.lang_int]);
                CompanyName_t.text = string.Format("{0}", text_controll.data[428][setting_controll.lang_int]);
                Entertext_t.text = string.Format("{0}", text_controll.data[429][setting_controll.lang_int]);

                InstantBlueArrow();
                // Same arrow position that step 2 of SetPrafab uses for the naming panel.
                TutorialArrow.transform.localPosition = new Vector3(569f, 110f, 0f);
            }

            // The integer overload of Random.Range excludes the upper bound, so this yields 0 or
            // 1. That makes exactly one of the two branches below run.
            RandomGender = Random.Range(0, 2);
            if (RandomGender == 0)
            {
                NewGroupName = "BOY_GROUP";
                GroupGender = "m";
            }
            if (RandomGender == 1)
            {
                NewGroupName = "GIRL_GROUP";
                GroupGender = "f";
            }
            // The group counter starts from zero for the new group.
            NewGroup_N = 0;
            
            // Sets the member limit of the group to 5 before the tutorial closes.
            manage_Group.Memeber_N_limit_0 = 5;

            // Ends the tutorial. TutorialQuitBtn also destroys TutorialArrow and this overlay, so
            // it must stay the last call here.
            TutorialQuitBtn();



    }

    /// <summary>
    /// Ends the tutorial with no setup of its own. The work is the same as TutorialQuitBtn.
    /// </summary>
    public void SetRandomGroup_AfterCasting()
    {


        TutorialQuitBtn();
    }

    /// <summary>
    /// Ends the tutorial at any step. It marks it finished in PlayerPrefs, removes every arrow this
    /// class created and destroys the overlay object.
    /// </summary>
    public void TutorialQuitBtn()
    {
        // The counter is set to the final step without calling SetPrafab, so LastPresent is not
        // triggered on this path.
        Tuto_Step_N = 113;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();


        // The flag is saved first and then read back, so the static Tutorial_N and the stored
        // preference agree.
        PlayerPrefs.SetInt("Tutorial_N", 1);
        Tutorial_controll.Tutorial_N = PlayerPrefs.GetInt("Tutorial_N");

        Main_controll.open_notice();
        // Destroy is deferred to the end of the frame, so removing children while this loop walks
        // Canvas's transform does not disturb the iteration.
        foreach (Transform child in GameObject.Find("Canvas").transform)
        {
            // The non-short-circuit | gives the same result as || here, because both sides are
            // plain name comparisons.
            if (child.name == "Tuto_arrow(Clone)" | child.name == "IdolArrow")
            {
                Destroy(child.gameObject);
            }
        }
        if (TutorialArrow != null) Destroy(TutorialArrow); // the arrows live under Money_panel and the idol, not Canvas
        if (moreArrow != null) Destroy(moreArrow);
        if (idolArrow != null) Destroy(idolArrow);

        // Destroying the overlay stops FixedUpdate and any pending schedule Invoke on this
        // component.
        Destroy(gameObject);
    }

    /// <summary>
    /// Advances one step and redraws. Other code in this class calls it as well, for example after
    /// a valid company name or once the list has been dragged far enough.
    /// </summary>
    public void NextBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // There is no upper clamp. Past 113 no branch in SetPrafab matches, so the overlay keeps
        // its last state.
        Tuto_Step_N++;
        SetPrafab();

    }
    /// <summary>
    /// Goes back one step and redraws. Step blocks set their own text, arrow and button state, so
    /// most can be re-entered. Below step 0 no branch matches and nothing changes.
    /// </summary>
    public void BackBtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Tuto_Step_N--;
        SetPrafab();

    }
    /// <summary>
    /// Makes Next clickable and animated and loads its normal sprite from Resources by name.
    /// </summary>
    public void SetNextBtnTrue()
    {
        NextBtn_Img.GetComponent<Button>().enabled = true;
        NextBtn_Img.GetComponent<Animator>().enabled = true;
        NextBtn_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_150_1_b_l_1");
    }
    /// <summary>
    /// Makes Next inert by disabling its Button and Animator and showing the alternative sprite.
    /// Progress on such steps has to come from the action being taught.
    /// </summary>
    public void SetNextBtnFalse()
    {
        NextBtn_Img.GetComponent<Button>().enabled = false;
        NextBtn_Img.GetComponent<Animator>().enabled = false;
        NextBtn_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("icon_150_1_b_l_1_g");
    }

    /// <summary>
    /// Redraws the overlay for Tuto_Step_N. Apart from steps 2, 3, 6 and 113, each step shows row
    /// 1096 + step; for example, step 12 shows row 1107 and step 112 shows row 1207. The blocks are
    /// separate ifs checked in order, not else-ifs, so a block that changes Tuto_Step_N lets a
    /// later block run in the same call.
    /// </summary>
    public void SetPrafab()
    {
        // Logs each redraw with the step number, which helps when tracing the order of steps.
        Debug.Log("Tuto_Step_N"+ Tuto_Step_N);

        if (Tuto_Step_N == 0)
        {
            TUTO_OBJ.SetActive(true);
            Blank.SetActive(false);
            ScheduleInfo.SetActive(false);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 647);
            Info_t.text = string.Format("{0}", text_controll.data[1096][setting_controll.lang_int]);
        }
        
        // Step 1 also puts the panel back at the centre of its parent.
        if (Tuto_Step_N == 1)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1097][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 0, 0);
            // The money grant is guarded so that Back then Next does not add it again on this
            // instance.
            if (!StartMoneyCheck)
            {
                StartMoneyCheck = true;
                GameObject.Find("BGM_cont").GetComponent<audio_controll>().cha_ching();
                // Adds 10,000,000 to Money_controll.living, then calls G_controll with the new
                // total.
                Money_controll.living = Money_controll.living + 10000000;
                Money_controll.G_controll();
            }

        }
        // The naming panel replaces the explanation panel. MakeCompanyName_Btn moves on from here
        // once the name is valid, since no Next press is needed.
        if (Tuto_Step_N == 2)
        {
            TUTO_OBJ.SetActive(false);
            TUTO_MakeCompanyName.SetActive(true);
            Title_t.text = string.Format("{0}", text_controll.data[427][setting_controll.lang_int]);
            CompanyName_t.text = string.Format("{0}", text_controll.data[428][setting_controll.lang_int]);
            Entertext_t.text = string.Format("{0}", text_controll.data[429][setting_controll.lang_int]);

            // Creates the shared arrow. Every later step that moves or toggles TutorialArrow
            // relies on it existing from this step or from SetRandomGroup_BeforeCasting.
            InstantBlueArrow();
            TutorialArrow.transform.localPosition= new Vector3(569f,110f,0f);
        }
        // Hides the naming panel and the arrow and greets the player with the name still in the
        // text field.
        if (Tuto_Step_N == 3)
        {
            TUTO_OBJ.SetActive(true);
            TUTO_MakeCompanyName.SetActive(false);
            TutorialArrow.SetActive(false);

            // Joins the typed name, "..", row 1098, a line break and row 1099. The name comes from
            // the input field, not PlayerPrefs, so it shows even though NextBtn runs before the
            // name is saved.
            Info_t.text = string.Format("{0}..{1}\n{2}", TextField_t.text,text_controll.data[1098][setting_controll.lang_int], text_controll.data[1099][setting_controll.lang_int]);
        }
        // Steps 4 to 11 walk the player through screens. Next stays disabled from here until step
        // 12 turns it back on.
        if (Tuto_Step_N == 4)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1100][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-211f, 1112f, 0f);

            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 5)
        {
            // A negative y moves the panel down its parent so the upper controls stay visible.
            TUTO_OBJ.transform.localPosition = new Vector3(0, -1413f, 0f);

            Info_t.text = string.Format("{0}", text_controll.data[1101][setting_controll.lang_int]);

        }
        if (Tuto_Step_N == 6)
        {

            Info_t.text = "LALALALALA";
        }
        if (Tuto_Step_N == 7)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1102][setting_controll.lang_int]);

        }

        if (Tuto_Step_N == 8)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1103][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-457f, 1112f, 0f);


        }

        if (Tuto_Step_N == 9)
        {
            TUTO_OBJ.transform.localPosition = new Vector3(0, -1413f, 0f);

            Info_t.text = string.Format("{0}", text_controll.data[1104][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-691f, 945f, 0f);

        }
        if (Tuto_Step_N == 10)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1105][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(544f, -282f, 0f);

        }

        if (Tuto_Step_N == 11)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1106][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(544f, -396f, 0f);

        }
        if (Tuto_Step_N == 12)
        {
            // The group name is read from the key "GroupName_" plus the current group index; for
            // group 2 that is "GroupName_2".
            string name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            Info_t.text = string.Format("{0}{1}", name, text_controll.data[1107][setting_controll.lang_int]);
            // Step 12 has no target to point at, so the arrow is hidden and Next is turned back
            // on.
            TutorialArrow.SetActive(false);

            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 13)
        {

            // Saves the list that FixedUpdate watches for the drag.
            SNSList = GameObject.Find("_4_list");
            string name = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
            Info_t.text = string.Format("{0}", text_controll.data[1108][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 802f, 0f);
            TutorialArrow.transform.localPosition = new Vector3(0f, -1493f, 0f);
            TutorialArrow.SetActive(true);
            // Only the first child of the arrow is relabelled and shown, because the loop breaks
            // after one pass.
            foreach (Transform child in TutorialArrow.transform)
            {
                child.GetComponent<Text>().text = "拖拽";
                child.gameObject.SetActive(true);
                break;
            }
            // Next is disabled because the drag detected in FixedUpdate advances this step.
            SetNextBtnFalse();

        }
        // A player who already has an SS rank from the gacha skips step 14. The counter becomes 15
        // and the step 15 block below runs in this same call.
        if (Tuto_Step_N == 14)
        {
            if (gacha_controll.GetSSRANK)
            {
                Tuto_Step_N = 15;
            }
            else
            {
                Info_t.text = string.Format("{0}", text_controll.data[1109][setting_controll.lang_int]);
                // Reparents the arrow under the "non" object, so the arrow coordinates from here
                // on are local to that parent. The other branch leaves it under Money_panel.
                TutorialArrow.transform.SetParent(GameObject.Find("non").transform);
                TutorialArrow.transform.localPosition = new Vector3(0f, 178f, 0f);
            }


        }
        // Reached either by Next from step 14 or directly by the skip above.
        if (Tuto_Step_N == 15)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1110][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0, -463f, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 578);
            TutorialArrow.transform.localPosition = new Vector3(229f, 949f, 0f);

        }
        if (Tuto_Step_N == 16)
        {
            TUTO_OBJ.transform.localPosition = new Vector3(0, 1190f, 0f);
            Info_t.text = string.Format("{0}", text_controll.data[1111][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(299f, -517f, 0f);

        }
        if (Tuto_Step_N == 17)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1112][setting_controll.lang_int]);

            TutorialArrow.transform.localPosition = new Vector3(745f, -754f, 0f);

        }
        if (Tuto_Step_N == 18)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1113][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);

            TutorialArrow.transform.localPosition = new Vector3(237f, -25f, 0f);

            SetNextBtnTrue();
            TextBtn.SetActive(true);
        }
        if (Tuto_Step_N == 19)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1114][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);

            TutorialArrow.transform.localPosition = new Vector3(-223f, 926f, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 20)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1115][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);

            TutorialArrow.transform.localPosition = new Vector3(-634, 566, 0f);
            SetNextBtnFalse();


        }
        if (Tuto_Step_N == 21)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1116][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(623, 47, 0f);
            SetNextBtnFalse();
            TextBtn.SetActive(false);
        }
        if (Tuto_Step_N == 22)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1117][setting_controll.lang_int]);
            SetNextBtnFalse();
        }

        if (Tuto_Step_N == 23)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1118][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(623, -136, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 24)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1119][setting_controll.lang_int]);
            SetNextBtnFalse(); ;
        }
        if (Tuto_Step_N == 25)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1120][setting_controll.lang_int]);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 26)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1121][setting_controll.lang_int]);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 27)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1122][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-587, 772, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 28)
        {
            TUTO_OBJ.transform.localPosition = new Vector3(0, -463f, 0f);
            Info_t.text = string.Format("{0}", text_controll.data[1123][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(766, 1149, 0f);
            SetNextBtnFalse();
            TextBtn.SetActive(true);
        }
        if (Tuto_Step_N == 29)
        {
            TUTO_OBJ.transform.localPosition = new Vector3(0, 967, 0f);
            Info_t.text = string.Format("{0}", text_controll.data[1124][setting_controll.lang_int]);
            SetNextBtnTrue();
        }
        // The arrow that sits on an idol in the office is removed, and the shared arrow returns to
        // Money_panel.
        if (Tuto_Step_N == 30)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1125][setting_controll.lang_int]);
            // The idol count for the current group, read from "NumofIdols_" plus the group index.
            int numofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);

           
            setIdolsinOffice office = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
            
            // GameObject.Find with slashes walks a path; for example, 4 idols and
            // SpecialIdol_Numbers 1 give "Me_Idol_AI_/4/1/Tuto_arrow(Clone)".
            Destroy(GameObject.Find("Me_Idol_AI_/" + numofIdols + "/" + office.SpecialIdol_Numbers + "/Tuto_arrow(Clone)"));
            TutorialArrow.SetActive(true);
            // Moves the shared arrow back under Money_panel, since step 14 may have reparented it
            // under "non".
            TutorialArrow.transform.SetParent(GameObject.Find("Money_panel").transform);
            TutorialArrow.transform.localPosition = new Vector3(391f, -1139f, 0f);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 0f, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);

            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 31)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1126][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-536f, -341f, 0f);
            TUTO_OBJ.transform.localPosition = new Vector3(0f, 1157, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 513);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 32)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1127][setting_controll.lang_int]);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 33)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1128][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 34)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1129][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-458f, 931f, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 35)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1130][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();

        }
        if (Tuto_Step_N == 36)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1131][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);

            TutorialArrow.transform.localPosition = new Vector3(609f, 42f, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 37)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1132][setting_controll.lang_int]);


            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(609f, 547f, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 38)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1133][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-146f, 931f, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 39)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1134][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();

        }
        if (Tuto_Step_N == 40)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1135][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);

            TutorialArrow.transform.localPosition = new Vector3(646f, -591f, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 41)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1136][setting_controll.lang_int]);

            TutorialArrow.SetActive(true);

            TutorialArrow.transform.localPosition = new Vector3(649f, -170f, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 42)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1137][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();

        }
        if (Tuto_Step_N == 43)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1138][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);

            TutorialArrow.transform.localPosition = new Vector3(161f, 931f, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 44)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1139][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
            Blank.SetActive(true);
        }
        if (Tuto_Step_N == 45)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1140][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(460f, 931f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Blank.SetActive(false);
        }
        if (Tuto_Step_N == 46)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1141][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 47)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1142][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 48)
        {

            Info_t.text = string.Format("{0}", text_controll.data[1143][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(602f, 576f, 0f);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 49)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1144][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0, -1411, 0f);
            TutorialArrow.transform.localPosition = new Vector3(763f, 1169f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 50)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1145][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 0, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);
            TutorialArrow.transform.localPosition = new Vector3(-757f, -1128f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 51)
        {
            TextBtn.SetActive(false);
            Info_t.text = string.Format("{0}", text_controll.data[1146][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, -1006f, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 542);
            TutorialArrow.transform.localPosition = new Vector3(-757f, -1128f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 52)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1147][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 173f, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 663);
            TutorialArrow.transform.localPosition = new Vector3(-576f, 988f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnTrue();

        }
        if (Tuto_Step_N == 53)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1148][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 1181f, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 586.6f);
            TutorialArrow.transform.localPosition = new Vector3(-535f, 290f, 0f);
            // A second arrow is created so two controls can be pointed at together.
            // InstantBlueArrow_More removes the previous one first, so going back and forth
            // between steps 53 and 54 does not pile up arrows.
            InstantBlueArrow_More();
            moreArrow.transform.localPosition = new Vector3(-535f, -554f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 54)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1149][setting_controll.lang_int]);

            TutorialArrow.transform.localPosition = new Vector3(-535f, 290f, 0f);
            // Recreated on entry to step 54 as well, so the second arrow exists even when this
            // step is reached through BackBtn.
            InstantBlueArrow_More();
            moreArrow.transform.localPosition = new Vector3(-535f, -554f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 55)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1150][setting_controll.lang_int]);

            TutorialArrow.transform.localPosition = new Vector3(-793f, 849f, 0f);
            TutorialArrow.SetActive(true);
            Blank.SetActive(true);
            SetNextBtnTrue();

        }
        if (Tuto_Step_N == 56)
        {

            Info_t.text = string.Format("{0}", text_controll.data[1151][setting_controll.lang_int]);
            Blank.SetActive(false);
            SetNextBtnFalse();


            // Asks the inventory to raise its new-hair notices so the next steps have something to
            // point at.
            GameObject.Find("proINVENTORY").GetComponent<Inventory>().SetNewNotices_Hair();

        }
        if (Tuto_Step_N == 57)
        {

            Info_t.text = string.Format("{0}", text_controll.data[1152][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(570f, -1314f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();


        }
        if (Tuto_Step_N == 58)
        {
            TextBtn.SetActive(true);

            Info_t.text = string.Format("{0}", text_controll.data[1153][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0, 0f, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);
            TutorialArrow.transform.localPosition = new Vector3(-381f, -1128f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 59)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1154][setting_controll.lang_int]);


            TUTO_OBJ.transform.localPosition = new Vector3(0, 1201, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 639.5f);
            TutorialArrow.transform.localPosition = new Vector3(-402, 932, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnTrue();
            Blank.SetActive(true);
        }
        if (Tuto_Step_N == 60)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1155][setting_controll.lang_int]);

            TutorialArrow.SetActive(true);
            SetNextBtnTrue();


        }

        if (Tuto_Step_N == 61)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1156][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(676f, 81f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();
            Blank.SetActive(false);
        }
        if (Tuto_Step_N == 62)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1157][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(461f, 459f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 63)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1158][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(676f, 81f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 64)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1159][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(569f, -1302f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 65)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1160][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(-648f, -1360f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 66)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1161][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(142f, -1202f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 67)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1162][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(-648f, -1360f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 68)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1163][setting_controll.lang_int]);

            TutorialArrow.SetActive(false);
            SetNextBtnFalse();

            // Shows the three-page schedule explainer and starts its timed cycle.
            ScheduleInfo.SetActive(true);
            ScheduleInfo_t[0].text = string.Format("{0}", text_controll.data[1217][setting_controll.lang_int]);
            ScheduleInfo_t[1].text = string.Format("{0}", text_controll.data[1218][setting_controll.lang_int]);
            ScheduleInfo_t[2].text = string.Format("{0}", text_controll.data[1219][setting_controll.lang_int]);
            // Starts the loop: page 0, then page 1 after 3 s, page 2 after 6 s, and page 0 again
            // after 9 s, until the cycle is cancelled.
            ScheduleInfoAni_0();
        }
        if (Tuto_Step_N == 69)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1164][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 1278, 0f);
            SetNextBtnFalse();

            ScheduleInfo.SetActive(false);
            // Each page method schedules the next one by name, so all three names are cancelled to
            // stop the loop at whatever point it has reached.
            CancelInvoke("ScheduleInfoAni_0");
            CancelInvoke("ScheduleInfoAni_1");
            CancelInvoke("ScheduleInfoAni_2");
        }
        if (Tuto_Step_N == 70)
        {
            // Recolours the panel with an opaque RGB of 44, 224, 212 for this part of the
            // tutorial.
            TUTO_OBJ.GetComponent<Image>().color = new Color32(44, 224, 212, 255);
            // The last sibling is drawn on top in Unity UI, so this keeps the overlay, and then
            // the arrow, above other panels under the same parents.
            gameObject.transform.SetAsLastSibling();
            Info_t.text = string.Format("{0}", text_controll.data[1165][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 1114, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 624.6f);
            TutorialArrow.transform.SetAsLastSibling();
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(521f, -290f, 0f);


        }
        if (Tuto_Step_N == 71)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1166][setting_controll.lang_int]);
            SetNextBtnFalse();

        }
        if (Tuto_Step_N == 72)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1167][setting_controll.lang_int]);
            gameObject.transform.SetAsLastSibling();
            TutorialArrow.transform.SetAsLastSibling();


            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(664f, 733f, 0f);

            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 73)
        {
            // Switches the panel to an opaque RGB of 255, 191, 15 for the rest of the tutorial.
            TUTO_OBJ.GetComponent<Image>().color = new Color32(255, 191, 15, 255);
            Info_t.text = string.Format("{0}", text_controll.data[1168][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 0, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);

            TutorialArrow.transform.localPosition = new Vector3(-762f, -1113f, 0f);
            SetNextBtnFalse();


        }
        if (Tuto_Step_N == 74)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1169][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0, 1199F, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 643);

            TutorialArrow.SetActive(false);
            SetNextBtnTrue();


        }
        if (Tuto_Step_N == 75)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1170][setting_controll.lang_int]);
            SetNextBtnTrue();


        }
        if (Tuto_Step_N == 76)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1171][setting_controll.lang_int]);

            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(661, 923, 0f);
            SetNextBtnFalse();


        }

        if (Tuto_Step_N == 77)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1172][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 1084, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 681);
            TutorialArrow.transform.localPosition = new Vector3(-558, -272, 0f);
            SetNextBtnTrue();



        }

        if (Tuto_Step_N == 78)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1173][setting_controll.lang_int]);

            TutorialArrow.transform.localPosition = new Vector3(-636, 0, 0f);
            SetNextBtnTrue();


        }
        if (Tuto_Step_N == 79)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1174][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(-558, -272, 0f);

            SetNextBtnFalse();

        }

        if (Tuto_Step_N == 80)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1175][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(515, -255, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 81)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1176][setting_controll.lang_int]);


            TutorialArrow.transform.localPosition = new Vector3(-558, -272, 0f);
            SetNextBtnTrue();
        }

        if (Tuto_Step_N == 82)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1177][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(508, 230, 0f);
            SetNextBtnTrue();

        }

        if (Tuto_Step_N == 83)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1178][setting_controll.lang_int]);

            SetNextBtnTrue();

        }

        if (Tuto_Step_N == 84)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1179][setting_controll.lang_int]);
            SetNextBtnTrue();
        }


        if (Tuto_Step_N == 85)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1180][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-629, 230, 0f);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 86)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1181][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(14, -281, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 87)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1182][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 1088, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 672.6f);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(0, -1147, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 88)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1183][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 1212, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 606.8f);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();



        }

        if (Tuto_Step_N == 89)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1184][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-650, 522, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 90)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1185][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-608, 986, 0f);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 91)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1186][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-641, 75, 0f);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 92)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1187][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(641, 82, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 93)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1188][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-529, -587, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 94)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1189][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(560f, -1296f, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 95)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1190][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0, 1082, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 666.4f);
            TutorialArrow.transform.localPosition = new Vector3(-39f, 659f, 0f);
            TutorialArrow.SetActive(true);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 96)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1191][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(5, -843, 0f);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 97)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1192][setting_controll.lang_int]);
            TutorialArrow.transform.localPosition = new Vector3(-555, -9, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 98)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1193][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(524, 3, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 99)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1194][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0, 1160.4f, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 526);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(651, 933, 0f);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 100)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1195][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(-577f, -1254f, 0f);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 101)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1196][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(10, 895, 0f);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 102)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1197][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(220, 895, 0f);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 103)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1198][setting_controll.lang_int]);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(220, 895, 0f);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 104)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1199][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 105)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1200][setting_controll.lang_int]);
            
            // The draw order is raised again, since other UI may have been added under the same
            // parents since step 72.
            TutorialArrow.transform.SetAsLastSibling();
            gameObject.transform.SetAsLastSibling();

            TUTO_OBJ.transform.localPosition = new Vector3(0, 831, 0f);
            TutorialArrow.SetActive(true);
            TutorialArrow.transform.localPosition = new Vector3(663, 475, 0f);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 106)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1201][setting_controll.lang_int]);

            TUTO_OBJ.transform.localPosition = new Vector3(0, 1083.6f, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 687.5f);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 107)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1202][setting_controll.lang_int]);

            // Points at the first idol in the office. SetIdolArrow replaces any earlier idol
            // arrow, so entering this step again does not add a second one.
            SetIdolArrow();
            TutorialArrow.SetActive(false);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 108)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1203][setting_controll.lang_int]);

            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 109)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1204][setting_controll.lang_int]);

            TutorialArrow.SetActive(false);
            // Recreates the idol arrow for this step.
            SetIdolArrow();
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 110)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1205][setting_controll.lang_int]);

            TutorialArrow.SetActive(false);
            SetNextBtnFalse();
        }
        if (Tuto_Step_N == 111)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1206][setting_controll.lang_int]);
            TUTO_OBJ.transform.localPosition = new Vector3(0, 0f, 0f);
            TUTO_OBJ.GetComponent<RectTransform>().sizeDelta = new Vector2(1920, 684);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();
        }
        if (Tuto_Step_N == 112)
        {
            Info_t.text = string.Format("{0}", text_controll.data[1207][setting_controll.lang_int]);
            TutorialArrow.SetActive(false);
            SetNextBtnTrue();



        }
        // The final step of the tutorial spawns the reward card. The overlay itself is removed
        // only by TutorialQuitBtn.
        if (Tuto_Step_N == 113)
        {
            LastPresent();
        }

    }

    /// <summary>
    /// Arrow attached to an idol, kept so it can be replaced by SetIdolArrow and removed by
    /// TutorialQuitBtn.
    /// </summary>
    GameObject idolArrow;

    /// <summary>
    /// Places an arrow named "IdolArrow" above the first idol in the office, replacing any previous
    /// one.
    /// </summary>
    public void SetIdolArrow()
    {
        GameObject arrow_prefab;
        GameObject arrow;
        if (idolArrow != null) Destroy(idolArrow);

        // Uses index 0 of IdolsObjs, so the office must have at least one idol object at this
        // point.
        GameObject idol = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().IdolsObjs[0];

        arrow_prefab = Resources.Load("Prefab/TUTORIAL/Tuto_arrow") as GameObject;
        arrow = GameObject.Instantiate(Resources.Load("Prefab/TUTORIAL/Tuto_arrow")) as GameObject;
        // Renamed from the default "(Clone)" name, which matters for the name checks in
        // TutorialQuitBtn.
        arrow.name = "IdolArrow";
        arrow.transform.SetParent(idol.transform);
        // Placed 282 units above the idol's origin, in the idol's own local space.
        arrow.transform.localPosition = new Vector3(0, 282f, 0);
        // Restores the authored scale, which SetParent would otherwise adjust to keep the world
        // size.
        arrow.transform.localScale = arrow_prefab.transform.localScale;
        idolArrow = arrow;
    }

    /// <summary>
    /// First page of the schedule cycle. It shows only page 0 and schedules page 1 in 3 seconds.
    /// </summary>
    public void ScheduleInfoAni_0()
    {
        ScheduleInfo_[0].SetActive(true);
        ScheduleInfo_[1].SetActive(false);
        ScheduleInfo_[2].SetActive(false);
        Invoke("ScheduleInfoAni_1",3f);
    }
    /// <summary>
    /// Second page. It shows only page 1 and schedules page 2 in 3 seconds.
    /// </summary>
    public void ScheduleInfoAni_1()
    {
        ScheduleInfo_[1].SetActive(true);
        ScheduleInfo_[0].SetActive(false);
        ScheduleInfo_[2].SetActive(false);
        Invoke("ScheduleInfoAni_2", 3f);
    }

    /// <summary>
    /// Third page. It shows only page 2 and schedules page 0 again, which closes the loop that step
    /// 69 cancels.
    /// </summary>
    public void ScheduleInfoAni_2()
    {
        ScheduleInfo_[2].SetActive(true);
        ScheduleInfo_[0].SetActive(false);
        ScheduleInfo_[1].SetActive(false);
        Invoke("ScheduleInfoAni_0", 3f);
    }

        /// <summary>
        /// Spawns the LuckyResultCard prefab under Money_panel at its authored local position and
        /// scale.
        /// </summary>
        public void LastPresent()
    {
        GameObject last_r;
        GameObject last;

        last_r = Resources.Load("Prefab/LuckyResultCard") as GameObject;
        last = GameObject.Instantiate(Resources.Load("Prefab/LuckyResultCard")) as GameObject;
        last.transform.SetParent(GameObject.Find("Money_panel").transform);
        last.transform.localPosition = last_r.transform.localPosition;
        last.transform.localScale = last_r.transform.localScale;
    }

    /// <summary>
    /// Watches for the drag taught at step 13. While the step is 13 and the latch is clear, it
    /// advances once the list has moved up far enough.
    /// </summary>
    public void FixedUpdate()
    {
        if (SNSListCheck == false && Tuto_Step_N == 13)
        {

            // The list counts as dragged once its local y goes above 60 units.
            if (SNSList.transform.localPosition.y > 60)
            {
                // Runs step 14 before the label is hidden and the latch is set, so SetPrafab sees
                // the state of step 14.
                NextBtn();
                // GameObject.Find returns only active objects, and the implicit bool check skips
                // the hide when none is found.
                if (GameObject.Find("Tuto_arrow_t"))
                {
                    GameObject.Find("Tuto_arrow_t").SetActive(false);
                }
                // Set last, so the advance happens once per instance even though FixedUpdate keeps
                // running.
                SNSListCheck = true;

            }
        }
    }

    /// <summary>
    /// Validates and saves the typed company name. An empty field does nothing, a name with a
    /// reserved character shows a notice, and any other name advances to step 3 and is stored.
    /// </summary>
    public void MakeCompanyName_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();


        if (TextField_t.text.Length > 0)
        {



            // The company history string written below uses ',', ':' and '=' as separators, and
            // '/' and '_' are rejected as well. A name containing any of these five characters is
            // not stored.
            bool hasSlash = TextField_t.text.Contains("/");
            bool hasUnderscore = TextField_t.text.Contains("_");
            bool hasEquals = TextField_t.text.Contains("=");
            bool hasColon = TextField_t.text.Contains(":");
            bool hasComma = TextField_t.text.Contains(",");
            // The non-short-circuit | evaluates all five flags, with the same result as ||.
            if (hasSlash | hasUnderscore | hasEquals| hasColon| hasComma)
            {
                Notice();
  
            }
              
            
            // This is the exact negation of the test above, so exactly one of the two branches
            // runs for a non-empty name.
            if (hasSlash == false & hasUnderscore == false & hasEquals == false & hasColon == false & hasComma == false)
            {
                // Advances first; step 3 reads the name from the text field, so the save order
                // below does not affect what it shows.
                NextBtn();
                PlayerPrefs.SetString("CompanyName", TextField_t.text);
                // Called before CallTime.local is read for the start date and the history entry.
                CallTime.GetNetworkTime();
                // Stores only the date part of the local time, as a string.
                manage_company.CompanyStartTime = CallTime.local.Date.ToString();

                // GetString returns an existing history unchanged and uses the built value only
                // when none is stored. For company "Star" in month 3 the new value ends with
                // ",3:Star=0", preceded by the year.
                string prv = PlayerPrefs.GetString("CompanyHistory_st", CallTime.local.Year.ToString() + "," + CallTime.local.Month.ToString() + ":" + TextField_t.text + "=" + "0");
                // Writes the history back, which matters only when the default above was used.
                PlayerPrefs.SetString("CompanyHistory_st", prv);


            }
        }


    }

    /// <summary>
    /// Shows the rejected-name notification under Money_panel at the prefab's authored placement.
    /// </summary>
    public void Notice()
    {
        // The notification type is set before the prefab is created.
        notification_controll.notifi_N = 29;
        GameObject child_r;
        GameObject child;


        child_r = Resources.Load("Prefab/NOTIFICATION") as GameObject;
        child = GameObject.Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        child.transform.SetParent(GameObject.Find("Money_panel").transform);
        child.transform.localPosition = child_r.transform.localPosition;
        child.transform.localScale = child_r.transform.localScale;
    }

    /// <summary>
    /// Shared arrow used by almost every step. It is static, so one arrow exists across instances
    /// until TutorialQuitBtn destroys it.
    /// </summary>
    public static GameObject TutorialArrow;
    /// <summary>
    /// Prefab reference kept only to copy its local scale onto the instance.
    /// </summary>
    public static GameObject TutorialArrow_r;
    // blue arrow초기화
    public static void InstantBlueArrow()
    {
        // Removes the previous arrow, so calling this again at step 2 or from
        // SetRandomGroup_BeforeCasting does not leave stray copies.
        if (TutorialArrow != null) Destroy(TutorialArrow);
        TutorialArrow_r = Resources.Load("Prefab/TUTORIAL/Tuto_arrow") as GameObject;
        TutorialArrow = GameObject.Instantiate(Resources.Load("Prefab/TUTORIAL/Tuto_arrow")) as GameObject;
        // Money_panel must exist in the scene, because GameObject.Find returns null when it does
        // not.
        TutorialArrow.transform.SetParent(GameObject.Find("Money_panel").transform);
        TutorialArrow.transform.localScale = TutorialArrow_r.transform.localScale;

    }

    /// <summary>
    /// Second arrow used at steps 53 and 54, removed in TutorialQuitBtn.
    /// </summary>
    GameObject moreArrow;
    GameObject moreArrow_r;

    /// <summary>
    /// Same pattern as InstantBlueArrow, but kept in an instance field so it can coexist with
    /// TutorialArrow.
    /// </summary>
    public void InstantBlueArrow_More()
    {
        // Replaces any earlier second arrow instead of stacking a new one.
        if (moreArrow != null) Destroy(moreArrow);
        moreArrow_r = Resources.Load("Prefab/TUTORIAL/Tuto_arrow") as GameObject;
        moreArrow = GameObject.Instantiate(Resources.Load("Prefab/TUTORIAL/Tuto_arrow")) as GameObject;
        moreArrow.transform.SetParent(GameObject.Find("Money_panel").transform);
        moreArrow.transform.localScale = moreArrow_r.transform.localScale;

    }
}
