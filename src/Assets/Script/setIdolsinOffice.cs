/*
 * GetArray reloads the current group's member numbers into the static Idol_Numbers and the newest
 * trainee into SpecialIdol_Numbers. When a HOMEIdols_grp child exists, it then replaces the
 * spawned idols with fresh Me_Idol_AI copies at their saved positions. Idol_Numbers is shared, so
 * whichever object called GetArray last sets it. Manage_GetArray refreshes this object and the
 * office's, and SaveIdolPosition stores the office idols' positions for the next spawn.
 */
using UnityEngine;

// The current group's idols (and the newest trainee, the "special" idol) walking in the office,
// as "Me_Idol_AI_/<slot>/<idol number>" under the child HOMEIdols_grp. The dorm carries one too (no floor).
public class setIdolsinOffice : MonoBehaviour
{
    public static string[] Idol_Numbers = new string[0];
    public string SpecialIdol_Numbers = "";
    public GameObject[] IdolsObjs = new GameObject[0];

    void Start()
    {
        GetArray();
    }

    public void GetArray()
    {
        int numofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        Idol_Numbers = new string[numofIdols];
        for (int i = 0; i < numofIdols; i++)
        {
            Idol_Numbers[i] = PlayerPrefs.GetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + i);
        }
        int numofTrainees = PlayerPrefs.GetInt("NumofTrainees");
        // The newest trainee is at the last index; with no trainees there is no special idol.
        SpecialIdol_Numbers = numofTrainees > 0 ? PlayerPrefs.GetString("Trainee_Numbers_" + (numofTrainees - 1)) : "";

        Transform floor = transform.Find("HOMEIdols_grp");
        if (floor == null)
            return;
        foreach (GameObject old in IdolsObjs)
        {
            // Unity's bool test skips null slots and objects already destroyed.
            if (old)
                Destroy(old);
        }
        // The trainee takes one extra slot after the members, e.g. with 3 members it is slot 3.
        int slots = SpecialIdol_Numbers.Length > 0 ? numofIdols + 1 : numofIdols;
        IdolsObjs = new GameObject[slots];
        GameObject idol_r = (GameObject)Resources.Load("Prefab/Me_Idol_AI");
        for (int i = 0; i < slots; i++)
        {
            string n = i < numofIdols ? Idol_Numbers[i] : SpecialIdol_Numbers;
            // An empty number leaves its IdolsObjs entry null, which the destroy and save loops
            // skip.
            if (n.Length == 0)
                continue;
            GameObject idol = (GameObject)Instantiate(idol_r, floor);
            idol.name = "Me_Idol_AI_/" + i + "/" + n;
            // Without a saved position, slot i starts at x = -600 + 300i and y = -900, so slot 2
            // stands at (0, -900).
            idol.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("IdolPos_x_" + n, -600f + 300f * i), PlayerPrefs.GetFloat("IdolPos_y_" + n, -900f), 0f);
            IdolsObjs[i] = idol;
        }
    }

    // the group changed (from the management window, in the office or the dorm)
    public void Manage_GetArray()
    {
        GetArray();
        setIdolsinOffice office = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        // Skipped when this object is the office, so the office isn't rebuilt twice.
        if (office != this)
            office.GetArray();
    }

    public void SaveIdolPosition()
    {
        foreach (GameObject idol in Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().IdolsObjs)
        {
            if (idol)
            {
                string n = idol.name.Split('/')[2];
                PlayerPrefs.SetFloat("IdolPos_x_" + n, idol.transform.localPosition.x);
                PlayerPrefs.SetFloat("IdolPos_y_" + n, idol.transform.localPosition.y);
            }
        }
    }
}
