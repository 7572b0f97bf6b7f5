/*
 * Drives the notice panel. Start marks the panel as the current front object and resets its tabs.
 * It also syncs the two gift buttons with flags saved in PlayerPrefs. The learn-more openers fill
 * one shared tab and switch its link groups, while btn_3 and btn_5 spawn prefabs under
 * Money_panel. The hairband and apple gifts set a static hair number and run CheckHair, which
 * either appends the hair to the saved inventory or raises the stored stats of a hair already
 * owned. A result card is then shown and a claimed flag saved. The exit methods restore
 * Main_controll.GameOBJ_name and destroy the NOTICE clone.
 */
using UnityEngine;
using UnityEngine.UI;

public class notice_controll : MonoBehaviour
{

    public GameObject learn_more_tab;
    public GameObject sns_link;
    public GameObject INDIES_link;

    public Text learn_more_text;
    public Text content_text;
    public Button ManhairBandBtn;
    public Button AppleBtn;

    int hairband_i;
    int Apple_i;
    int NewSHair;

    public string result_hair_cool;
    public string result_hair_cute;
    public string result_hair_pretty;
    public string result_hair_sexy;

    GameObject Card;
    GameObject Card_r;

    char sp = '_';

    void Start()
    {
        // Events are suppressed while the notice is open. btn_exit and btn_exit2 call NoEventFalse
        // under the same condition, so both sides must keep the same test.
        if (Tutorial_controll.Tutorial_N != 0)
        {
            Event_controller.NoEventTrue();
        }

        // Records this panel as the current front object; the exit methods reset this name when
        // the panel closes.
        Main_controll.GameOBJ_name = this.gameObject.name;
        // Rows of text_controll.data are indexed by the lang_int string. This Start does not load
        // lang_int, so it must already be set.
        learn_more_text.text = string.Format("{0}", text_controll.data[1263][setting_controll.lang_int]);

        sns_link.SetActive(false);
        learn_more_tab.SetActive(false);
        // Reading the saved flags here keeps a gift claimed in an earlier session disabled.
        SetHairbandBtn();
        SetAppleHairBtn();
    }

    public void btn_1()
    {
        // NotificationOpened stays true while the learn-more tab is visible; exit_learn_more
        // clears it. btn_3 and btn_5 do not touch it.
        Main_controll.NotificationOpened = true;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        learn_more_tab.SetActive(true);
       
        // Language key "1" gets the Korean message; every other key gets the English one.
        if (setting_controll.lang_int == "1")
        {
            content_text.text = "버그로 불편을 드려 죄송합니다.\n설정 - 쿠폰창에 등록해주세요!\n쿠폰넘버 : SSOSORRYBUG";
        }
        else
        {
            content_text.text = "Sorry for the inconvenience with the bug.\nSettings - Please register in the coupon tap!\nconpon number : SSOSORRYBUG";
        }
        // Each opener sets both link groups, so links from a tab opened earlier don't stay
        // visible. Only btn_1 shows sns_link and only btn_4 shows INDIES_link.
        sns_link.SetActive(true);
        INDIES_link.SetActive(false);
    }

    public void btn_2()
    {
        Main_controll.NotificationOpened = true;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        learn_more_tab.SetActive(true);
        // Row 1268 becomes a hashtag next to a fixed tag, and rows 1272 to 1275 follow on separate
        // lines.
        content_text.text = string.Format("#{0}\n#MonthlyIDOL\n\n{1}\n{2}\n{3}\n{4}", text_controll.data[1268][setting_controll.lang_int], text_controll.data[1272][setting_controll.lang_int], text_controll.data[1273][setting_controll.lang_int], text_controll.data[1274][setting_controll.lang_int], text_controll.data[1275][setting_controll.lang_int]);
        sns_link.SetActive(false);
        INDIES_link.SetActive(false);
    }

