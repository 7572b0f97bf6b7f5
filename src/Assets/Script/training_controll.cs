/*
 * Keeps track of which idol, if any, is training in each of six rooms, and exposes the coach
 * levels, which live in shop_controll's fields. StartTraining takes the idol chosen through
 * Select_IdolInOffice and creates an object named after it under the room's parent. It records
 * that object through SetIdol and hides the matching walker on the office floor. Quit does the
 * reverse. When the rooms are rebuilt, FindParent moves the training objects into the new rooms,
 * and InvokeFindParent runs it half a second later. Every switch here treats a kind string it does
 * not know as "Comp".
 */
using UnityEngine;

// On the office object: the coaches' levels and rates, and the idols in training, one per room.
// kind: Prac (dance), Reco (vocal), Vera (variety), Act, Write (lyrics), Comp (composition).
public class training_controll : MonoBehaviour
{
    public static GameObject Prac_Idol, Reco_Idol, Vera_Idol, Act_Idol, Write_Idol, Comp_Idol;
    /// <summary>
    /// Each holds the number of the idol training in that room, or "" when the room is empty;
    /// SetIdol keeps it in step with the matching GameObject.
    /// </summary>
    public static string prac_Idol_N = "", reco_Idol_N = "", vera_Idol_N = "", act_Idol_N = "", write_Idol_N = "", comp_Idol_N = "";
    // the coaches' levels are the ones shop_controll shows its prices and MAX by
    public static int Prac_T_Lv { get { return shop_controll.danceT_lv; } set { shop_controll.danceT_lv = value; } }
    public static int Reco_T_Lv { get { return shop_controll.vocalT_lv; } set { shop_controll.vocalT_lv = value; } }
    public static int Vera_T_Lv { get { return shop_controll.enterT_lv; } set { shop_controll.enterT_lv = value; } }
    public static int Act_T_Lv { get { return shop_controll.actingT_lv; } set { shop_controll.actingT_lv = value; } }
    public static int Write_T_Lv { get { return shop_controll.lyrT_lv; } set { shop_controll.lyrT_lv = value; } }
    public static int Comp_T_Lv { get { return shop_controll.comT_lv; } set { shop_controll.comT_lv = value; } }
    /// <summary>
    /// Awake does not load these rates, so they stay 0 unless some other code sets them.
    /// </summary>
    public static float Prac_T_pt, Reco_T_pt, Vera_T_pt, Act_T_pt, Write_T_pt, Comp_T_pt;

    /// <summary>
    /// Loops follow this order; Level, GetIdol, SetIdol and RoomName treat any string not in this
    /// list as "Comp".
    /// </summary>
    public static readonly string[] Kinds = { "Prac", "Reco", "Vera", "Act", "Write", "Comp" };

    void Awake()
    {
        // A new player gets level 1. Each write goes into the shop_controll field behind the
        // property, so the shop and the training rooms always read the same number.
        Prac_T_Lv = PlayerPrefs.GetInt("Prac_T_Lv", 1);
        Reco_T_Lv = PlayerPrefs.GetInt("Reco_T_Lv", 1);
        Vera_T_Lv = PlayerPrefs.GetInt("Vera_T_Lv", 1);
        Act_T_Lv = PlayerPrefs.GetInt("Act_T_Lv", 1);
        Write_T_Lv = PlayerPrefs.GetInt("Write_T_Lv", 1);
        Comp_T_Lv = PlayerPrefs.GetInt("Comp_T_Lv", 1);
    }

    /// <summary>
    /// A typo in kind returns the composition coach's level instead of failing.
    /// </summary>
    public static int Level(string kind)
    {
        switch (kind)
        {
            case "Prac": return Prac_T_Lv;
            case "Reco": return Reco_T_Lv;
            case "Vera": return Vera_T_Lv;
            case "Act": return Act_T_Lv;
            case "Write": return Write_T_Lv;
            default: return Comp_T_Lv;
        }
    }

    // The room object as office_controll names it, e.g. "Prac_0_1(Clone)", "write_3_1(Clone)".
    public static string RoomPrefix(string kind)
    {
        // "Act", "Write" and "Comp" become "act", "write" and "comp", while "Prac", "Reco" and
        // "Vera" keep their capitals, matching how the rooms are named.
        return kind == "Act" || kind == "Write" || kind == "Comp" ? kind.ToLower() : kind;
    }

    public static string RoomName(string kind)
    {
        // n is the room number office_controll holds for that kind; for example, Prac with
        // Office_N 0 and Prac_N 1 gives "Prac_0_1(Clone)".
        int n = kind == "Prac" ? office_controll.Prac_N : kind == "Reco" ? office_controll.Reco_N : kind == "Vera" ? office_controll.Vera_N
            : kind == "Act" ? office_controll.Act_N : kind == "Write" ? office_controll.Write_N : office_controll.Comp_N;
        return RoomPrefix(kind) + "_" + office_controll.Office_N + "_" + n + "(Clone)";
    }

