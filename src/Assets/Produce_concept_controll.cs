/*
 * Sets up a pop-up that announces a secondary concept and shows one team member's portrait. Start
 * restores the main concept and the language from PlayerPrefs, then change_lang picks a random
 * secondary concept that differs from the main one and fills the texts. SetImg picks one of four
 * roles and either loads that role's teacher sprites or reads an idol's saved appearance IDs into
 * fields that setImg turns into layered sprites. btn_okey saves the secondary concept, re-runs
 * setup on components of the "PRODUCING(Clone)" object in a fixed order, and destroys the pop-up.
 * The static sub_concept and selected-teacher lists are shared through the class rather than an
 * instance.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// The secondary-concept pop-up; its state is the UI references below plus appearance IDs that
/// SetImg fills before it calls setImg.
/// </summary>
public class produ_concept_cotroll : MonoBehaviour
{
    /// <summary>
    /// Receives text table row 276 in change_lang.
    /// </summary>
    public Text talk_text;
    /// <summary>
    /// Receives the sentence naming both concepts; its word order depends on the language code.
    /// </summary>
    public Text talk2_text;
    /// <summary>
    /// Receives text table row 103 in change_lang.
    /// </summary>
    public Text Ok_text;

    /// <summary>
    /// Static, so the value chosen by change_lang outlives this pop-up and can be read through the
    /// class; btn_okey also writes it to PlayerPrefs.
    /// </summary>
    public static string sub_concept;

    /// <summary>
    /// Head and Clo are used by both the teacher and idol paths; the leg images are only switched
    /// on and given sprites on the idol path.
    /// </summary>
    public Image Head;
    public Image Clo;
    public Image leg1;
    public Image leg2;

    /// <summary>
    /// Overlay layers for special hair and clothes; setImg calls GetComponent&lt;Animator&gt;() on
    /// both, so each needs an Animator.
    /// </summary>
    public Image SpHair;
    public Image SpClo;

    producing_text _producing_text;
    Producing_controll _Producing_controll;

    /// <summary>
    /// Teacher indices per role, read here only to build sprite paths; a role's list must be
    /// non-empty whenever its teacher path runs.
    /// </summary>
    public static List<int> SelectedTeacher_vocal_N = new List<int>();
    public static List<int> SelectedTeacher_dance_N = new List<int>();
    public static List<int> SelectedTeacher_write_N = new List<int>();
    public static List<int> SelectedTeacher_comp_N = new List<int>();

    /// <summary>
    /// Default hair and clothes IDs for the chosen idol, from MainPlayerprefs; setImg compares them
    /// with HairID and CloID to choose between training and idol sprite folders.
    /// </summary>
    string BasicHairID;
    string BasicCloID;

    /// <summary>
    /// The IDs setImg loads from the idol folders when the saved IDs differ from the defaults.
    /// </summary>
    string NewHairID;
    string NewCloID;
    //Need
    string HairID;
    string CloID;
    string SpHairID;
    string SpCloID;

    /// <summary>
    /// This and the two fields above are only looked up in btn_okey, right before use.
    /// </summary>
    ProducingIdol_controll _ProducingIdol_controll;

    /// <summary>
    /// Runs once when the pop-up is created; it must read the main concept and language first
    /// because change_lang uses both.
    /// </summary>
    private void Start()//초기화 
    {
        // The PlayerPrefs key is spelled "concetp_string", matching the static field it restores.
        Producing_controll.concetp_string = PlayerPrefs.GetString("concetp_string");
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");

        // Runs before change_lang, which indexes text_controll.data.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        change_lang();
        SetImg();
    }

    /// <summary>
    /// Picks one role at random and shows either its teacher sprites or the idol linked to that
    /// role.
    /// </summary>
    public void SetImg()
    {//게임 시작시 오컬 댄스 작사 작곡 리스트중 한명 랜덤으로 팀원 이미지 출력 

        // Integer Range excludes the upper bound, so ran is 0 to 3: vocal, dance, write, comp.
        int ran = UnityEngine.Random.Range(0, 4);

        if (ran == 0) //vocal /Idol_vocal_T_Select
        {
            // Drawn before the branch but used only on teacher paths; for an empty list Range(0,
            // 0) returns 0 and indexing [0] throws.
            int ran2 = UnityEngine.Random.Range(0, SelectedTeacher_vocal_N.Count);
            // With an idol teacher chosen for the role, a chosen regular teacher leads to a 50/50
            // choice and none leads straight to the idol; with no idol teacher, the regular
            // teacher is shown.
            if (produce_Idol_T.Idol_vocal_T_Select) //setimage Id솔이미지 으로 
            {
                if (produce_VocalT.Vocal_T_select)
                {
                    // Range(0, 2) gives only 0 or 1, so the two branches below cover every case.
                    int ranEachOne = UnityEngine.Random.Range(0, 2);

                    if (ranEachOne == 0)
                    {
                        // A teacher is only a head sprite plus a clothes sprite; the path ends in
                        // the index, e.g. index 2 gives "reco_th_2".
                        Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/reco_th_" + SelectedTeacher_vocal_N[ran2]);
                        Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/reco_tclo_" + SelectedTeacher_vocal_N[ran2]);
                    }
                    else if(ranEachOne == 1)
                    {
                        // Idol portraits include legs; this method never turns them back off.
                        leg1.gameObject.SetActive(true);
                        leg2.gameObject.SetActive(true);

                        // Keys join a prefix and the idol index, e.g. index 3 reads "IdolHair3";
                        // the special IDs default to "" so setImg can test Length.
                        HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                        CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                        SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N, "");
                        SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N, "");

                        // The default IDs come from arrays indexed by the same idol index, so that
                        // index must be within their bounds.
                        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_vocal_N];
                        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_vocal_N];

                        NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                        NewCloID  = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N);

                        // Must follow all eight assignments, because setImg reads every one of
                        // them.
                        setImg();
                    }
                }
                else if(!produce_VocalT.Vocal_T_select)
                {
                    // Same loading as the idol half of the 50/50 branch above, reached when no
                    // regular vocal teacher was chosen.
                    leg1.gameObject.SetActive(true);
                    leg2.gameObject.SetActive(true);

                    HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                    CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N);

                    SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N, "");
                    SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N, "");

                    BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_vocal_N];
                    BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_vocal_N];

                    NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_vocal_N);
                    NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_vocal_N);

                    setImg();
                }
            }
            else if(!produce_Idol_T.Idol_vocal_T_Select)
            {
                // Teacher-only vocal case, using the same paths as the 50/50 teacher half.
                Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/reco_th_" + SelectedTeacher_vocal_N[ran2]);
                Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/reco_tclo_" + SelectedTeacher_vocal_N[ran2]);
            }
        }
        else if (ran == 1) //Dance /Idol_dance_T_Select
        {
            // Dance repeats the vocal logic with the "prac_" sprite prefix and the dance idol
            // index.
            int ran2 = UnityEngine.Random.Range(0, SelectedTeacher_dance_N.Count);
            if (produce_Idol_T.Idol_dance_T_Select)
            {
                if (produce_DanceT.Dance_T_select)
                {
                    int ranEachOne = UnityEngine.Random.Range(0, 2);

                    if (ranEachOne == 0)
                    {
                        Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/prac_th_" + SelectedTeacher_dance_N[ran2]);
                        Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/prac_tclo_" + SelectedTeacher_dance_N[ran2]);
                    }
                    else if (ranEachOne == 1)
                    {
                        leg1.gameObject.SetActive(true); leg2.gameObject.SetActive(true);

                        HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                        CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                        SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_dance_N, "");
                        SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_dance_N, "");

                        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_dance_N];
                        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_dance_N];

                        NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                        NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_dance_N);

                        setImg();
                    }
                }
                else if(!produce_DanceT.Dance_T_select)
                {
                    leg1.gameObject.SetActive(true); leg2.gameObject.SetActive(true);

                    HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                    CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                    SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_dance_N, "");
                    SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_dance_N, "");

                    BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_dance_N];
                    BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_dance_N];

                    NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_dance_N);
                    NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_dance_N);

                    setImg();
                }
            }
            else if (!produce_Idol_T.Idol_dance_T_Select)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/prac_th_" + SelectedTeacher_dance_N[ran2]);
                Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/prac_tclo_" + SelectedTeacher_dance_N[ran2]);
            }
        }
        else if (ran == 2) //Write /Idol_lyric_T_Select
        {
            // Writing repeats the same logic with the "write_" prefix and the lyric idol index.
            int ran2 = UnityEngine.Random.Range(0, SelectedTeacher_write_N.Count);
            if (produce_Idol_T.Idol_lyric_T_Select)
            {
                if (produce_LyricT.Lyric_T_select)
                {
                    int ranEachOne = UnityEngine.Random.Range(0, 2);

                    if (ranEachOne == 0)
                    {
                        Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/write_th_" + SelectedTeacher_write_N[ran2]);
                        Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/write_tclo_" + SelectedTeacher_write_N[ran2]);
                    }
                    else if (ranEachOne == 1)
                    {
                        leg1.gameObject.SetActive(true); leg2.gameObject.SetActive(true);

                        HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                        CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                        SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N, "");
                        SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N, "");

                        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_lyric_N];
                        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_lyric_N];

                        NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                        NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N);

                        setImg();
                    }
                }
                else if(!produce_LyricT.Lyric_T_select)
                {
                    leg1.gameObject.SetActive(true); leg2.gameObject.SetActive(true);

                    HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                    CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                    SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N, "");
                    SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N, "");

                    BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_lyric_N];
                    BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_lyric_N];

                    NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_lyric_N);
                    NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_lyric_N);

                    setImg();
                }
            }
            else if (!produce_Idol_T.Idol_lyric_T_Select)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/write_th_" + SelectedTeacher_write_N[ran2]);
                Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/write_tclo_" + SelectedTeacher_write_N[ran2]);
            }
        }
        else if (ran == 3) //Comp /Idol_comp_T_Select
        {
            // Composing repeats the same logic with the "comp_" prefix and the comp idol index.
            int ran2 = UnityEngine.Random.Range(0, SelectedTeacher_comp_N.Count);
            if (produce_Idol_T.Idol_comp_T_Select)
            {
                if (produce_CompT.Comp_T_select)
                {
                    int ranEachOne = UnityEngine.Random.Range(0, 2);

                    if (ranEachOne == 0)
                    {
                        Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/comp_th_" + SelectedTeacher_comp_N[ran2]);
                        Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/comp_tclo_" + SelectedTeacher_comp_N[ran2]);
                    }
                    else if (ranEachOne == 1)
                    {
                        leg1.gameObject.SetActive(true); leg2.gameObject.SetActive(true);

                        HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                        CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                        SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_comp_N, "");
                        SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_comp_N, "");

                        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_comp_N];
                        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_comp_N];

                        NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                        NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_comp_N);

                        setImg();
                    }
                }
                else if(!produce_CompT.Comp_T_select)
                {
                    leg1.gameObject.SetActive(true); leg2.gameObject.SetActive(true);

                    HairID = PlayerPrefs.GetString("IdolHair" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                    CloID = PlayerPrefs.GetString("IdolClo" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                    SpHairID = PlayerPrefs.GetString("IdolSpHair" + produce_Idol_T.SelectedIdolTeacher_comp_N, "");
                    SpCloID = PlayerPrefs.GetString("IdolSpClo" + produce_Idol_T.SelectedIdolTeacher_comp_N, "");

                    BasicHairID = MainPlayerprefs.BCD_Basic_Hair[produce_Idol_T.SelectedIdolTeacher_comp_N];
                    BasicCloID = MainPlayerprefs.BCD_Basic_Clo[produce_Idol_T.SelectedIdolTeacher_comp_N];

                    NewHairID = PlayerPrefs.GetString("NewHair" + produce_Idol_T.SelectedIdolTeacher_comp_N);
                    NewCloID = PlayerPrefs.GetString("NewClo" + produce_Idol_T.SelectedIdolTeacher_comp_N);

                    setImg();
                }
            }
            else if (!produce_Idol_T.Idol_comp_T_Select)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_hair/comp_th_" + SelectedTeacher_comp_N[ran2]);
                Clo.sprite = Resources.Load<Sprite>("Character/Teachers/teachers_clo/comp_tclo_" + SelectedTeacher_comp_N[ran2]);
            }
        }
    }

    /// <summary>
    /// Turns the stored IDs into four base sprites and two overlays; it depends on SetImg having
    /// filled the fields, and the special IDs must not be null since their Length is read.
    /// </summary>
    public void setImg()
    {
        //머리
        if (BasicHairID == HairID)
        {
            // When the saved hair equals the default, the training-folder sprite is used;
            // otherwise the sprite comes from NewHairID, not from HairID itself.
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }

        //옷
        if (BasicCloID == CloID)
        {
            // Clothes follow the same rule; "_a" is the body sprite and both legs share the "_d"
            // sprite.
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
            leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }
        else
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
            leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }

        // An empty special ID means no overlay; the "" default from PlayerPrefs lands here.
        if (SpHairID.Length > 0)
        {//특별 머리가 있을때
            // Only this one hair ID uses an animator controller; every other special hair is a
            // static "_b" sprite.
            if (SpHairID == "Sh_co_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID); // 애니메이션 스프라이트
            }
            else
            {
                // The Animator is switched off for static sprites so a controller from an earlier
                // call cannot keep driving the image.
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");
            }
        }
        else
        {
            // With no special hair the layer gets a transparent sprite instead of being hidden.
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        // Special clothes mirror the hair logic: one ID plays an animation, others load an "_a"
        // sprite, and empty gives the transparent sprite.
        if (SpCloID.Length > 0)
        {//특별 옷
            if (SpCloID == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID); // 애니메이션 스프라이트
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_a");
            }
        }
        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
    }

    /// <summary>
    /// Confirm button: saves the secondary concept, refreshes the producing screen and closes this
    /// pop-up.
    /// </summary>
    public void btn_okey()//확인
    {
        // At tutorial step 0 the tutorial advances first; a "TUTORIAL(Clone)" object must exist
        // then, or GetComponent is called on null.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }

        // Saved under "sub_concept" before any refresh call below runs.
        PlayerPrefs.SetString("sub_concept", sub_concept);
        produ_notifi_controll.reopen = 2;

        // All three components come from one "PRODUCING(Clone)" object, which must exist when the
        // button is pressed.
        _producing_text = GameObject.Find("PRODUCING(Clone)").GetComponent<producing_text>();
        _Producing_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>();
        _ProducingIdol_controll = GameObject.Find("PRODUCING(Clone)").GetComponent<ProducingIdol_controll>();

        // These re-run setup methods on an already-live object; the text refresh comes before
        // Start2.
        _producing_text.Start();
        _Producing_controll.Start2();

        // Members are rebuilt first, then the idol list is destroyed and rebuilt with
        // Pro_FindBestIdols, in that order.
        _ProducingIdol_controll._Inventroy.GetComponent<Inventory>().Instantmembers();

        _ProducingIdol_controll._Inventroy.GetComponent<INVENTORY_Idol>().DestoryProInvenIdol();
        _ProducingIdol_controll._Inventroy.GetComponent<INVENTORY_Idol>().Pro_FindBestIdols();

        // Runs after the inventory refresh, so it sees the rebuilt lists.
        GameObject.Find("PRODUCING(Clone)").GetComponent<Producing_controll>().concept_check_controll();

        // Unity destroys the object at the end of the frame, after this method returns.
        Destroy(GameObject.Find("PRODU_CONCEPT(Clone)"));
    }


    /// <summary>
    /// Picks sub_concept and fills all three texts in the language stored in
    /// setting_controll.lang_int.
    /// </summary>
    public void change_lang()//언어초기화
    {
        // Each value of ran names one of the four concepts; if it matches the main concept, one of
        // the other three is drawn instead.
        int ran = Random.Range(0, 4);
        if (ran == 0)
        {
            // The result never equals the main concept; if the main concept is this one, each
            // other one gets a 1/4 × 1/3 = 1/12 share here plus 1/4 from its own branch, 1/3 in
            // all.
            if (Producing_controll.concetp_string == "酷")
            {
                // Range(0, 3) gives 0, 1 or 2, and each picks a different one of the remaining
                // concepts.
                int ran2 = Random.Range(0, 3);

                if (ran2 == 0)
                {
                    sub_concept = "可爱";
                }
                if (ran2 == 1)
                {
                    sub_concept = "漂亮";
                }
                if (ran2 == 2)
                {
                    sub_concept = "性感";
                }
            }
            else
            {
                // If concetp_string matches none of the four, every branch lands on its else, so
                // each concept comes out with chance 1/4.
                sub_concept = "酷";
            }
        }
        if (ran == 1)
        {
            if (Producing_controll.concetp_string == "可爱")
            {
                int ran2 = Random.Range(0, 3);
                if (ran2 == 0)
                {
                    sub_concept = "酷";
                }
                if (ran2 == 1)
                {
                    sub_concept = "漂亮";
                }
                if (ran2 == 2)
                {
                    sub_concept = "性感";
                }
            }
            else
            {
                sub_concept = "可爱";
            }
        }
        if (ran == 2)
        {
            if (Producing_controll.concetp_string == "漂亮")
            {
                int ran2 = Random.Range(0, 3);
                if (ran2 == 0)
                {
                    sub_concept = "酷";
                }
                if (ran2 == 1)
                {
                    sub_concept = "可爱";
                }
                if (ran2 == 2)
                {
                    sub_concept = "性感";
                }
            }
            else
            {
                sub_concept = "漂亮";
            }
        }
        if (ran == 3)
        {
            if (Producing_controll.concetp_string == "性感")
            {
                int ran2 = Random.Range(0, 3);
                if (ran2 == 0)
                {
                    sub_concept = "酷";
                }
                if (ran2 == 1)
                {
                    sub_concept = "可爱";
                }
                if (ran2 == 2)
                {
                    sub_concept = "漂亮";
                }
            }
            else
            {
                sub_concept = "性感";
            }
        }

        // Language codes are strings used as the second index into text_controll.data rows.
        talk_text.text = string.Format("{0}",
                         (string)text_controll.data[276][setting_controll.lang_int]);

        // Codes "1" and "4" put the main concept after row 283 and the secondary concept after row
        // 284.
        if (setting_controll.lang_int == "1" || setting_controll.lang_int == "4")
        {
            talk2_text.text = string.Format("{0} {1}{2}\n{3}{4}",
                               (string)text_controll.data[283][setting_controll.lang_int],
                               Producing_controll.concetp_string,
                               (string)text_controll.data[284][setting_controll.lang_int],
                               sub_concept,

                               (string)text_controll.data[285][setting_controll.lang_int]);
        }
        // Codes "2" and "7" reverse the order: secondary concept after row 283, main concept after
        // row 284.
        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "7")
        {
            talk2_text.text = string.Format("{0} {1}\n{2} {3}{4}",
                               (string)text_controll.data[283][setting_controll.lang_int],
                               sub_concept,
                               (string)text_controll.data[284][setting_controll.lang_int],
                               Producing_controll.concetp_string,

                               (string)text_controll.data[285][setting_controll.lang_int]);
        }
        // Code "3" uses the same order as codes "2" and "7".
        if (setting_controll.lang_int == "3")
        {
            talk2_text.text = string.Format("{0} {1}\n{2} {3}{4}",
                               (string)text_controll.data[283][setting_controll.lang_int],
                               sub_concept,
                               (string)text_controll.data[284][setting_controll.lang_int],
                               Producing_controll.concetp_string,

                               (string)text_controll.data[285][setting_controll.lang_int]);
        }

        // Code "4" is formatted again here with the same arguments as in the first branch, so its
        // text does not change.
        if (setting_controll.lang_int == "4")
        {
            talk2_text.text = string.Format("{0} {1}{2}\n{3}{4}",
                               (string)text_controll.data[283][setting_controll.lang_int],
                               Producing_controll.concetp_string,
                               (string)text_controll.data[284][setting_controll.lang_int],
                               sub_concept,

                               (string)text_controll.data[285][setting_controll.lang_int]);
        }
        // Codes "5" and "6" build the sentence from inline format strings instead of rows 283 to
        // 285; any other code leaves talk2_text as it was.
        if (setting_controll.lang_int == "5")
        {
            talk2_text.text = string.Format("在主基调{0}上, 将混合主题{1}",
                               Producing_controll.concetp_string,
                               sub_concept);
        }
        if (setting_controll.lang_int == "6")
        {
            talk2_text.text = string.Format("在主基調{0}上, 將混合主題{1}",
                   Producing_controll.concetp_string,
                   sub_concept);
        }

        // The OK label comes from row 103 in every language.
        Ok_text.text = string.Format("{0}",
                         (string)text_controll.data[103][setting_controll.lang_int]);
    }

    /// <summary>
    /// Static helper that clears every child of the "check_folder" object; that object must exist,
    /// or transform is read on null.
    /// </summary>
    public static void concept_prefab_delete()
    {
        // iterate transfrom elements
        foreach (Transform child in GameObject.Find("check_folder").transform)
        {
            // Unity destroys children at the end of the frame, so removing them while looping over
            // the transform does not disturb the loop.
            Destroy(child.gameObject);
        }
    }
}