    public void btn_3()
    {
        // The prefab asset is kept so that its local position and scale can be copied after
        // reparenting. SetParent keeps the world position, which changes the clone's local values.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/QUEST");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/QUEST"));
        Main_controll._child.transform.SetParent(GameObject.Find("Money_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }

    public void btn_4()
    {
        Main_controll.NotificationOpened = true;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        learn_more_tab.SetActive(true);
        content_text.text = "인디게임S에서 1억원과 젬스톤 1,000개 쿠폰 받자!\n\n1. 인디게임S 앱을 다운받는다.\n2. 오른쪽 상단의 게임쿠폰을 선택한다.\n3. '월간아이돌'을 찾아 쿠폰발급 완료!\n(쿠폰은 게임 내의 환경설정 > 쿠폰 에서 입력해주세요!)";
        sns_link.SetActive(false);
        INDIES_link.SetActive(true);
    }
    
    public void btn_5()
    {
        // Same load, instantiate, reparent and copy pattern as btn_3, but the clone is held
        // locally instead of in Main_controll._child.
        GameObject cloth_prefab = (GameObject)Resources.Load("Prefab/HAIR_CLO_PAC");
        GameObject clone = Instantiate(Resources.Load("Prefab/HAIR_CLO_PAC")) as GameObject;
        clone.transform.SetParent(GameObject.Find("Money_panel").transform);
        clone.transform.localPosition = cloth_prefab.transform.localPosition;
        clone.transform.localScale = cloth_prefab.transform.localScale;
    }

    public void go_cafe()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Application.OpenURL("https://cafe.example/studio-board");
    }

    public void sns_twitter()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Application.OpenURL("https://twitter.example/studio");
    }

    public void sns_instar()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Application.OpenURL("https://instagram.example/studio/");
    }