    public static GameObject GetIdol(string kind)
    {
        switch (kind)
        {
            case "Prac": return Prac_Idol;
            case "Reco": return Reco_Idol;
            case "Vera": return Vera_Idol;
            case "Act": return Act_Idol;
            case "Write": return Write_Idol;
            default: return Comp_Idol;
        }
    }

    /// <summary>
    /// This is the one place that updates the idol object, its number, the Train_Btn flag and the
    /// teacher's icon together. Passing null clears all four and turns the flag and icon off.
    /// </summary>
    static void SetIdol(string kind, GameObject idol, string n)
    {
        bool on = idol != null;
        switch (kind)
        {
            case "Prac": Prac_Idol = idol; prac_Idol_N = n; Train_Btn.Prac_Btn_b = on; break;
            case "Reco": Reco_Idol = idol; reco_Idol_N = n; Train_Btn.Reco_Btn_b = on; break;
            case "Vera": Vera_Idol = idol; vera_Idol_N = n; Train_Btn.Vera_Btn_b = on; break;
            case "Act": Act_Idol = idol; act_Idol_N = n; Train_Btn.Act_Btn_b = on; break;
            case "Write": Write_Idol = idol; write_Idol_N = n; Train_Btn.Write_Btn_b = on; break;
            default: Comp_Idol = idol; comp_Idol_N = n; Train_Btn.Comp_Btn_b = on; break;
        }
        // When no "<kind>_teacher" object is in the scene, only the static state changes.
        GameObject teacher = GameObject.Find(kind + "_teacher");
        if (teacher)
            teacher.GetComponent<TeacherImage>().Icon_obj.SetActive(on);
    }

    // The selected office idol goes into that room's me_<kind>_parent and leaves the floor.
    public void StartTraining(string kind)
    {
        // The loop refuses when the room is already taken, or when the selected idol already
        // trains in another room, so each room holds at most one idol and each idol trains in at
        // most one room.
        string n = Select_IdolInOffice.Selected_Idol_N;
        foreach (string k in Kinds)
        {
            if (GetIdol(k) != null && (k == kind || GetIdol(k).name == n))
                return;
        }
        GameObject parent = GameObject.Find(RoomName(kind) + "/me_" + kind.ToLower() + "_parent");
        // Without an active selection or the room's parent object, nothing changes and the menu
        // stays open.
        if (!Select_IdolInOffice.Me_Selected || !parent)
            return;

        // The object carries the idol's number as its name, which the guard above and Quit compare
        // against.
        GameObject me = new GameObject(n);
        me.transform.SetParent(parent.transform);
        me.AddComponent<TrainMeImage>().Kind = kind;
        me.GetComponent<TrainMeImage>().SetParent();
        SetIdol(kind, me, n);
        ShowOfficeIdol(n, false);

        // The selection is cleared and the menu destroyed, so the next tap on an idol starts over.
        Select_IdolInOffice.Me_Selected = false;
        Destroy(GameObject.Find("Train_Btn"));
    }

    void Quit(string kind)
    {
        GameObject idol = GetIdol(kind);
        if (idol != null)
        {
            ShowOfficeIdol(idol.name, true);
            // FindParent expects the idol object two levels below the room parent, so destroying
            // its direct parent removes that holder together with the idol.
            Destroy(idol.transform.parent.gameObject);
        }
        // The room is cleared even when no idol was there, which also resets the button flag and
        // the teacher icon.
        SetIdol(kind, null, "");
    }

    void ShowOfficeIdol(string n, bool show)
    {
        foreach (GameObject idol in GetComponent<setIdolsinOffice>().IdolsObjs)
        {
            // The third '/'-separated part of an office walker's name is the idol number, the same
            // part Select_IdolInOffice reads; a name with fewer parts throws here.
            if (idol && idol.name.Split('/')[2] == n)
                idol.SetActive(show);
        }
    }

    /// <summary>
    /// These are hooks for the UI buttons; the lyric button maps to the "Write" kind.
    /// </summary>
    public void ForceQuit_Prac() { Quit("Prac"); }
    public void ForceQuit_Reco() { Quit("Reco"); }
    public void ForceQuit_Vera() { Quit("Vera"); }
    public void ForceQuit_Act() { Quit("Act"); }
    public void ForceQuit_Lyric() { Quit("Write"); }
    public void ForceQuit_Comp() { Quit("Comp"); }

    // Called when the rooms are rebuilt: once the old rooms are gone, idols in training move into the new rooms.
    public void InvokeFindParent()
    {
        // The 0.5 second delay gives the new room objects time to exist before GameObject.Find
        // looks for them.
        Invoke("FindParent", 0.5f);
    }

    public void FindParent()
    {
        foreach (string kind in Kinds)
        {
            GameObject idol = GetIdol(kind);
            GameObject parent = GameObject.Find(RoomName(kind) + "/me_" + kind.ToLower() + "_parent");
            // An idol is moved only if both it and its room exist and it is not already under that
            // room's parent; kinds without an idol are skipped.
            if (idol != null && parent && idol.transform.parent.parent != parent.transform)
            {
                idol.transform.SetParent(parent.transform);
                idol.GetComponent<TrainMeImage>().SetParent();
            }
        }
    }
}
