/*
 * Drives one entry in the group list. Start derives the group index from the object's name, then
 * fills in the group name, a background tier from the members' average fans, the title, and
 * thumbnails of the three members with the most fans. All data comes from PlayerPrefs keys built
 * from that index and from member numbers. SelectGroup_Btn makes this group the current one in the
 * static NowGroup_N, then has the manage objects, office, inventory notice, date and training
 * state rebuild around it. NowGroup_N, the ForceQuit flags and GroupThumnailImg's statics are
 * shared with every entry and other scripts.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IdolGroup : MonoBehaviour
{

    manage_company       _manage_company;
    manage_Group         _manage_Group;
    manage_Trainee       _manage_trainee;
    setIdolsinOffice     _setIdolsinOffice;
    manage_controll      _manage_controll;
    public GroupThumnailImg _GroupThumnailImg_0;
    public GroupThumnailImg _GroupThumnailImg_1;
    public GroupThumnailImg _GroupThumnailImg_2;
    public GameObject YellowLine;
    public Image BackImg;
    public Text IdolGroupName_t;
    public Text IdolTitle_t;
    string Name_N;
    int Name_N_int;
    /// <summary>
    /// Index of the currently selected group, shared by every entry; SetName_t compares against it
    /// to decide the highlight.
    /// </summary>
    public static int NowGroup_N = 0;
    public GameObject Icon;
    public static bool ChangedNowGroup;
    string[] NameParts;
    int NumofTitle;
    public Text NumofTitle_t;
    string GroupTitle_N;
    long AllFan;
    long Fan_rate;
    /// <summary>
    /// SelectGroup_Btn sets these to true for each training that was running when the group
    /// changed; this class only ever sets them to true.
    /// </summary>
    public static bool ForceQuit_Prac;
    public static bool ForceQuit_Reco;
    public static bool ForceQuit_Vera;
    public static bool ForceQuit_Act;
    public static bool ForceQuit_Lyric;
    public static bool ForceQuit_Comp;
    string Idol_Numbers;
    long fanRate;
    long[] MaxFanRate;
    int TopLevelIdol;
    string Number_0;
    string Number_1;
    string Number_2;
    /// <summary>
    /// Separator for object names such as IdolGroup/2, whose second part is the group index.
    /// </summary>
    char sp = '/';


    List<long> fanRate_list = new List<long>();
    string[] Top3MemberN = new string[3];

    /// <summary>
    /// 불러온 값 텍스트 출력
    /// </summary>
    void Start()
    {
        // Language and text table are loaded first because SetTitleIcon indexes text_controll.data
        // by lang_int.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();

        if (Main_controll.OFFICE_OBj.activeInHierarchy)
        {
            _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>(); // 이건 회사에 있을 경우만
        }
        // Checked after the office, so when IDOLHOME(Clone) exists its setIdolsinOffice is the one
        // used.
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            _setIdolsinOffice = GameObject.Find("IDOLHOME(Clone)").GetComponent<setIdolsinOffice>();
        }

        _manage_company  = GameObject.Find("MANAGE(Clone)").GetComponent<manage_company>();
        _manage_Group    = GameObject.Find("MANAGE(Clone)").GetComponent<manage_Group>();
        _manage_trainee  = GameObject.Find("MANAGE(Clone)").GetComponent<manage_Trainee>();
        _manage_controll = GameObject.Find("MANAGE(Clone)").GetComponent<manage_controll>();

        NameParts = this.gameObject.name.Split(sp);
        // A name of IdolGroup/2 gives index 2, which keys every PlayerPrefs lookup below.
        Name_N_int = int.Parse(NameParts[1]); // string -> int 변환

        // This static value is shared by all thumbnails, so it must be set before GetIdolsNumbers
        // draws them.
        GroupThumnailImg.IdolGroup_N = Name_N_int;

        SetName_t();
        SetRankImg();
        GetIdolsNumbers();
        SetTitleIcon();

    }

    public void SetTitleIcon()
    {
        // Number of titles the group holds, defaulting to 0 when never saved.
        NumofTitle = PlayerPrefs.GetInt("NumofTitle" + Name_N_int, 0);

        if (NumofTitle == 0)
        {
            Icon.SetActive(false);
            IdolTitle_t.text = "< - >";
        }
        else
        {
            Icon.SetActive(true);
            // The figure shown is five times the title count, so 3 titles display 15 followed by a
            // localized suffix.
            NumofTitle_t.text = string.Format("{0:n0}{1}", (NumofTitle * 5), (string)text_controll.data[1366][setting_controll.lang_int]);
            GroupTitle_N = PlayerPrefs.GetString("GroupTitleNumber" + Name_N_int);

            // The stored title number is an offset into the text table, so a stored 2 reads row
            // 1289 in the current language.
            IdolTitle_t.text = string.Format("<{0}>", (string)text_controll.data[1287 + int.Parse(GroupTitle_N)][setting_controll.lang_int]);
        }
    }

    public void SetName_t()
    {
        IdolGroupName_t.text = PlayerPrefs.GetString("GroupName_" + Name_N_int); // 0/0/0는 GroupName_0로 가야함

        if (Name_N_int == NowGroup_N) { YellowLine.SetActive(true); }
        else { YellowLine.SetActive(false); }
    }

    public void SetNameFromChangeName()
    {
        // Reads the selected group's name through NowGroup_N rather than this entry's index, so it
        // matches this entry only when called on the selected one.
        IdolGroupName_t.text = PlayerPrefs.GetString("GroupName_" + NowGroup_N);
    }

    public void SetRankImg()
    {
        // Sums each member's fan count into AllFan and averages it over the NumofIdols_ count to
        // pick a background.
        int IdolsNum = PlayerPrefs.GetInt("NumofIdols_" + Name_N_int);

        for (int i = 0; i < IdolsNum; i++)
        {
            string Member_N = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i); // 0-1, 0-3
            string Fan_N = PlayerPrefs.GetString("Char_N_" + Member_N + "_fan");
            // Fan counts are stored as strings, parsed as floats and truncated to whole numbers
            // when added.
            float Float_Rate = float.Parse(Fan_N);
            AllFan += (long)Float_Rate;
        }

        // This is integer division: members with 500, 1500 and 1000 fans sum to 3000 and average
        // 1000.
        Fan_rate = AllFan / IdolsNum;

        // The ranges are contiguous and do not overlap, so at most one branch applies. The five
        // lower tiers set a fixed sprite with the Animator off, and from 20,000,000 up an animated
        // controller is used instead. An average of 1000 falls in the second range.
        if (Fan_rate >= 0 && Fan_rate < 1000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_f");
        }
        if (Fan_rate >= 1000 && Fan_rate < 30000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_d");
        }
        if (Fan_rate >= 30000 && Fan_rate < 200000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_c");
        }
        if (Fan_rate >= 200000 && Fan_rate < 3000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_b");
        }
        if (Fan_rate >= 3000000 && Fan_rate < 20000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = false;
            BackImg.sprite = Resources.Load<Sprite>("_76_a");
        }
        if (Fan_rate >= 20000000 && Fan_rate < 200000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Idol_Group_backImg_S");
        }
        if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Idol_Group_backImg_SS");
        }
        // Every average of 2,000,000,000 and above uses the top animation.
        if (Fan_rate >= 2000000000)
        {
            BackImg.gameObject.GetComponent<Animator>().enabled = true;
            BackImg.gameObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Idol_Group_backImg_P");
        }
    }

    public void SelectGroup_Btn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        // Reloaded from storage before the checks, so a saved producing run blocks the switch.
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow", 0);

        // An open Concert_sell(Clone) panel blocks switching and shows the notification popup.
        if (GameObject.Find("Concert_sell(Clone)"))
        {
            notification_controll.notifi_N = 21;
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else if (Producing_controll.ProducingNow > 0 | concert_notifi.concert_chcek_int > 0) // 프로듀싱 완료시 교체 방지
        {
            notification_controll.notifi_N = 21;
            Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
            Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
            Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
            Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
            Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
        }
        else
        {
            // Switching proceeds only when neither block applies. The new index is saved and read
            // back so NowGroup_N matches storage.
            NowGroup_N = Name_N_int;
            ChangedNowGroup = true;
            PlayerPrefs.SetInt("NowGroup_N", NowGroup_N);
            NowGroup_N = PlayerPrefs.GetInt("NowGroup_N", 0);

            // The member count for loading comes from the Memeber_N_limit_ key, unlike the
            // NumofIdols_ key used for display elsewhere in this class.
            int IdolsNum = PlayerPrefs.GetInt("Memeber_N_limit_" + NowGroup_N);

            // Cleared first so the shared list holds only the newly selected group's members.
            _manage_Group.Idol_Numbers.Clear();


            for (int i = 0; i < IdolsNum; i++)
            {
                _manage_Group.Idol_Numbers.Add(PlayerPrefs.GetString("Idol_Member_Numbers_" + NowGroup_N + "_" + i)); // NowGroup_N를 받아서 팔고 있는 그룹의 멤버명단을 가지고 온다. Idol_Numbers에 넣어준다.
            }

            string IdolGender_N = PlayerPrefs.GetString("Group_Gender_" + NowGroup_N);
            PlayerPrefs.SetString("Group_Gender_" + NowGroup_N, IdolGender_N);

            // The refresh calls below read the new NowGroup_N and Idol_Numbers, so they have to
            // come after the two steps above.
            GameObject.Find("INFO").GetComponent<Company_controll>().SetFirstGroupName(); // 그룹명 교체

            _manage_Group.DeleteCharacterBoxes(); // 기존의 박스 삭제
            _manage_Group.SetCharacterBoxes();    // 멤버명단 박스를 만든다.

            _manage_trainee.ReInstantBoxes();
            _manage_Group.SetDataAtFirst();

            _manage_Group.GetIdolsTitle();        // 칭호 몇개인지 (Group의 칭호 알려줌)

            _manage_company.SetGroupText();     // 보고서 몇 개 있는지만 알려줌.

            _setIdolsinOffice.SaveIdolPosition();
            _setIdolsinOffice.Manage_GetArray();          // 현재 그룹의 아이돌 수를 받아온다.
            _manage_controll.SetLightStickImg();          // 현재 Gender를 기준으로 함.



            // Only siblings whose name starts with IdolGroup are treated as group entries; other
            // children of the same parent are skipped.
            foreach (Transform child in this.transform.parent)
            {
                string[] child_name = child.name.Split(sp);
                if (child_name[0] == "IdolGroup")
                {
                    child.GetComponent<IdolGroup>().YellowLine.SetActive(false);
                }     
            } //YellowLine 전부 다 끄기

            // NowGroup_N now equals this entry's index, so SetName_t turns its own highlight back
            // on.
            SetName_t();        //YellowLine 자기 것만 하나 켜기

            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetInvenNotice(); // 현재 그룹의 보관함에 선물이 있는지
            date_controll.date_update();

            // Each training whose button flag is set gets force-quit on the office object, with
            // its static ForceQuit flag raised before the call.
            if (Train_Btn.Prac_Btn_b)
            {
                ForceQuit_Prac = true;
                Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Prac();
            }
            if(Train_Btn.Reco_Btn_b)
            {
                ForceQuit_Reco = true;
                Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Reco();
            }
            if (Train_Btn.Vera_Btn_b)
            {
                ForceQuit_Vera = true;
                Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Vera();
            }
            if (Train_Btn.Act_Btn_b)
            {
                ForceQuit_Act = true;
                Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Act();
            }
            if (Train_Btn.Write_Btn_b)
            {
                ForceQuit_Lyric = true;
                Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Lyric();
            }
            if (Train_Btn.Comp_Btn_b)
            {
                ForceQuit_Comp = true;
                Main_controll.OFFICE_OBj.GetComponent<training_controll>().ForceQuit_Comp();
            }

            // The idol home's roommate thumbnails are refreshed only when that object is open.
            if (GameObject.Find("IDOLHOME(Clone)"))
            {
                GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetRoomMateThumnails_1();
            }
        }
    }

    public void GetIdolsNumbers()
    {
        // Collects each member's fan count, truncated to a whole number, into fanRate_list, then
        // picks the top three in CompareDatas.
        int IdolsNum = PlayerPrefs.GetInt("NumofIdols_" + Name_N_int);
        for (int i = 0; i < IdolsNum; i++)
        {
            Idol_Numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i); // 0-1 0-3
            string Fan_N = PlayerPrefs.GetString("Char_N_" + Idol_Numbers + "_fan");
            float Float_Rate = float.Parse(Fan_N);
            fanRate = (long)Float_Rate;
            fanRate_list.Add(fanRate);
        }
        CompareDatas();
    }

    public void CompareDatas()
    {
        // Slots stay 0 when the group has fewer than three members.
        MaxFanRate = new long[3];

        // Sort followed by Reverse gives descending order, so 500, 900, 500 becomes 900, 500, 500,
        // and the first three go into MaxFanRate.
        fanRate_list.Sort(); // 정렬
        fanRate_list.Reverse();

        int count = 0;
        foreach (long i in fanRate_list)
        {
            if (count < 3)
            {
                MaxFanRate[count] = i;
                count++;
            } //MaxRate 에는 수치가 큰 숫자들만 순서대로 정렬
        }


        int IdolsNum = PlayerPrefs.GetInt("NumofIdols_" + Name_N_int);

        Top3MemberN = new string[3];


        // Matches each member back to a top value, taking the first member for each slot and
        // skipping members already chosen, so ties go to different members. With fans 900, 500,
        // 500, the first 500 member fills slot 1 and the second fills slot 2.
        for (int i = 0; i < IdolsNum; i++)
        {
            string Member_N = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i); // 0-1 0-3
            string Fan_N = PlayerPrefs.GetString("Char_N_" + Member_N + "_fan");
            float Float_Rate = float.Parse(Fan_N);
            long Idol_FanRate = (long)Float_Rate;

            if (MaxFanRate[0] == Idol_FanRate)
            {
                // This runs for every member matching the top value, so this entry ends with the
                // last such member while Top3MemberN[0] keeps the first.
                manage_company.Idol_Numbers_List[Name_N_int] = PlayerPrefs.GetString("Idol_Member_Numbers_" + Name_N_int + "_" + i);

                if (Top3MemberN[0] == null) { Top3MemberN[0] = Member_N; } // 1-10(Char Number)
            }
            if (MaxFanRate[1] == Idol_FanRate && Top3MemberN[1] == null && Top3MemberN[0] != Member_N)
            {
                Top3MemberN[1] = Member_N;
            }
            if (MaxFanRate[2] == Idol_FanRate && Top3MemberN[2] == null && Top3MemberN[0] != Member_N && Top3MemberN[1] != Member_N)
            {
                Top3MemberN[2] = Member_N;
            }
        }
        // GroupThumnailImg.Member_Numbers is static, so each thumbnail's SetCharacterImages is
        // called right after it is set. Thumbnail 0 shows the top member, and thumbnail 1 takes
        // the first slot holding a different member.
        for (int j = 0; j < 3; j++)
        {
            Number_0 = Top3MemberN[0];
            GroupThumnailImg.Member_Numbers = Top3MemberN[0];
            _GroupThumnailImg_0.SetCharacterImages();
            if (Top3MemberN[0] != Top3MemberN[j])
            {
                Number_1 = Top3MemberN[j];
                GroupThumnailImg.Member_Numbers = Number_1;
                _GroupThumnailImg_1.SetCharacterImages();
                break;
            }
        }
        // Thumbnail 2 takes the first slot that differs from both members already shown; if none
        // differs, it is left unchanged.
        for (int j = 0; j < 3; j++)
        {
            if (Top3MemberN[0] != Top3MemberN[j] && Number_1 != Top3MemberN[j])
            {
                Number_2 = Top3MemberN[j];
                GroupThumnailImg.Member_Numbers = Top3MemberN[j];
                _GroupThumnailImg_2.SetCharacterImages();
                break;
            }
        }
    }

}
