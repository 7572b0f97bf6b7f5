/*
 * Builds the chosen group's member boxes from PlayerPrefs and fills the card of one selected idol.
 * Start loads the member list of IdolGroup.NowGroup_N, makes the boxes, selects the first
 * non-empty member and writes the group name and title. The selected idol lives in the static
 * Idol_Member.Idol_Numbers. Both this class and the member boxes set it before SetData reads it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// the chosen group's members in the management window (idol panel)
public class manage_Group : MonoBehaviour
{
    public List<string> Idol_Numbers = new List<string>();
    /// <summary>
    /// Member limit shown for group 0 when it has no saved limit.
    /// </summary>
    public static int Memeber_N_limit_0 = 5;
    public Transform Member_parent;
    public Text GroupName_t;
    public Text GroupTitle_t;
    public Text NumofMember_t;
    public Text StageName_t;
    public Text Age_t;
    public Text Fan_t;
    public Text Sing_t;
    public Text Dance_t;
    public Text Variety_t;
    public Text Act_t;
    public Text Write_t;
    public Text Comp_t;

    void Start()
    {
        int numofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        Idol_Numbers.Clear();
        // Empty slots stay in the list; box making and the first selection skip them.
        for (int i = 0; i < numofIdols; i++)
            Idol_Numbers.Add(PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i));

        SetCharacterBoxes();
        SetDataAtFirst();
        SetGroupNameT();
        GetIdolsTitle();
    }

    public void SetCharacterBoxes()
    {
        int count = 0;
        foreach (string idol in Idol_Numbers)
        {
            if (idol.Length == 0)
                continue;
            // Boxes are named Idol_Member_<idol> so that SetStageName can find one by idol number.
            GameObject box = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/Idol_Member"), Member_parent);
            box.name = "Idol_Member_" + idol;
            box.GetComponent<Idol_Member>().SetBox(idol);
            count++;
        }
        // The count is the non-empty slots. For example, slots "3", "" and "7" in group 0 with no
        // saved limit show 2/5. Any other group with no saved limit shows x/0.
        int limit = PlayerPrefs.GetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N);
        if (limit == 0 && IdolGroup.NowGroup_N == 0)
            limit = Memeber_N_limit_0;
        NumofMember_t.text = string.Format("{0}/{1}", count, limit);
    }

    public void DeleteCharacterBoxes()
    {
        // Unity's Destroy takes effect at the end of the frame, so boxes made again in the same
        // frame sit beside the old ones until then.
        foreach (Transform box in Member_parent)
            Destroy(box.gameObject);
    }

    public void SetDataAtFirst()
    {
        // Cleared first so that a group with no members leaves the card blank instead of keeping
        // an idol from an earlier group.
        Idol_Member.Idol_Numbers = string.Empty;
        foreach (string idol in Idol_Numbers)
        {
            if (idol.Length > 0)
            {
                Idol_Member.Idol_Numbers = idol;
                break;
            }
        }
        SetGroupNameT();
        SetData();
    }

    // the selected idol's card
    public void SetData()
    {
        string idol = Idol_Member.Idol_Numbers;
        if (string.IsNullOrEmpty(idol))
        {
            StageName_t.text = Age_t.text = Fan_t.text = string.Empty;
            Sing_t.text = Dance_t.text = Variety_t.text = Act_t.text = Write_t.text = Comp_t.text = string.Empty;
            return;
        }
        StageName_t.text = produce_member.StageName(idol);
        Age_t.text = PlayerPrefs.GetInt("Me_Idol_age_" + idol).ToString();
        Fan_t.text = Stat(idol, "fan");
        Sing_t.text = Stat(idol, "sing");
        Dance_t.text = Stat(idol, "dance");
        Variety_t.text = Stat(idol, "variety");
        Act_t.text = Stat(idol, "act");
        Write_t.text = Stat(idol, "write");
        Comp_t.text = Stat(idol, "comp");
    }

    static string Stat(string idol, string key)
    {
        float value;
        // A missing or unreadable stat parses as 0. The value is cut to a whole number and shown
        // with the current culture's group separators. For example, "12345.7" shows as 12,345.
        float.TryParse(PlayerPrefs.GetString("Char_N_" + idol + "_" + key), System.Globalization.NumberStyles.Float,
            System.Globalization.CultureInfo.InvariantCulture, out value);
        return string.Format("{0:n0}", (long)value);
    }

    public void SetStageName()
    {
        string idol = Idol_Member.Idol_Numbers;
        StageName_t.text = produce_member.StageName(idol);
        // Only the selected idol's box is renamed; if no box has that name, only the card changes.
        Transform box = Member_parent.Find("Idol_Member_" + idol);
        if (box != null)
            box.GetComponent<Idol_Member>().Name_t.text = StageName_t.text;
    }

    public void SetGroupNameT()
    {
        GroupName_t.text = PlayerPrefs.GetString("GroupName_" + IdolGroup.NowGroup_N);
    }

    // the group's title, as its tile shows it
    public void GetIdolsTitle()
    {
        // With no saved title count the placeholder is shown. Otherwise the GroupTitleNumber
        // string picks row 1287 plus that number of the text table, in the current language's
        // column.
        if (PlayerPrefs.GetInt("NumofTitle" + IdolGroup.NowGroup_N, 0) == 0)
        {
            GroupTitle_t.text = "< - >";
            return;
        }
        int title = int.Parse(PlayerPrefs.GetString("GroupTitleNumber" + IdolGroup.NowGroup_N));
        GroupTitle_t.text = string.Format("<{0}>", (string)text_controll.data[1287 + title][setting_controll.lang_int]);
    }
}
