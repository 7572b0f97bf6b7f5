/*
 * Each card draws its idol's hair and special hair from PlayerPrefs and ticks its check when the
 * room currently chosen in Interior already lists that idol. A tap edits the list that Room()
 * returns in place, so Interior sees the change directly.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// A card "RoomMate/<i>/<idol number>" in the Interior's idol picker: shows the idol and toggles it
// in the chosen room's roommate list (two at most); Interior.btn_SelectIdol saves the list.
public class RoomMate_member : MonoBehaviour
{
    public static int SelectedTimes;

    public Image Hair;
    public Image SpHair;
    public GameObject Check;
    int Idol_N;

    /// <summary>
    /// Only rooms 2 to 6 map to a list (2 to Room0 up to 6 to Room4); any other room gives null,
    /// which leaves the check off and makes taps do nothing.
    /// </summary>
    static List<int> Room()
    {
        switch (Interior.NowSelectRoom)
        {
            case 2: return Interior.Room0_RM_N;
            case 3: return Interior.Room1_RM_N;
            case 4: return Interior.Room2_RM_N;
            case 5: return Interior.Room3_RM_N;
            case 6: return Interior.Room4_RM_N;
            default: return null;
        }
    }

    public void SetIdolImg()
    {
        // The third part of the name is the idol number; a name with fewer parts throws.
        Idol_N = int.Parse(name.Split('/')[2]);
        string basicHair = MainPlayerprefs.BCD_Basic_Hair[Idol_N];
        if (basicHair == PlayerPrefs.GetString("IdolHair" + Idol_N))
            Hair.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + basicHair + "_b");
        else
            Hair.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + PlayerPrefs.GetString("NewHair" + Idol_N) + "_b");
        string spHair = PlayerPrefs.GetString("IdolSpHair" + Idol_N);
        SpHair.sprite = Resources.Load<Sprite>(spHair.Length > 0 ? "Character/Idols/Sp_Hair/" + spHair + "_b" : "Character/Transperant");
        Check.SetActive(Room() != null && Room().Contains(Idol_N));
    }

    public void Btn_SelectRoomMate()
    {
        List<int> room = Room();
        if (room == null)
            return;
        if (room.Contains(Idol_N))
            room.Remove(Idol_N);
        else if (room.Count < 2)
            room.Add(Idol_N);
        Check.SetActive(room.Contains(Idol_N));
    }
}
