/*
 * Builds the office scene and moves it up through tiers 0 to 4. Room levels are loaded from
 * PlayerPrefs into static counters. The current tier decides which room prefabs go under
 * Furn_Parent, which background sprite is shown and where the van sits. Start calls GetData and
 * then CheckOfficeLevel. That method stops running trainings, promotes the tier when every shop
 * and company level threshold is met, destroys the old furniture and calls SetBackground to
 * rebuild it. SetBackground also schedules the teacher setup and the training parent lookup.
 * SetNewOfficeRooms swaps single rooms when shop upgrade flags are set, and the trophy methods
 * place a trophy button and up to three mini trophies on the office prefab.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects set_teacher, training_controll and setIdolsinOffice on the same GameObject, because
/// Start and CheckOfficeLevel fetch them with GetComponent.
/// </summary>
public class office_controll : MonoBehaviour
{
    /// <summary>
    /// Its Image sprite is replaced by SetOfficeImage. SetNewOfficeRooms scans its children by name
    /// to remove replaced rooms and teacher icons.
    /// </summary>
    public GameObject backgroundImg;
    /// <summary>
    /// Current office tier. It is read from the "Office_N" key, raised by one per promotion and
    /// checked against 0 through 4 by the tier blocks. It picks the prefab folder p_roomN and the
    /// background sprite office_bg_N.
    /// </summary>
    static public int Office_N;

    training_controll _training_controll;

    public GameObject[] Teacher_parent;

    /// <summary>
    /// Per-room upgrade levels, loaded by GetData. Each one is the last number in its room's prefab
    /// name, for example Off_N picks Off_{tier}_{Off_N}.
    /// </summary>
    static public int Off_N;
    static public int Prac_N;
    static public int Reco_N;
    static public int Vera_N;
    static public int Act_N;
    static public int Write_N;
    static public int Comp_N;
    static public int Ven_N;

    /// <summary>
    /// Prefab assets loaded from Resources. They serve only as templates whose local position and
    /// scale are copied onto the instances.
    /// </summary>
    GameObject Off_obj_r;
    GameObject Prac_obj_r;
    GameObject Reco_obj_r;
    GameObject Vera_obj_r;
    GameObject Act_obj_r;
    GameObject Write_obj_r;
    GameObject Comp_obj_r;

    /// <summary>
    /// Live instances of the room prefabs. Off_obj is the one searched for the "trophy" anchor that
    /// holds mini trophies.
    /// </summary>
    GameObject Off_obj;
    GameObject Prac_obj;
    GameObject Reco_obj;
    GameObject Vera_obj;
    GameObject Act_obj;
    GameObject Write_obj;
    GameObject Comp_obj;

    /// <summary>
    /// Parent of every instantiated room. Start finds it by the name "backgroundImg", and
    /// DestroyOffice clears all of its children.
    /// </summary>
    GameObject Furn_Parent;

    set_teacher _set_teacher;

    static public int new_of_int;

    /// <summary>
    /// The van image. SetVen picks its sprite from Ven_N and its position from Office_N.
    /// </summary>
    public GameObject Ven;
    /// <summary>
    /// The "trophy" child of the current office instance. Mini trophy icons are created under it
    /// and cleared from it.
    /// </summary>
    GameObject Trophymini_P;

    /// <summary>
    /// True once SetTrophyBtn has created a button. It keeps SetOffice from adding a second one,
    /// and DestoryTrophyBtn resets it.
    /// </summary>
    bool trophy_b;

    /// <summary>
    /// The trophy anchor inside the instantiated office prefab. SetTrophyBtn copies its x and y as
    /// the button position.
    /// </summary>
    GameObject posision_obj;

    /// <summary>
    /// Scroll content whose size office_scroll_check sets according to the BUFF_AD setting.
    /// </summary>
    public GameObject scroll_list;

    void Start()
    {
        // Cleared before any build so the first SetOffice creates the trophy button.
        trophy_b = false;
        _set_teacher = GetComponent<set_teacher>();

        _training_controll = GetComponent<training_controll>();

        Furn_Parent = GameObject.Find("backgroundImg");

        // While Tutorial_N is 0, every room level is written as 1 before GetData reads them, so
        // the first build loads level-1 prefabs. Office_N itself is not reset here.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            PlayerPrefs.SetInt("Write_N", 1);
            PlayerPrefs.SetInt("Comp_N", 1);
            PlayerPrefs.SetInt("Comp_N", 1);
            PlayerPrefs.SetInt("Ven_N", 1);
        }
        // Must run before CheckOfficeLevel, which tests Office_N and uses the room levels to build
        // prefab names.
        GetData();

        CheckOfficeLevel();
    }

    /// <summary>
    /// Copies the saved tier and room levels into the statics. PlayerPrefs.GetInt returns 0 for a
    /// missing key, so a fresh save yields tier 0 and level 0 for any room not written earlier.
    /// </summary>
    public void GetData()
    {
        Office_N = PlayerPrefs.GetInt("Office_N");
        Off_N = PlayerPrefs.GetInt("Off_N");
        Reco_N = PlayerPrefs.GetInt("Reco_N");
        Prac_N = PlayerPrefs.GetInt("Prac_N");
        Vera_N = PlayerPrefs.GetInt("Vera_N");
        Act_N = PlayerPrefs.GetInt("Act_N");
        Write_N = PlayerPrefs.GetInt("Write_N");
        Comp_N = PlayerPrefs.GetInt("Comp_N");
        Ven_N = PlayerPrefs.GetInt("Ven_N");
    }

    /// <summary>
    /// Tests each tier step in sequence with plain ifs, not else-ifs, so one call can promote more
    /// than once. Example: tier 0 with office, dance and vocal at 25, enter at 10 and company at
    /// 25. The first block raises the tier to 1 and those three shop levels to 26. The second block
    /// then also passes and sets tier 2. The teardown and rebuild at the end run whether or not a
    /// promotion happened.
    /// </summary>
    public void CheckOfficeLevel()
    {
        // Force-quits every running training before the rooms it uses are destroyed and rebuilt.
        SetTraineeStop();

        // Refreshes the company level from storage so the thresholds below use the saved value.
        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");

        // Tier 0 to 1 needs office, dance and vocal shop levels of at least 10 and company level
        // 10.
        if (Office_N == 0 && shop_controll.officeS_lv >= 10 && shop_controll.danceS_lv >= 10 && shop_controll.vocalS_lv >= 10 && Company_controll.Company_Lv >= 10)
        {
            // Saves the unlock flag for the room this tier adds, which is Vera. SetBackground
            // builds that room from tier 1 on.
            PlayerPrefs.SetInt("Lock_vera", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            // Rooms that already exist restart at level 1, because the next tier's prefab folder
            // is loaded with these levels once GetData below reloads them.
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);

            // Each shop level tested here rises by one and is saved. Later blocks in this same
            // call compare against these raised values.
            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);

            GetComponent<setIdolsinOffice>().GetArray();

            // Reloads the statics so Off_N, Reco_N and Prac_N hold the values just reset to 1.
            GetData();

            // When the GotoLiving and LuckyBox clones exist, their Animators are turned off and
            // they are placed at fixed coordinates for the new tier. Each tier block uses its own
            // pair of coordinates.
            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-1082f, -737f, 0f);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(502f, -965f, 0f);
            }
        }
        // Tier 1 to 2 needs office, dance and vocal at 20 or more, enter at 10 and company at 20.
        // It unlocks the act room.
        if (Office_N == 1 && shop_controll.officeS_lv >= 20 && shop_controll.danceS_lv >= 20 && shop_controll.vocalS_lv >= 20 && shop_controll.enterS_lv >= 10 && Company_controll.Company_Lv >= 20)
        {
            PlayerPrefs.SetInt("Lock_act", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);

            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);

            GetComponent<setIdolsinOffice>().GetArray();

            GetData();

            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-914f, -1152f, 0f);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(334f, -763f, 0f);
            }
        }
        // Tier 2 to 3 needs office, dance and vocal at 30, enter at 20, acting at 10 and company
        // at 30. It unlocks the write room.
        if (Office_N == 2 && shop_controll.officeS_lv >= 30 && shop_controll.danceS_lv >= 30 && shop_controll.vocalS_lv >= 30 && shop_controll.enterS_lv >= 20 && shop_controll.actingS_lv >= 10 && Company_controll.Company_Lv >= 30)
        {
            PlayerPrefs.SetInt("Lock_write", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);

            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);

            GetComponent<setIdolsinOffice>().GetArray();

            GetData();

            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(611f, -1105f, 0f);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(335f, -895f, 0f);
            }
        }
        // Tier 3 to 4 needs office, dance and vocal at 40, enter at 30, acting at 20, lyric at 10
        // and company at 40. It unlocks the comp room. No block starts at tier 4, so 4 is the last
        // tier.
        if (Office_N == 3 && shop_controll.officeS_lv >= 40 && shop_controll.danceS_lv >= 40 && shop_controll.vocalS_lv >= 40 && shop_controll.enterS_lv >= 30 && shop_controll.actingS_lv >= 20 && shop_controll.lyrS_lv >= 10 && Company_controll.Company_Lv >= 40)
        {
            PlayerPrefs.SetInt("Lock_comp", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            PlayerPrefs.SetInt("Write_N", 1);

            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            shop_controll.lyrS_lv = shop_controll.lyrS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);
            PlayerPrefs.SetInt("lyrS_lv", shop_controll.lyrS_lv);

            GetComponent<setIdolsinOffice>().GetArray();

            GetData();

            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-237f, -811f, 0f);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(-83f, -1096f, 0f);
            }
        }
        // Runs on every call, so CheckOfficeLevel also rebuilds the whole office at its current
        // tier when nothing was promoted.
        DestoryTrophyBtn();
        DestroyOffice();

        SetBackground();
    }

    /// <summary>
    /// Uses the same thresholds and promotion steps as CheckOfficeLevel. The difference is that the
    /// teardown and SetBackground run only inside a block that promoted, so a call with no
    /// promotion leaves the scene alone. When two tiers pass in one call, the office is rebuilt
    /// twice.
    /// </summary>
    public void CheckOfficeLevel_From_Movenotifi()
    {
        SetTraineeStop();

        Company_controll.Company_Lv = PlayerPrefs.GetInt("Company_Lv");

        if (Office_N == 0 && shop_controll.officeS_lv >= 10 && shop_controll.danceS_lv >= 10 && shop_controll.vocalS_lv >= 10 && Company_controll.Company_Lv >= 10)
        {
            PlayerPrefs.SetInt("Lock_vera", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);

            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);

            GetComponent<setIdolsinOffice>().GetArray();

            GetData();

            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-1082f, -737f, 0f);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(502f, -965f, 0f);
            }

            DestoryTrophyBtn();
            DestroyOffice();

            SetBackground();
        }
        if (Office_N == 1 && shop_controll.officeS_lv >= 20 && shop_controll.danceS_lv >= 20 && shop_controll.vocalS_lv >= 20 && shop_controll.enterS_lv >= 10 && Company_controll.Company_Lv >= 20)
        {
            PlayerPrefs.SetInt("Lock_act", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);

            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);

            GetComponent<setIdolsinOffice>().GetArray();

            GetData();

            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-914f, -1152f, 0f);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(334f, -763f, 0f);
            }

            DestoryTrophyBtn();
            DestroyOffice();

            SetBackground();
        }
        if (Office_N == 2 && shop_controll.officeS_lv >= 30 && shop_controll.danceS_lv >= 30 && shop_controll.vocalS_lv >= 30 && shop_controll.enterS_lv >= 20 && shop_controll.actingS_lv >= 10 && Company_controll.Company_Lv >= 30)
        {
            PlayerPrefs.SetInt("Lock_write", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);

            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);

            GetComponent<setIdolsinOffice>().GetArray();

            GetData();

            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(611f, -1105f, 0f);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(335f, -895f, 0f);
            }

            DestoryTrophyBtn();
            DestroyOffice();

            SetBackground();
        }
        if (Office_N == 3 && shop_controll.officeS_lv >= 40 && shop_controll.danceS_lv >= 40 && shop_controll.vocalS_lv >= 40 && shop_controll.enterS_lv >= 30 && shop_controll.actingS_lv >= 20 && shop_controll.lyrS_lv >= 10 && Company_controll.Company_Lv >= 40)
        {
            PlayerPrefs.SetInt("Lock_comp", 1);
            Office_N = Office_N + 1;
            PlayerPrefs.SetInt("Office_N", Office_N);
            PlayerPrefs.SetInt("Off_N", 1);
            PlayerPrefs.SetInt("Reco_N", 1);
            PlayerPrefs.SetInt("Prac_N", 1);
            PlayerPrefs.SetInt("Vera_N", 1);
            PlayerPrefs.SetInt("Act_N", 1);
            PlayerPrefs.SetInt("Write_N", 1);

            shop_controll.officeS_lv = shop_controll.officeS_lv + 1;
            shop_controll.vocalS_lv = shop_controll.vocalS_lv + 1;
            shop_controll.danceS_lv = shop_controll.danceS_lv + 1;
            shop_controll.enterS_lv = shop_controll.enterS_lv + 1;
            shop_controll.actingS_lv = shop_controll.actingS_lv + 1;
            shop_controll.lyrS_lv = shop_controll.lyrS_lv + 1;
            PlayerPrefs.SetInt("officeS_lv", shop_controll.officeS_lv);
            PlayerPrefs.SetInt("vocalS_lv", shop_controll.vocalS_lv);
            PlayerPrefs.SetInt("danceS_lv", shop_controll.danceS_lv);
            PlayerPrefs.SetInt("enterS_lv", shop_controll.enterS_lv);
            PlayerPrefs.SetInt("actingS_lv", shop_controll.actingS_lv);
            PlayerPrefs.SetInt("lyrS_lv", shop_controll.lyrS_lv);

            GetComponent<setIdolsinOffice>().GetArray();

            GetData();

            if (GameObject.Find("GotoLiving(Clone)"))
            {
                GameObject.Find("GotoLiving(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("GotoLiving(Clone)").transform.localPosition = new Vector3(-237f, -811f, 0f);
            }
            if (GameObject.Find("LuckyBox(Clone)"))
            {
                GameObject.Find("LuckyBox(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("LuckyBox(Clone)").transform.localPosition = new Vector3(-83f, -1096f, 0f);
            }

            DestoryTrophyBtn();
            DestroyOffice();

            SetBackground();
        }
    }

    /// <summary>
    /// For each training whose Train_Btn flag is set, raises the matching IdolGroup ForceQuit flag
    /// first and then calls the matching ForceQuit method on the training_controll of
    /// Main_controll.OFFICE_OBj. The write room maps to the Lyric flag and method.
    /// </summary>
    public void SetTraineeStop()
    {
        if (Train_Btn.Prac_Btn_b)
        {
            IdolGroup.ForceQuit_Prac = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Prac();
        }
        if (Train_Btn.Reco_Btn_b)
        {
            IdolGroup.ForceQuit_Reco = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Reco();
        }
        if (Train_Btn.Vera_Btn_b)
        {
            IdolGroup.ForceQuit_Vera = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Vera();
        }
        if (Train_Btn.Act_Btn_b)
        {
            IdolGroup.ForceQuit_Act = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Act();
        }
        if (Train_Btn.Write_Btn_b)
        {
            IdolGroup.ForceQuit_Lyric = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Lyric();
        }
        if (Train_Btn.Comp_Btn_b)
        {
            IdolGroup.ForceQuit_Comp = true;
            Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Comp();
        }
    }

    /// <summary>
    /// Removes the button container that SetTrophyBtn named "Trophy_parent". Clearing trophy_b lets
    /// the next SetOffice create a new button at the new anchor.
    /// </summary>
    public void DestoryTrophyBtn()
    {
        Destroy(GameObject.Find("Trophy_parent"));
        trophy_b = false;
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame. The old furniture therefore still exists under
    /// Furn_Parent while SetBackground adds the new set in the same call.
    /// </summary>
    public void DestroyOffice()
    {
        foreach (Transform child in Furn_Parent.transform)
        {
            if (child != null)
                Destroy(child.gameObject);
        }
    }
    /// <summary>
    /// The sprite path comes from the tier; tier 2 loads "Office/Images/office_bg_2".
    /// </summary>
    public void SetOfficeImage()
    {
        backgroundImg.GetComponent<Image>().sprite = Resources.Load<Sprite>("Office/Images/office_bg_" + Office_N);

        // The stored value is replaced by Office_N right away, so the saved achievement value
        // always equals the current tier when Achieve_Office is called.
        GPGS_controll.GPGS_Achieve_8 = PlayerPrefs.GetInt("GPGS_Achieve_8", 0); ;
        GPGS_controll.GPGS_Achieve_8 = Office_N;
        PlayerPrefs.SetInt("GPGS_Achieve_8", GPGS_controll.GPGS_Achieve_8);
        GPGS_controll.Achieve_Office();
    }

    /// <summary>
    /// Each tier adds one room to the set before it. Tier 0 has office, practice and recording.
    /// Tier 1 adds Vera, tier 2 act, tier 3 write and tier 4 comp. Any other Office_N gets only the
    /// background image. SetOffice is always first because it also places the van and the trophy
    /// items.
    /// </summary>
    public void SetBackground()
    {
        SetOfficeImage();

        if (Office_N == 0)
        {
            SetOffice();
            SetPrac();
            SetReco();
        }

        if (Office_N == 1)
        {
            SetOffice();
            SetPrac();
            SetReco();
            SetVera();
        }

        if (Office_N == 2)
        {
            SetOffice();
            SetPrac();
            SetReco();
            SetVera();
            SetAct();
        }
        if (Office_N == 3)
        {
            SetOffice();
            SetPrac();
            SetReco();
            SetVera();
            SetAct();
            SetWrite();
        }
        if (Office_N == 4)
        {
            SetOffice();
            SetPrac();
            SetReco();
            SetVera();
            SetAct();
            SetWrite();
            SetComp();
        }

        // Invoke finds the method by name, so renaming SetTeacher stops the delayed call. The 0.5
        // second wait runs after this frame's Destroy calls have finished.
        Invoke("SetTeacher", 0.5f);

        _training_controll.InvokeFindParent();
    }

    /// <summary>
    /// The sprite is chosen by van level, for example Ven_N 2 loads "Ven/vancar_2". SetNativeSize
    /// resizes the image to that sprite. A tier outside 0 to 4 leaves the previous position in
    /// place.
    /// </summary>
    public void SetVen()
    {
        Ven.GetComponent<Image>().sprite = Resources.Load<Sprite>("Ven/vancar_" + Ven_N);
        Ven.GetComponent<Image>().SetNativeSize();

        if (Office_N == 0)
        {
            Ven.transform.localPosition = new Vector3(369, -1089, 0);
        }
        if (Office_N == 1)
        {
            Ven.transform.localPosition = new Vector3(-490, -1127, 0);
        }
        if (Office_N == 2)
        {
            Ven.transform.localPosition = new Vector3(-177, -1222, 0);
        }
        if (Office_N == 3)
        {
            Ven.transform.localPosition = new Vector3(-970, -1342, 0);
        }
        if (Office_N == 4)
        {
            Ven.transform.localPosition = new Vector3(-984, -1184, 0);
        }
    }

    /// <summary>
    /// Target of the delayed Invoke in SetBackground. It hands the teacher placement to
    /// set_teacher.
    /// </summary>
    public void SetTeacher()
    {
        _set_teacher.Find_Parent();
    }

    /// <summary>
    /// The prefab path combines tier and level. Office_N 1 with Off_N 2 loads
    /// "Office/Prefab/p_room1/Off_1_2". SetParent keeps the world position by default, so the
    /// prefab's own local position and scale are copied back afterwards.
    /// </summary>
    public void SetOffice()
    {
        Off_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/Off_" + Office_N + "_" + Off_N);
        Off_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/Off_" + Office_N + "_" + Off_N));
        Off_obj.transform.SetParent(Furn_Parent.transform);
        Off_obj.transform.localPosition = Off_obj_r.transform.localPosition;
        Off_obj.transform.localScale = Off_obj_r.transform.localScale;

        SetVen();

        // The clone name matches the instance just created, for example "Off_1_2(Clone)/trophy".
        // GameObject.Find looks this path up across the scene.
        posision_obj = GameObject.Find("Off_" + Office_N + "_" + Off_N + "(Clone)/trophy");

        if (!trophy_b)
        {
            SetTrophyBtn();
        }

        // Mini trophies are laid out only when the saved trophy count is above 0.
        Trophy_controll.NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);
        if (Trophy_controll.NumofTrophy > 0)
        {
            SetTrophy();
        }
    }

    /// <summary>
    /// Clears the mini trophy icons under the office's "trophy" child. When Off_obj has no child of
    /// that name, Trophymini_P keeps whatever it held before.
    /// </summary>
    public void deleteMiniTrophy()
    {
        Trophy_controll.NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);

        foreach (Transform child in Off_obj.transform)
        {
            if (child.name == "trophy")
            {
                Trophymini_P = child.gameObject;
                break;
            }
        }

        foreach (Transform child in Trophymini_P.transform)
        {
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// First clears any existing icons when the saved count is positive. It then calls TrophyArray
    /// and adds up to three icons. The loop stops at i = 3, so extra trophies get no icon.
    /// </summary>
    public void SetTrophy()
    {
        Trophy_controll.NumofTrophy = PlayerPrefs.GetInt("NumofTrophy", 0);
        if (Trophy_controll.NumofTrophy > 0)
        {
            foreach (Transform child in Off_obj.transform)
            {
                if (child.name == "trophy")
                {
                    Trophymini_P = child.gameObject;
                    break;
                }
            }

            foreach (Transform child in Trophymini_P.transform)
            {
                Destroy(child.gameObject);
            }
        }

        Trophy_controll.TrophyArray();

        GameObject Trophy_mini_r;
        GameObject Trophy_mini_P;
        for (int i = 0; i < Trophy_controll.NumofTrophy; i++)
        {
            if (i < 3)
            {
                Trophy_mini_r = (GameObject)Resources.Load("Prefab/Trophy_mini");
                Trophy_mini_P = (GameObject)Instantiate(Resources.Load("Prefab/Trophy_mini"));
                // Icons are named from the highest index down. With 5 trophies the names are
                // trophymini/4, trophymini/3 and trophymini/2, placed at x = -124, 0 and 124.
                Trophy_mini_P.name = "trophymini/" + (Trophy_controll.NumofTrophy - i - 1);
                Trophy_mini_P.transform.SetParent(Trophymini_P.transform);
                Trophy_mini_P.transform.localScale = Trophy_mini_r.transform.localScale;
                Trophy_mini_P.transform.localPosition = new Vector3((-124) + (i * 124), 0, 0);
            }
            else
                break;
        }
    }

    /// <summary>
    /// Works only when "Office_List" exists. If it does not, trophy_b stays false, so a later
    /// SetOffice tries again.
    /// </summary>
    public void SetTrophyBtn()
    {
        if (GameObject.Find("Office_List"))
        {
            // The teacher image parent prefab is reused as the button's container. Renaming it
            // "Trophy_parent" is what lets DestoryTrophyBtn find it.
            GameObject Trophy_parent_r = (GameObject)Resources.Load("Character/Teachers/TeacherImg_parent");
            GameObject Trophy_btn_r = (GameObject)Resources.Load("Office/Prefab/Trophy_btn");

            GameObject Trophy_parent_P = (GameObject)Instantiate(Resources.Load("Character/Teachers/TeacherImg_parent"));
            GameObject Trophy_btn_P = (GameObject)Instantiate(Resources.Load("Office/Prefab/Trophy_btn"));

            Trophy_parent_P.name = "Trophy_parent";
            Trophy_parent_P.transform.SetParent(GameObject.Find("Office_List").transform);
            // The anchor's local x and y are applied in Office_List's space, and z is forced to 0.
            Trophy_parent_P.transform.localPosition = new Vector3(posision_obj.transform.localPosition.x, posision_obj.transform.localPosition.y, 0);
            Trophy_parent_P.transform.localScale = Trophy_parent_r.transform.localScale;

            Trophy_btn_P.transform.SetParent(Trophy_parent_P.transform);
            Trophy_btn_P.transform.localPosition = Trophy_btn_r.transform.localPosition;
            Trophy_btn_P.transform.localScale = Trophy_btn_r.transform.localScale;

            trophy_b = true;
        }
    }

    /// <summary>
    /// Builds the practice room with the same template and copy steps as SetOffice. It does not
    /// touch the van or the trophies.
    /// </summary>
    public void SetPrac()
    {
        Prac_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/Prac_" + Office_N + "_" + Prac_N);
        Prac_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/Prac_" + Office_N + "_" + Prac_N));
        Prac_obj.transform.SetParent(Furn_Parent.transform);
        Prac_obj.transform.localPosition = Prac_obj_r.transform.localPosition;
        Prac_obj.transform.localScale = Prac_obj_r.transform.localScale;
    }

    public void SetReco()
    {
        Reco_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/Reco_" + Office_N + "_" + Reco_N);
        Reco_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/Reco_" + Office_N + "_" + Reco_N));
        Reco_obj.transform.SetParent(Furn_Parent.transform);
        Reco_obj.transform.localPosition = Reco_obj_r.transform.localPosition;
        Reco_obj.transform.localScale = Reco_obj_r.transform.localScale;
    }

    public void SetVera()
    {
        Vera_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/Vera_" + Office_N + "_" + Vera_N);
        Vera_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/Vera_" + Office_N + "_" + Vera_N));
        Vera_obj.transform.SetParent(Furn_Parent.transform);
        Vera_obj.transform.localPosition = Vera_obj_r.transform.localPosition;
        Vera_obj.transform.localScale = Vera_obj_r.transform.localScale;
    }

    /// <summary>
    /// The act, write and comp prefixes are lowercase. They must match the asset names and the
    /// prefix tests in SetNewOfficeRooms.
    /// </summary>
    public void SetAct()
    {
        Act_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/act_" + Office_N + "_" + Act_N);
        Act_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/act_" + Office_N + "_" + Act_N));
        Act_obj.transform.SetParent(Furn_Parent.transform);
        Act_obj.transform.localPosition = Act_obj_r.transform.localPosition;
        Act_obj.transform.localScale = Act_obj_r.transform.localScale;
    }

    public void SetWrite()
    {
        Write_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/write_" + Office_N + "_" + Write_N);
        Write_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/write_" + Office_N + "_" + Write_N));
        Write_obj.transform.SetParent(Furn_Parent.transform);
        Write_obj.transform.localPosition = Write_obj_r.transform.localPosition;
        Write_obj.transform.localScale = Write_obj_r.transform.localScale;
    }

    public void SetComp()
    {
        Comp_obj_r = (GameObject)Resources.Load("Office/Prefab/p_room" + Office_N + "/comp_" + Office_N + "_" + Comp_N);
        Comp_obj = (GameObject)Instantiate(Resources.Load("Office/Prefab/p_room" + Office_N + "/comp_" + Office_N + "_" + Comp_N));
        Comp_obj.transform.SetParent(Furn_Parent.transform);
        Comp_obj.transform.localPosition = Comp_obj_r.transform.localPosition;
        Comp_obj.transform.localScale = Comp_obj_r.transform.localScale;
    }

    /// <summary>
    /// When BUFF_AD is 0, the list gets the shorter height. When it is nonzero and the OFFICE clone
    /// exists, the list gets the taller height and Office_List moves down the content. A nonzero
    /// value with no OFFICE clone changes nothing.
    /// </summary>
    public void office_scroll_check()
    {
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD");
        if (shop_controll.BUFF_AD == 0)
        {
            scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, 2512.3f);
        }
        else if (GameObject.Find("OFFICE(Clone)"))
        {
            scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7f, 2861.7f);
            GameObject.Find("Office_List").GetComponent<Transform>().localPosition = new Vector3(0, 1682.4f, 0);
        }
    }

    /// <summary>
    /// Handles each room whose shop upgrade flag is set. It adds the room's prefab at the current
    /// static level, then removes older copies from backgroundImg's children by name. The static
    /// levels must already hold the upgraded value, or the room just built does not match the name
    /// that is kept.
    /// </summary>
    public void SetNewOfficeRooms()
    {
        Debug.Log("]]]]" + shop_controll.OfficeUpgrade_prac_b);
        if (shop_controll.OfficeUpgrade_offi_b)
        {
            // Clearing the button first makes SetOffice's trophy_b check create a new button at
            // the new office's trophy anchor.
            DestoryTrophyBtn();
            SetOffice();
            foreach (Transform child in backgroundImg.transform)
            {
                // Names are split at underscores; "Off_1_2(Clone)" gives "Off", "1" and
                // "2(Clone)". Only the first part is compared to find office instances.
                string[] arr = child.name.Split('_');

                if (arr[0] == "Off")
                {
                    // Keeps only the clone for the current tier and level. Office_N 1 with Off_N 3
                    // keeps "Off_1_3(Clone)" and destroys "Off_1_2(Clone)".
                    if (child.name != "Off_" + Office_N + "_" + Off_N + "(Clone)")
                    {
                        Destroy(child.gameObject);
                    }
                }
            }
        }

        if (shop_controll.OfficeUpgrade_prac_b)
        {
            SetPrac();
            // Asks set_teacher to place the practice teacher again. The loop below then removes
            // the teacher icons already present for this room.
            _set_teacher.Instan_Prac_T_Invoke();
            foreach (Transform child in backgroundImg.transform)
            {
                Debug.Log("PRAC");
                string[] arr = child.name.Split('_');

                if (arr[0] == "Prac")
                {
                    if (child.name != "Prac_" + Office_N + "_" + Prac_N + "(Clone)")
                    {
                        Destroy(child.gameObject);
                    }
                }

                // Teacher icon names need at least three underscore-separated parts, because the
                // third part names the room the icon belongs to.
                if (arr[0] == "TeacherIconImg")
                {
                    if (arr[2] == "Prac")
                    {
                        Destroy(child.gameObject);
                    }
                }
            }
        }
        // The vocal upgrade flag rebuilds the recording room and its teacher, using the same
        // keep-current rule as the practice room.
        if (shop_controll.OfficeUpgrade_vocal_b)
        {
            SetReco();
            _set_teacher.Instan_Reco_T_Invoke();
            foreach (Transform child in backgroundImg.transform)
            {
                Debug.Log("RECO");
                string[] arr = child.name.Split('_');
                if (arr[0] == "Reco")
                {
                    if (child.name != "Reco_" + Office_N + "_" + Reco_N + "(Clone)")
                    {
                        Destroy(child.gameObject);
                    }
                }

                if (arr[0] == "TeacherIconImg")
                {
                    if (arr[2] == "Reco")
                    {
                        Destroy(child.gameObject);
                    }
                }
            }
        }
        // The Vera room and its teacher icons are replaced the same way, keeping only
        // "Vera_{tier}_{level}(Clone)".
        if (shop_controll.OfficeUpgrade_vera_b)
        {
            SetVera();
            _set_teacher.Instan_Vera_T_Invoke();
            foreach (Transform child in backgroundImg.transform)
            {
                Debug.Log("VERA");
                string[] arr = child.name.Split('_');

                if (arr[0] == "Vera")
                {
                    if (child.name != "Vera_" + Office_N + "_" + Vera_N + "(Clone)")
                    {
                        Destroy(child.gameObject);
                    }
                }

                if (arr[0] == "TeacherIconImg")
                {
                    if (arr[2] == "Vera")
                    {
                        Destroy(child.gameObject);
                    }
                }
            }
        }
        // The act room matches the lowercase "act" prefix for both its prefab instances and the
        // room part of its teacher icon names.
        if (shop_controll.OfficeUpgrade_act_b)
        {
            SetAct();
            _set_teacher.Instan_Act_T_Invoke();
            foreach (Transform child in backgroundImg.transform)
            {
                string[] arr = child.name.Split('_');
                if (arr[0] == "act")
                {
                    if (child.name != "act_" + Office_N + "_" + Act_N + "(Clone)")
                    {
                        Destroy(child.gameObject);
                    }
                }

                if (arr[0] == "TeacherIconImg")
                {
                    if (arr[2] == "act")
                    {
                        Destroy(child.gameObject);
                    }
                }
            }
        }
        // The write room is replaced under the lowercase "write" prefix. The current clone is kept
        // and the other write copies and icons are destroyed.
        if (shop_controll.OfficeUpgrade_write_b)
        {
            SetWrite();
            _set_teacher.Instan_Write_T_Invoke();
            foreach (Transform child in backgroundImg.transform)
            {
                string[] arr = child.name.Split('_');
                if (arr[0] == "write")
                {
                    if (child.name != "write_" + Office_N + "_" + Write_N + "(Clone)")
                    {
                        Destroy(child.gameObject);
                    }
                }

                if (arr[0] == "TeacherIconImg")
                {
                    if (arr[2] == "write")
                    {
                        Destroy(child.gameObject);
                    }
                }
            }
        }
        // The comp room follows the same pattern under the lowercase "comp" prefix, with
        // set_teacher placing its teacher again first.
        if (shop_controll.OfficeUpgrade_comp_b)
        {
            SetComp();
            _set_teacher.Instan_Comp_T_Invoke();
            foreach (Transform child in backgroundImg.transform)
            {
                string[] arr = child.name.Split('_');
                if (arr[0] == "comp")
                {
                    if (child.name != "comp_" + Office_N + "_" + Comp_N + "(Clone)")
                    {
                        Destroy(child.gameObject);
                    }
                }

                if (arr[0] == "TeacherIconImg")
                {
                    if (arr[2] == "comp")
                    {
                        Destroy(child.gameObject);
                    }
                }
            }
        }
    }
}
