using UnityEngine;

// The start: sits on the main scene's root "Main_panel" and builds the rest of the scene.
public class Main_controll : MonoBehaviour
{
    public static GameObject OFFICE_OBj;
    public static GameObject _child;
    public static GameObject _child2;
    public static string GameOBJ_name;   // topmost open window (back guard)
    public static bool NotificationOpened;
    public static int notice_int;                     // 1 = don't show the notice at start

    // scene objects that the scripts find by name (the inspector fills each with a child of that name)
    public GameObject BGM_cont;
    public GameObject Text_cont;
    public GameObject INFO;
    public GameObject PlugInCONT;
    public GameObject Office_List;
    public GameObject Home_List;
    public GameObject Canvas;
    public GameObject non;
    public GameObject _4_list;
    public GameObject Money_panel;
    // main screen badges and buttons
    public GameObject HPBtn;
    public GameObject InvenNotice;
    public GameObject QuestNotice;
    public GameObject ProducingNow_obj;

    void Awake()
    {
        setting_controll.LoadLang();
        text_controll.CustomProcess();
        Tutorial_controll.Tutorial_N = PlayerPrefs.GetInt("Tutorial_N");
        notice_int = PlayerPrefs.GetInt("notice_int_8");
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
        date_controll.date_update();
        GameOBJ_name = string.Empty;
        GPGS_controll.GPGS_Initialization();

        // the save file (persistentDataPath/trainee.xml) starts as the template
        xmlcont save = gameObject.AddComponent<xmlcont>();
        if (!System.IO.File.Exists(Application.persistentDataPath + "/trainee.xml")) save.SaveResourceToFile();
        gameObject.AddComponent<MainPlayerprefs>();
        gameObject.AddComponent<week_event_controll>();
        BGM_cont.AddComponent<audio_controll>();
        Text_cont.AddComponent<text_controll>();
        INFO.AddComponent<Company_controll>();
        PlugInCONT.AddComponent<PlugIn_controller>();
        Money_panel.AddComponent<Money_controll>();

        // the office (its backgroundImg holds the rooms) inside the office scroll list
        OFFICE_OBj = Instantiate(Resources.Load("Prefab/OFFICE"), Office_List.transform) as GameObject;
    }

    void Start()
    {
        SetProducingNow();
        SetInvenNotice();
        SetQuestNotice();
        if (Tutorial_controll.Tutorial_N == 0)
        {
            Open("Prefab/TUTORIAL", "Money_panel");
        }
        else if (notice_int == 0)
        {
            open_notice();
        }
    }

    // instantiate a window prefab under a scene object, as the scripts do by hand
    static void Open(string prefab, string parent)
    {
        _child2 = Resources.Load(prefab) as GameObject;
        _child = Instantiate(_child2);
        _child.transform.SetParent(GameObject.Find(parent).transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }

    public static void Notification(int n)
    {
        notification_controll.notifi_N = n;
        Open("Prefab/NOTIFICATION", "Main_panel");
    }

    public static void notifi_1() { Notification(1); }
    public static void notifi_7() { Notification(7); }

    public static void open_notice()
    {
        if (GameObject.Find("NOTICE(Clone)") == null)
        {
            Open("Prefab/NOTICE", "Money_panel");
        }
    }

    public static void open_MakeGroup() { Open("Prefab/MakeGroup", "Main_panel"); }
    public static void open_producing_topic() { Open("Prefab/PRODUCING/topic_pick", "Main_panel"); }
    public static void open_producing_title() { Open("Prefab/PRODUCING/album_title", "Main_panel"); }
    public static void open_sub_concept_select() { Open("Prefab/PRODU_CONCEPT", "Main_panel"); }
    public static void PRODU_NOTIFI() { Open("Prefab/PRODU_NOTIFI", "Main_panel"); }

    public void SetFalseHPBtn()
    {
        HPBtn.SetActive(false);
    }

    // badge on the inventory button: new items for the current group's gender, or new special items
    public void SetInvenNotice()
    {
        string gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        bool news = (gender == "m" && PlayerPrefs.GetInt("InvenNotice_m") == 1)
            || (gender == "f" && PlayerPrefs.GetInt("InvenNotice_f") == 1)
            || PlayerPrefs.GetInt("S_InvenNotice") == 1;
        InvenNotice.SetActive(news);
    }

    public void SetQuestNotice()
    {
        QuestNotice.SetActive(PlayerPrefs.GetInt("Quest_Tq") == 1 || PlayerPrefs.GetInt("Quest_Rq") == 1);
    }

    public void SetProducingNow()
    {
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
        ProducingNow_obj.SetActive(Producing_controll.ProducingNow > 0);
    }
}
