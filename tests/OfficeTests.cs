/*
 * Starts the game with one group of idols 3 and 7 plus office, dorm and interior keys, then checks
 * what those screens draw and save as they are used. Start seeds the shared state, resets static
 * training and selection flags, and waits a second. Rooms, Idol and Pref then read the rebuilt
 * office, its idol objects and saved integers. The tests cover the office level-up and trophies,
 * the house upgrade moving a trainee, shop price labels per language, dorm roommates and selection
 * reset, wallpapers and locks, roommate picks, and idols walking in the office. OpenInterior opens
 * IDOLHOME before INTERIOR.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The office, dorm and interior, and the coach refresh, on a group of two idols (3 and 7).
public class OfficeTests
{
    /// <summary>
    /// The extra pairs are appended after these defaults. Several tests pass keys already present
    /// here, such as Office_N and NumofIdols_0, and expect the extra value to take effect.
    /// </summary>
    static void Start(params (string key, object value)[] extra)
    {
        var state = new (string, object)[]
        {
            ("lang_int", "2"), ("Tutorial_N", 1), ("notice_int_8", 1), ("NowGroup_N", 0), ("NumofIdols_0", 2),
            ("Idol_Member_Numbers_0_0", "3"), ("Idol_Member_Numbers_0_1", "7"),
            ("IdolHair3", "th_3"), ("IdolClo3", "tc_3"), ("IdolHair7", "th_7"), ("IdolClo7", "tc_7"),
            ("Char_N_3_fan", "100"), ("Char_N_7_fan", "50000"),
            ("Office_N", 0), ("Off_N", 1), ("Prac_N", 1), ("Reco_N", 1), ("Vera_N", 1), ("Act_N", 1), ("Write_N", 1), ("Comp_N", 1), ("Ven_N", 1),
        };
        // These flags and the selection flag are static and would otherwise keep values from an
        // earlier test.
        Train_Btn.Prac_Btn_b = Train_Btn.Reco_Btn_b = Train_Btn.Vera_Btn_b = Train_Btn.Act_Btn_b = Train_Btn.Write_Btn_b = Train_Btn.Comp_Btn_b = false;
        Select_IdolInOffice.Me_Selected = false;
        TestGame.Start(state.Concat(extra).ToArray());
        // The wait lets the office build its rooms and idols before tests read them.
        TestGame.Run("wait 1");
    }

    static string[] Rooms()
    {
        // Child names of the office background, sorted ordinally so the comparison does not depend
        // on creation order. Uppercase sorts before lowercase, which is why act_ and write_ come
        // last.
        return GameObject.Find("OFFICE(Clone)/backgroundImg").transform.Cast<Transform>().Select(t => t.name).OrderBy(n => n, System.StringComparer.Ordinal).ToArray();
    }

    static GameObject Idol(int slot)
    {
        // Slot order is group members first, then trainees, as
        // OfficeIdolsWalkTurnAndWearTheirLooks checks.
        return Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().IdolsObjs[slot];
    }

    /// <summary>
    /// Unset keys read 0, PlayerPrefs.GetInt's default.
    /// </summary>
    static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    [Fact]
    public void OfficeLevelsUpAtTheThresholdAndShowsTrophies()
    {
        // Office, vocal, dance and company levels of 10, with Office_N 0, trigger the level-up.
        // The office moves to level 1, Lock_vera is set, officeS_lv goes from 10 to 11, and the
        // rooms are rebuilt as level 1 with look 1.
        Start(("officeS_lv", 10), ("vocalS_lv", 10), ("danceS_lv", 10), ("Company_Lv", 10),
            ("NumofTrophy", 2), ("TrophyInfo0", "award A"), ("TrophyInfo1", "award B"));

        Assert.Equal(1, office_controll.Office_N);
        Assert.Equal(1, Pref("Office_N"));
        Assert.Equal(1, Pref("Lock_vera"));
        Assert.Equal(11, Pref("officeS_lv"));
        Assert.Equal(new[] { "Off_1_1(Clone)", "Prac_1_1(Clone)", "Reco_1_1(Clone)", "TeacherIconImg_1_Prac", "TeacherIconImg_1_Reco",
            "TeacherIconImg_1_Vera", "Vera_1_1(Clone)" }, Rooms());
        // NumofTrophy 2 gives two trophies, listed last first: trophymini/1 before trophymini/0.
        Assert.Equal(new[] { "trophymini/1", "trophymini/0" },
            GameObject.Find("Off_1_1(Clone)/trophy").transform.Cast<Transform>().Select(t => t.name).ToArray());
        Assert.NotNull(GameObject.Find("Office_List/Trophy_parent/Trophy_btn(Clone)"));
    }

    [Fact]
    public void HouseUpgradeRebuildsRoomsMovesTraineesAndNotifies()
    {
        Start(("Office_N", 3));
        // Selecting idol 3 and starting writing training hides its office figure and places it in
        // the writing room. The placed object is kept for comparison after the upgrade.
        TestGame.Run("tap Me_Idol_AI_/0/3 SelectIdol");
        TestGame.Run("tap Train_Btn Btn_Train Write");
        Assert.True(Train_Btn.Write_Btn_b);
        Assert.False(Idol(0).activeSelf);
        Assert.NotNull(GameObject.Find("write_3_1(Clone)/me_write_parent/Me_Class_AI_Write/3"));
        GameObject trainee = training_controll.Write_Idol;

        // the rooms' new looks
        office_controll.Off_N = office_controll.Prac_N = office_controll.Reco_N = office_controll.Vera_N = office_controll.Act_N = office_controll.Write_N = 2;
        // The room look numbers were set to 2 before the tap, so the rebuilt rooms are named for
        // office level 3 and look 2.
        TestGame.Run("tap OFFICE(Clone) HouseUpgade");
        TestGame.Run("wait 1");

        Assert.Equal(new[] { "Off_3_2(Clone)", "Prac_3_2(Clone)", "Reco_3_2(Clone)", "TeacherIconImg_3_Prac", "TeacherIconImg_3_Reco",
            "TeacherIconImg_3_Vera", "TeacherIconImg_3_act", "TeacherIconImg_3_write", "Vera_3_2(Clone)", "act_3_2(Clone)", "write_3_2(Clone)" }, Rooms());
        // Unity's overloaded != reports destroyed objects as null, so this shows the trainee
        // survived the rebuild. It is then found moved into the new writing room, the writing
        // coach icon is shown, and notification 23 opens.
        Assert.True(trainee != null);
        Assert.Same(trainee, GameObject.Find("write_3_2(Clone)/me_write_parent/Me_Class_AI_Write/3"));
        Assert.True(GameObject.Find("Write_teacher").GetComponent<TeacherImage>().Icon_obj.activeSelf);
        Assert.Equal(23, notification_controll.notifi_N);
        Assert.NotNull(GameObject.Find("Main_panel/NOTIFICATION(Clone)"));
    }

    [Fact]
    public void PriceLabelsInTheLanguagesUnitsAndMaxAtTheCap()
    {
        // The recording coach is seeded at level 100 and officeS_lv at 50. Each label is read
        // after a tap on money_text has refreshed it.
        Start(("Reco_T_Lv", 100), ("officeS_lv", 50));
        shop_controll shop = Main_controll.OFFICE_OBj.GetComponent<shop_controll>();
        TestGame.Run("tap OFFICE(Clone) money_text");
        // English shows 500,000 as 500KG.
        Assert.Equal("500KG", shop.job_offer_text_label[0].text);
        TestGame.Run("tap OFFICE(Clone) VocalTrainer");   // the vocal coach reaches the cap, 101
        // After the upgrade, the labels are refreshed through both money_text and money_text_2.
        // Capped entries read MAX, 1,000,000 reads 1MG and 5,000,000 reads 5MG.
        TestGame.Run("tap OFFICE(Clone) money_text");
        TestGame.Run("tap OFFICE(Clone) money_text_2");

        Assert.Equal("MAX", shop.job_offer_text_label[0].text);
        Assert.Equal("500KG", shop.job_offer_text_label[1].text);
        Assert.Equal("1MG", shop.job_offer_text_label[2].text);
        Assert.Equal("MAX", shop.job_offer_text_label[7].text);
        Assert.Equal("5MG", shop.job_offer_text_label[8].text);
        Assert.Equal("1MG", shop.concept_price_T[0].text);

        // Restarting with lang_int 1 switches to Korean units: 500,000 shows as 50만 plus
        // text_controll.G_text. The 100,000,000 label has its zero 만 part stripped before it is
        // compared with 1억.
        TestGame.Restart(("lang_int", "1"));
        shop = Main_controll.OFFICE_OBj.GetComponent<shop_controll>();
        TestGame.Run("tap OFFICE(Clone) money_text");
        Assert.Equal("50만" + text_controll.G_text, shop.job_offer_text_label[1].text);
        Assert.Equal("1억" + text_controll.G_text, shop.job_offer_text_label[12].text.Replace(" 0만", ""));
    }

    [Fact]
    public void DormShowsHomeLevelRoommatesAndResetsSelection()
    {
        // home_lv 30 gives HOME_N 1 and shows only the first extra room. RoomMate02_0 = 3 fills
        // room 0 slot 0 and RoomMate03_1 = 7 fills room 1 slot 1, so the digit after RoomMate0 is
        // the room index plus 2.
        Start(("home_lv", 30), ("RoomMate02_0", 3), ("RoomMate03_1", 7));
        TestGame.Run("open Prefab/IDOLHOME");
        IDOLHOME home = GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>();

        Assert.Equal(1, IDOLHOME.HOME_N);
        Assert.True(home.Room1_Img.gameObject.activeSelf);
        Assert.False(home.Room2_Img.gameObject.activeSelf);
        Assert.Equal("Character/Trains/Train_hair/th_3_b", home.RM_0[0].sprite.name);
        Assert.Equal(new[] { 7 }, Interior.Room1_RM_N.ToArray());

        // Selecting idol 3 in the office sets the static Me_Selected and shows its arrow. The
        // dorm's reset button clears both and removes Train_Btn.
        TestGame.Run("tap Me_Idol_AI_/0/3 SelectIdol");
        Assert.True(Select_IdolInOffice.Me_Selected);
        Assert.True(Idol(0).GetComponent<Select_IdolInOffice>().Arrow.activeSelf);
        TestGame.Run("tap IDOLHOME(Clone) MemberResetBtn");
        Assert.False(Select_IdolInOffice.Me_Selected);
        Assert.Null(GameObject.Find("Train_Btn"));
        Assert.False(Idol(0).GetComponent<Select_IdolInOffice>().Arrow.activeSelf);
    }

    [Fact]
    public void WallpaperAppliedAndSaved()
    {
        // btn_room1 edits room 0, so wallpaper 1 is saved to Room0_N and mirrored in
        // IDOLHOME.Room0_N, while Living_N stays 0.
        OpenInterior(("home_lv", 30));
        TestGame.Run("tap INTERIOR(Clone) btn_room1");
        TestGame.Run("tap INTERIOR(Clone) btn_Wallpaper_1");
        TestGame.Run("tap INTERIOR(Clone) btn_ApplyInterior");

        Assert.Equal(1, Pref("Room0_N"));
        Assert.Equal(1, IDOLHOME.Room0_N);
        Assert.Equal(0, Pref("Living_N"));
    }

    /// <summary>
    /// Runs Start with the given extras, opens IDOLHOME and then INTERIOR, and returns the interior
    /// component.
    /// </summary>
    static Interior OpenInterior(params (string key, object value)[] extra)
    {
        Start(extra);
        TestGame.Run("open Prefab/IDOLHOME");
        TestGame.Run("open Prefab/INTERIOR");
        return GameObject.Find("INTERIOR(Clone)").GetComponent<Interior>();
    }

    [Fact]
    public void RoomsAndWallpapersLockedByHomeLevel()
    {
        // At home_lv 30, room buttons 2 and 3 are enabled and 4 and 6 are not; wallpapers 0 and 1
        // are unlocked and 2 is locked.
        Interior interior = OpenInterior(("home_lv", 30));
        Assert.Equal(7, interior.room_btn.Length);
        Assert.True(interior.room_btn[2].GetComponent<Button>().enabled);
        Assert.True(interior.room_btn[3].GetComponent<Button>().enabled);
        Assert.False(interior.room_btn[4].GetComponent<Button>().enabled);
        Assert.False(interior.room_btn[6].GetComponent<Button>().enabled);
        Assert.False(interior.wallpaper_btn_lock[0].activeSelf);   // the first wallpaper is never locked
        Assert.False(interior.wallpaper_btn_lock[1].activeSelf);
        Assert.True(interior.wallpaper_btn_lock[2].activeSelf);

        // the fifth room opens at home level 100, as in the dorm
        interior = OpenInterior(("home_lv", 100));
        Assert.True(GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().Room4_Img.gameObject.activeSelf);
        Assert.True(interior.room_btn[6].GetComponent<Button>().enabled);
        Assert.False(interior.wallpaper_btn_lock[4].activeSelf);
    }

    static void PickRoomMate(int slot, int idol)
    {
        // Taps the pick button of the entry named RoomMate/slot/idol.
        TestGame.Run("tap RoomMate/" + slot + "/" + idol + " Btn_SelectRoomMate");
    }

    [Fact]
    public void PickedRoommateSavedAndRemovedFromOtherRooms()
    {
        // Idol 3 starts in room 1 slot 0 (RoomMate03_0), and idol 7 in room 1 slot 1.
        OpenInterior(("home_lv", 30), ("RoomMate03_0", 3), ("RoomMate03_1", 7));
        TestGame.Run("tap INTERIOR(Clone) btn_room1");
        TestGame.Run("tap INTERIOR(Clone) Btn_OpenSelectIdol");
        PickRoomMate(0, 3);
        TestGame.Run("tap INTERIOR(Clone) btn_SelectIdol");

        // Picking idol 3 for room 0 saves it to RoomMate02_0 and writes 1000 into its old slot
        // RoomMate03_0, which leaves that dorm image without a sprite. Idol 7 stays where it was.
        Assert.Equal(3, Pref("RoomMate02_0"));
        Assert.Equal(1000, Pref("RoomMate03_0"));
        Assert.Equal(7, Pref("RoomMate03_1"));
        Assert.Equal(new[] { 3 }, Interior.Room0_RM_N.ToArray());
        Assert.Equal(new[] { 7 }, Interior.Room1_RM_N.ToArray());
        IDOLHOME home = GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>();
        Assert.Equal("Character/Trains/Train_hair/th_3_b", home.RM_0[0].sprite.name);
        Assert.Null(home.RM_1[0].sprite);
        Assert.Equal("Character/Trains/Train_hair/th_7_b", home.RM_1[1].sprite.name);
    }

    [Fact]
    public void AtMostTwoRoommatesARoom()
    {
        // A third idol, 8, is added to the group so that three can be offered for one room.
        // INTERIOR is opened here without IDOLHOME.
        Start(("home_lv", 30), ("NumofIdols_0", 3), ("Idol_Member_Numbers_0_2", "8"), ("IdolHair8", "th_8"), ("Char_N_8_fan", "10"));
        TestGame.Run("open Prefab/INTERIOR");
        TestGame.Run("tap INTERIOR(Clone) btn_room1");
        TestGame.Run("tap INTERIOR(Clone) Btn_OpenSelectIdol");
        PickRoomMate(0, 3);
        PickRoomMate(1, 7);
        PickRoomMate(2, 8);
        // The third pick is ignored, so room 0 keeps idols 3 and 7. Picking 3 again removes it,
        // leaving 7.
        Assert.Equal(new[] { 3, 7 }, Interior.Room0_RM_N.ToArray());
        PickRoomMate(0, 3);
        Assert.Equal(new[] { 7 }, Interior.Room0_RM_N.ToArray());
    }

    [Fact]
    public void OfficeIdolsWalkTurnAndWearTheirLooks()
    {
        // One trainee, 12, is seeded. Office idol objects are named Me_Idol_AI_/slot/number,
        // members first and the trainee after them.
        Start(("NumofTrainees", 1), ("Trainee_Numbers_0", "12"), ("IdolHair12", "th_12"), ("IdolClo12", "tc_12"));
        Assert.Equal(new[] { "Me_Idol_AI_/0/3", "Me_Idol_AI_/1/7", "Me_Idol_AI_/2/12" },
            Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>().IdolsObjs.Select(g => g.name).ToArray());

        Me_Idol_controll idol = Idol(0).GetComponent<Me_Idol_controll>();
        Vector3 before = idol.transform.position;
        // Up to 20 waits of 3 seconds, stopping as soon as the idol has moved.
        for (int turn = 0; turn < 20 && idol.transform.position.Equals(before); turn++) TestGame.Run("wait 3");   // it may stand still a turn
        Assert.NotEqual(before, idol.transform.position);
        Assert.StartsWith("Character/Trains/Train_hair/th_3_", idol.Me_hair.sprite.name);   // its look, drawn for the side it walks to
        // Clothes use the _d leg sprite, both for a member and for the trainee.
        Assert.Equal("Character/Trains/Train_clo/tc_3_d", idol.Me_leg1.sprite.name);
        Assert.Equal("Character/Trains/Train_clo/tc_12_d", Idol(2).GetComponent<Me_Idol_controll>().Me_leg1.sprite.name);
    }
}
