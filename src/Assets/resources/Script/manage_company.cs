/*
 * Lays out the group tiles and the company, group and fan-club names from PlayerPrefs. Tiles go in
 * a fixed order: one per existing group, then empty tiles up to Group_N_limit, then a single plus
 * tile. The group and fan-club texts follow IdolGroup.NowGroup_N.
 */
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

    public Transform Group_parent;
    public Text CompanyName_t;
    public Text Company_GroupName_t;
    public Text FanClubName_t;

    void Start()
    {
        // One group slot when nothing is saved.
        Group_N_limit = PlayerPrefs.GetInt("Group_N_limit", 1);
        SetGroupsThumnails();
        SetCompanyText();
        SetGroupText();
    }

    // "Y,M" of now, the time stamp of a company history entry
    public static void Static_CompanyOperateP_setting()
    {
        CallTime.GetNetworkTime();
        // The month has no leading zero, so month 3 gives "<year>,3".
        CompanyOperatingPeriod = CallTime.local.Year + "," + CallTime.local.Month;
    }

    // one tile per group, empty tiles up to the limit, and the plus tile
    public void SetGroupsThumnails()
    {
        NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
        // The array is replaced only when it is too short, which drops all its earlier entries;
        // when it is long enough it keeps them, even past NumOfGroups.
        if (Idol_Numbers_List.Length < NumOfGroups)
            Idol_Numbers_List = new string[NumOfGroups];
        for (int i = 0; i < NumOfGroups; i++)
            Tile("IdolGroup", "IdolGroup/" + i);
        // For example, 2 groups with a limit of 4 give IdolGroup/0, IdolGroup/1, IdolGroupEmpty_2,
        // IdolGroupEmpty_3 and IdolGroupPlus. When there are as many groups as the limit or more,
        // no empty tile is made.
        for (int i = NumOfGroups; i < Group_N_limit; i++)
            Tile("IdolGroupEmpty", "IdolGroupEmpty_" + i);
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
    }

    public void SetGroupNameT()
    {
        Company_GroupName_t.text = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
    }

    public void SetGroupText()
    {
        SetGroupNameT();
        FanClubName_t.text = PlayerPrefs.GetString("FanClubName_" + IdolGroup.NowGroup_N);
    }
}