    public void sns_facebook()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Application.OpenURL("https://facebook.example/studio/");
    }

    public void GotoINDIEGAMES()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.partnerapp");
    }

    public void exit_learn_more()
    {
        // Undoes the flag set by btn_1, btn_2 and btn_4.
        Main_controll.NotificationOpened = false;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        learn_more_tab.SetActive(false);
    }

    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            Event_controller.NoEventFalse();
        }

        // The name restored depends on the parent: Money_panel clears it and SETTING(Clone)
        // restores the settings panel. The AhYukDae_Select check comes last, so when that clone
        // exists it overrides both.
        if (transform.parent.name == "Money_panel")
        {
            Main_controll.GameOBJ_name = string.Empty;
        }

        if (transform.parent.name == "SETTING(Clone)")
        {
            Main_controll.GameOBJ_name = "SETTING(Clone)";
        }

        if (GameObject.Find("AhYukDae_Select(Clone)")) Main_controll.GameOBJ_name = "AhYukDae_Select(Clone)";

        // The panel is found by its clone name rather than through gameObject.
        Destroy(GameObject.Find("NOTICE(Clone)"));
    }

    public void btn_exit2()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        if (Tutorial_controll.Tutorial_N != 0)
        {
            Event_controller.NoEventFalse();
        }

        // Unlike btn_exit, this saves notice_int = 1 under "notice_int_8" and skips the
        // AhYukDae_Select check.
        Main_controll.notice_int = 1;
        PlayerPrefs.SetInt("notice_int_8", Main_controll.notice_int);

        if (transform.parent.name == "Money_panel")
        {
            Main_controll.GameOBJ_name = string.Empty;
        }

        if (transform.parent.name == "SETTING(Clone)")
        {
            Main_controll.GameOBJ_name = "SETTING(Clone)";
        }

        Destroy(GameObject.Find("NOTICE(Clone)"));
    }

    public void Get10ManHairBand()
    {
        // The flag is read fresh each time: 0 means unclaimed. After a claim it is 1, so further
        // taps do nothing.
        hairband_i = PlayerPrefs.GetInt("hairband_i", 0);

        if (hairband_i == 0)
        {
            // These statics must be set before CheckHair, because it and PlusHairData and
            // ResultNewHair all read ResultHair_N.
            Sangin_Item_Box.TypeHair = true;
            Sangin_Item_Box.ResultHair_N = 10;
            CheckHair();
            InstantCard();
            // The flag is saved after the hair and card are handled; SetHairbandBtn then disables
            // and grays the button.
            PlayerPrefs.SetInt("hairband_i", 1);
            SetHairbandBtn();
        }

    }

    public void SetHairbandBtn()
    {
        hairband_i = PlayerPrefs.GetInt("hairband_i", 0);

        if (hairband_i == 0)
        {
            ManhairBandBtn.interactable = true;
            // The button color mirrors interactable: white when claimable, gray once claimed.
            ManhairBandBtn.GetComponent<Image>().color = Color.white;
        }
        else
        {
            ManhairBandBtn.interactable = false;
            ManhairBandBtn.GetComponent<Image>().color = Color.gray;
        }
    }

    public void GetAppleHair()
    {
        Apple_i = PlayerPrefs.GetInt("Apple_i", 0);

        if (Apple_i == 0)
        {
            Sangin_Item_Box.TypeHair = true;
            // Same flow as Get10ManHairBand, with hair number 11 and the key "Apple_i".
            Sangin_Item_Box.ResultHair_N = 11;
            CheckHair();
            InstantCard();
            PlayerPrefs.SetInt("Apple_i", 1);
            SetAppleHairBtn();
        }

    }

    public void SetAppleHairBtn()
    {
        Apple_i = PlayerPrefs.GetInt("Apple_i", 0);

        if (Apple_i == 0)
        {
            AppleBtn.interactable = true;
            AppleBtn.GetComponent<Image>().color = Color.white;
        }
        else
        {
            AppleBtn.interactable = false;
            AppleBtn.GetComponent<Image>().color = Color.gray;
        }
    }

    public void CheckHair()
    {
        // Reloads the count so the static matches the saved inventory before scanning.
        Inventory.NumOfSHair = PlayerPrefs.GetInt("NumOfSHair", 0);

        if (Inventory.NumOfSHair > 0)
        {
            int mySHair_N;

            // Scans the slots MySHair_0 to MySHair_(count-1). For example, with slots [4, 10, 7]
            // and ResultHair_N 10, the 4 at index 0 sets GotoResultSHair true. The 10 at index 1
            // sets it false, calls PlusHairData and returns. With [4, 7], both slots mismatch and
            // ResultNewHair appends at slot 2.
            for (int i = 0; i < Inventory.NumOfSHair; i++)
            {
                mySHair_N = PlayerPrefs.GetInt("MySHair_" + i);
                if (mySHair_N == Sangin_Item_Box.ResultHair_N)
                {
                    RandomShop.GotoResultSHair = false;

                    PlusHairData();

                    return;
                }
                else
                {
                    RandomShop.GotoResultSHair = true;
                }
            }
            if (RandomShop.GotoResultSHair)
            {
                ResultNewHair();
            }
        }
        else
        {
            // An empty inventory cannot hold the hair, so it is added directly.
            RandomShop.GotoResultSHair = true;
            ResultNewHair();
        }
    }

    public void PlusHairData()
    {
        // Each hair's stats are stored as strings under keys such as "SHair_N_10_cool" for hair
        // 10.
        string stored_cool = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cool");
        string stored_cute = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cute");
        string stored_pretty = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_pretty");
        string stored_sexy = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_sexy");

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Destroy(GameObject.Find("COUPON(Clone)"));
        // Each stat becomes the stored value plus the base bonus in MainPlayerprefs.BSHD_* at
        // index ResultHair_N; for example, stored "5" plus BSHD_cool[10] = 3 gives "8". The stored
        // strings must parse as integers.
        result_hair_cool = (int.Parse(stored_cool) + MainPlayerprefs.BSHD_cool[Sangin_Item_Box.ResultHair_N]).ToString(); ;
        result_hair_cute = (int.Parse(stored_cute) + MainPlayerprefs.BSHD_cute[Sangin_Item_Box.ResultHair_N]).ToString(); ;
        result_hair_pretty = (int.Parse(stored_pretty) + MainPlayerprefs.BSHD_pretty[Sangin_Item_Box.ResultHair_N]).ToString(); ;
        result_hair_sexy = (int.Parse(stored_sexy) + MainPlayerprefs.BSHD_sexy[Sangin_Item_Box.ResultHair_N]).ToString(); ;

        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cool", result_hair_cool);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cute", result_hair_cute);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_pretty", result_hair_pretty);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_sexy", result_hair_sexy);
    }

    public void CheckHairType()
    {
        string hairID;
        hairID = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_HairID");

        // Saves NewSpHair = 1 to mark that a new special hair was added; NewSHair holds the
        // read-back value.
        PlayerPrefs.SetInt("NewSpHair", 1);
        NewSHair = PlayerPrefs.GetInt("NewSpHair");
    }

    public void ResultNewHair()
    {
        // The slot is written at the old count before incrementing, which keeps slots 0 to count-1
        // contiguous. For example, a count of 2 writes MySHair_2 and saves a count of 3.
        PlayerPrefs.SetInt("MySHair_" + Inventory.NumOfSHair, Sangin_Item_Box.ResultHair_N);
        Inventory.NumOfSHair += 1;
        PlayerPrefs.SetInt("NumOfSHair", Inventory.NumOfSHair);
        CheckHairType();
    }

    public void InstantCard()
    {
        Card_r = (GameObject)Resources.Load("Prefab/Sangin/SanginResultCard");
        Card = (GameObject)Instantiate(Resources.Load("Prefab/Sangin/SanginResultCard"));
        Card.transform.SetParent(GameObject.Find("Money_panel").transform);
        Card.transform.localScale = Card_r.transform.localScale;
        // The card takes the prefab's scale but sits at Money_panel's local origin instead of the
        // prefab's position.
        Card.transform.localPosition = new Vector3(0, 0, 0);
    }

}
