using UnityEngine;
using UnityEngine.UI;

// the company and group panels of the management window
public class manage_company : MonoBehaviour
{
    public static int NumOfGroups;
    public static int Group_N_limit;
    public static string[] Idol_Numbers_List = new string[0];
    public static string CompanyStartTime;
    public static string CompanyOperatingPeriod;
    const int GroupMax = 3;

    public Transform Group_parent;
    public Text CompanyName_t;
    public Text CompanyLv_t;
    public Text CompanyStart_t;
    public Text Company_GroupName_t;
    public Text FanClubName_t;
    public Text GroupInfo_t;

    void Awake()
    {
        NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
        Group_N_limit = PlayerPrefs.GetInt("Group_N_limit", 1);
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
    }

    void Start()
    {
        SetGroupsThumnails();
        SetCompanyText();
        SetGroupNameT();
        SetGroupText();
    }

    // "Y,M" of now, the time stamp of a company history entry
    public static void Static_CompanyOperateP_setting()
    {
        CallTime.GetNetworkTime();
        CompanyOperatingPeriod = CallTime.local.Year + "," + CallTime.local.Month;
    }

    // one tile per group, empty tiles up to the limit, and the plus tile below the maximum
    public void SetGroupsThumnails()
    {
        NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
        if (Idol_Numbers_List.Length < NumOfGroups)
            Idol_Numbers_List = new string[NumOfGroups];
        for (int i = 0; i < NumOfGroups; i++)
            Tile("IdolGroup", "IdolGroup/" + i);
        for (int i = NumOfGroups; i < Group_N_limit; i++)
            Tile("IdolGroupEmpty", "IdolGroupEmpty_" + i);
        if (Group_N_limit < GroupMax)
            Tile("IdolGroupPlus", "IdolGroupPlus");
    }

    void Tile(string prefab, string name)
    {
        GameObject tile = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/" + prefab), Group_parent);
        tile.name = name;
    }

    public void DeleteGroupPrefabs()
    {
        foreach (Transform tile in Group_parent)
            Destroy(tile.gameObject);
    }

    public void SetCompanyText()
    {
        CompanyName_t.text = PlayerPrefs.GetString("CompanyName");
        CompanyLv_t.text = string.Format("Lv.{0}", Company_controll.Company_Lv);
        if (string.IsNullOrEmpty(CompanyStartTime))
        {
            string history = PlayerPrefs.GetString("CompanyHistory_st");
            int colon = history.IndexOf(':');
            CompanyStartTime = colon > 0 ? history.Substring(0, colon).Trim() : string.Empty;
        }
        CompanyStart_t.text = CompanyStartTime;
    }

    public void SetGroupNameT()
    {
        Company_GroupName_t.text = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
    }

    public void SetGroupText()
    {
        int g = IdolGroup.NowGroup_N;
        FanClubName_t.text = PlayerPrefs.GetString("FanClubName_" + g);
        GroupInfo_t.text = string.Format("{0} / {1} / {2}", PlayerPrefs.GetInt("NumofIdols_" + g),
            PlayerPrefs.GetInt("album_N" + g), PlayerPrefs.GetInt("ConcertTimes_" + g));
    }
}
