/*
 * Drives the MANAGE window through TestGame commands against seeded PlayerPrefs and checks both
 * the saved preferences and the drawn UI. Every test but WithNoGroupTheFirstGroupButtonAppears
 * begins with TwoGroups, which resets static flags, seeds two groups and two trainees, starts the
 * game and opens the window. The helpers then find objects by clone and tile names under
 * MANAGE(Clone). The tests cover the three tab panels, renaming and its rejected inputs, the light
 * stick choice, group tiles and switching, adding or buying group slots, and coach upgrades.
 * Because state lives in statics and preferences, each test must set up before it taps.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ManageTests
{
    // two groups: 0 "Stars" (f, idols 3, 5, 7) and 1 "Moons" (m, idols 10, 12), two trainees, in English
    static void TwoGroups(params (string key, object value)[] more)
    {
        // Static fields keep their values between tests in one process, so the concert check and
        // the six training-button flags are cleared here; otherwise whatever an earlier test left
        // in them would carry into this one.
        concert_notifi.concert_chcek_int = 0;
        Train_Btn.Prac_Btn_b = Train_Btn.Reco_Btn_b = Train_Btn.Vera_Btn_b = false;
        Train_Btn.Act_Btn_b = Train_Btn.Write_Btn_b = Train_Btn.Comp_Btn_b = false;
        // Values asserted below come from these: group 0 holds 3 of a limit of 5 members with fans
        // 500, 2000 and 1500, group 1 holds idols with 30,000,000 and 20,000,000 fans, and "alone"
        // starts at 1000 to pay for the 600 slot.
        var prefs = new (string, object)[]
        {
            ("lang_int", "2"), ("Tutorial_N", 1), ("notice_int_8", 1), ("MadeFirstGroup", 2), ("CompanyName", "ACME"),
            ("NumOfGroups", 2), ("Group_N_limit", 2), ("NowGroup_N", 0), ("alone", 1000),
            ("GroupName_0", "Stars"), ("Group_Gender_0", "f"), ("FanClubName_0", "Starlight"), ("ResultStick_ID_0", "2"),
            ("NumofIdols_0", 3), ("Memeber_N_limit_0", 5),
            ("Idol_Member_Numbers_0_0", "3"), ("Idol_Member_Numbers_0_1", "5"), ("Idol_Member_Numbers_0_2", "7"),
            ("Char_N_3_fan", "500"), ("Char_N_5_fan", "2000"), ("Char_N_7_fan", "1500"), ("Char_N_3_sing", "42.5"),
            ("Me_Idol_stagename7", "Cleo"),
            ("GroupName_1", "Moons"), ("Group_Gender_1", "m"), ("NumofIdols_1", 2), ("Memeber_N_limit_1", 5),
            ("Idol_Member_Numbers_1_0", "10"), ("Idol_Member_Numbers_1_1", "12"),
            ("Char_N_10_fan", "30000000"), ("Char_N_12_fan", "20000000"),
            ("NumofTitle1", 2), ("GroupTitleNumber1", "3"),
            ("NumofTrainees", 2), ("Trainee_Numbers_0", "20"), ("Trainee_Sex_0", "f"),
            ("Trainee_Numbers_1", "21"), ("Trainee_Sex_1", "m"),
        };
        // Each idol's hair key comes from the game's own MainPlayerprefs.BCD_Basic_Hair table,
        // indexed by idol number, which is the same lookup Hair uses. Thumbnail names can
        // therefore be compared without writing them out.
        var looks = new[] { "3", "5", "7", "10", "12" }.Select(n => ("IdolHair" + n, (object)MainPlayerprefs.BCD_Basic_Hair[int.Parse(n)]));
        // The extra pairs come last. GroupTilesShowNameRankThumbnailsAndTitle passes Char_N_12_fan
        // again, and its rank A expectation, a mean of (30,000,000 + 2,000,000) / 2 = 16,000,000,
        // holds only if the later pair wins.
        TestGame.Start(prefs.Concat(looks).Concat(more).ToArray());
        // With NowGroup_N seeded as 0, the window opens on group 0, as TabsSwitchThePanels checks.
        TestGame.Run("open Prefab/MANAGE");
    }

    /// <summary>
    /// GameObject.Find returns null once the window is gone, so Controll and the other lookups
    /// through Manage throw if used after btn_exit.
    /// </summary>
    static GameObject Manage { get { return GameObject.Find("MANAGE(Clone)"); } }
    static manage_controll Controll { get { return Manage.GetComponent<manage_controll>(); } }
    /// <summary>
    /// Expected hair sprite name for an idol on group thumbnails and dorm images: the base hair
    /// under Character/Trains/Train_hair with a _b suffix.
    /// </summary>
    static string Hair(int idol) { return "Character/Trains/Train_hair/" + MainPlayerprefs.BCD_Basic_Hair[idol] + "_b"; }
    /// <summary>
    /// Reads the "2" column of a text_controll row, the same key as the lang_int value TwoGroups
    /// seeds.
    /// </summary>
    static string Text(int row) { return (string)text_controll.data[row]["2"]; }

    /// <summary>
    /// Walks the tile parent's direct children in order and returns the IdolGroup of the child
    /// named IdolGroup/n. A missing tile gives null, and the caller's member access then throws.
    /// </summary>
    static IdolGroup Tile(int n)
    {
        foreach (Transform t in Manage.GetComponent<manage_company>().Group_parent)
            if (t.name == "IdolGroup/" + n) return t.GetComponent<IdolGroup>();
        return null;
    }

    /// <summary>
    /// Names come back in hierarchy order, so array equality also checks the order: group tiles,
    /// then empty slots, then the plus tile.
    /// </summary>
    static string[] TileNames()
    {
        return Manage.GetComponent<manage_company>().Group_parent.Cast<Transform>().Select(t => t.name).ToArray();
    }

    /// <summary>
    /// Opens the name window from the given panel, asserts it is shown, types into NewText and
    /// presses OK. Callers then check whether the window closed (accepted) or stayed open
    /// (rejected).
    /// </summary>
    static void Rename(string panel, string name)
    {
        TestGame.Run("tap MANAGE(Clone) " + panel);
        Assert.True(Controll.NameChangeWin.activeSelf);
        TestGame.Run("type MANAGE(Clone)/NameChangeWin/NewText " + name);
        TestGame.Run("tap MANAGE(Clone) OK_ChangeName");
    }

    [Fact]
    public void TabsSwitchThePanels()
    {
        TwoGroups();
        var m = Controll;
        // Right after opening, only the idol panel is active, showing group 0, its members in
        // saved order and the first member's details.
        Assert.True(m.idol_P.activeSelf);
        Assert.False(m.company_P.activeSelf || m.group_P.activeSelf);
        Assert.Equal("Stars", TestGame.TextOf("idol_P/GroupName_t"));
        Assert.Equal(new[] { "Idol_Member_3", "Idol_Member_5", "Idol_Member_7" },
            Manage.GetComponent<manage_Group>().Member_parent.Cast<Transform>().Select(t => t.name).ToArray());
        Assert.Equal("T3", TestGame.TextOf("idol_P/StageName_t"));
        // The saved sing value 42.5 is shown as 42.
        Assert.Equal("42", TestGame.TextOf("idol_P/Sing_t"));
        // Members against the group's limit: 3 of Memeber_N_limit_0 = 5.
        Assert.Equal("3/5", TestGame.TextOf("idol_P/NumofMember_t"));

        TestGame.Run("tap MANAGE(Clone) btn_company_P");
        Assert.True(m.company_P.activeSelf);
        Assert.False(m.idol_P.activeSelf || m.group_P.activeSelf);
        Assert.Equal("ACME", TestGame.TextOf("company_P/CompanyName_t"));

        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        Assert.True(m.group_P.activeSelf);
        Assert.False(m.company_P.activeSelf);
        Assert.Equal("Starlight", TestGame.TextOf("group_P/FanClubName_t"));

        TestGame.Run("tap MANAGE(Clone) btn_idol_P");
        Assert.True(m.idol_P.activeSelf);
        Assert.False(m.group_P.activeSelf);

        // Exit destroys the window rather than hiding it.
        TestGame.Run("tap MANAGE(Clone) btn_exit");
        Assert.Null(GameObject.Find("MANAGE(Clone)"));
    }

    [Fact]
    public void WithNoGroupTheFirstGroupButtonAppears()
    {
        // Only the language is seeded, so no group exists. The tutorial step is static and is
        // reset first.
        TUTORIAL.Tuto_Step_N = 0;
        TestGame.Start(("lang_int", "2"));
        TestGame.Run("open Prefab/MANAGE");
        // Without a group, the window adds the first-group button, keeps the idol panel hidden and
        // disables the company tab.
        Assert.NotNull(GameObject.Find("MANAGE(Clone)/FirstMake_btn(Clone)"));
        Assert.False(Controll.idol_P.activeSelf);
        Assert.False(Controll.btn_company.GetComponent<Button>().interactable);
    }

    [Fact]
    public void RenamesAreSavedAndShown()
    {
        TwoGroups();
        // Selecting member 5 switches the idol panel to it, so the stage-name rename below applies
        // to idol 5.
        TestGame.Run("tap MANAGE(Clone)/idol_P/Member_parent/Idol_Member_5 Select_Btn");
        Assert.Equal("T5", TestGame.TextOf("idol_P/StageName_t"));
        Rename("ChangeStageName_Panel_1", "Bella");
        // A stage-name rename writes Me_Idol_stagename plus the idol number, updates both the
        // panel and that member's list entry, and closes the window.
        Assert.Equal("Bella", PlayerPrefs.GetString("Me_Idol_stagename5"));
        Assert.Equal("Bella", TestGame.TextOf("idol_P/StageName_t"));
        Assert.Equal("Bella", TestGame.TextOf("Idol_Member_5/Name_t"));
        Assert.False(Controll.NameChangeWin.activeSelf);

        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        // A group rename writes GroupName_0 for the current group and refreshes the group panel,
        // the company panel and that group's tile; group 1's tile keeps Moons.
        Rename("ChangeGroupName_Panel_3", "Nova");
        Assert.Equal("Nova", PlayerPrefs.GetString("GroupName_0"));
        Assert.Equal("Nova", Manage.GetComponent<manage_Group>().GroupName_t.text);
        Assert.Equal("Nova", TestGame.TextOf("group_P/Company_GroupName_t"));
        Assert.Equal("Nova", Tile(0).IdolGroupName_t.text);
        Assert.Equal("Moons", Tile(1).IdolGroupName_t.text);

        Rename("ChangeFanClubName_Panel_3", "Novas");
        Assert.Equal("Novas", PlayerPrefs.GetString("FanClubName_0"));
        Assert.Equal("Novas", TestGame.TextOf("group_P/FanClubName_t"));

        TestGame.Run("tap MANAGE(Clone) btn_company_P");
        Rename("ChangeCompanyName_Panel_3", "Bigstar");
        Assert.Equal("Bigstar", PlayerPrefs.GetString("CompanyName"));
        Assert.Equal("Bigstar", TestGame.TextOf("company_P/CompanyName_t"));
    }

    [Fact]
    public void ForbiddenCharacterGivesNotification29AndSavesNothing()
    {
        TwoGroups();
        // A name containing "/" is rejected: notification 29 opens under Money_panel, nothing is
        // saved, and the name window stays open.
        Rename("ChangeGroupName_Panel_3", "a/b");
        Assert.Equal(29, notification_controll.notifi_N);
        Assert.NotNull(GameObject.Find("Money_panel/NOTIFICATION(Clone)"));
        // The expected message is the text row at notification_controll.FirstRow + 29.
        Assert.Equal(Text(notification_controll.FirstRow + 29), TestGame.TextOf("NOTIFICATION(Clone)/Content_t"));
        Assert.Equal("Stars", PlayerPrefs.GetString("GroupName_0"));
        Assert.True(Controll.NameChangeWin.activeSelf);
    }

    [Fact]
    public void EmptyNameSavesNothing()
    {
        TwoGroups();
        // An empty name is not saved either and the window stays open. Unlike the "/" case, no
        // notification is asserted here.
        Rename("ChangeCompanyName_Panel_3", "");
        Assert.Equal("ACME", PlayerPrefs.GetString("CompanyName"));
        Assert.True(Controll.NameChangeWin.activeSelf);
    }

    [Fact]
    public void LightStickImageAndChoiceWindow()
    {
        TwoGroups();
        Image stick = Controll.LightStick_Img;
        // ResultStick_ID_0 = "2" selects sprite lightstick_2, drawn white. Group 1 has no saved
        // stick, and SelectGroupSavesAndRebuilds expects Color.clear for it.
        Assert.Equal("Light_Stick/lightstick_2", stick.sprite.name);
        Assert.Equal(Color.white, stick.color);

        TestGame.Run("tap MANAGE(Clone) LightStickBtn");
        Assert.True(Controll.SelectLightStickObj.activeSelf);
        Assert.True(Controll.Lightstick_Exit_Btn.activeSelf);
        // Choosing stick 4 saves the id as a string for the current group and swaps the sprite on
        // the same Image at once.
        TestGame.Run("tap SelectLightStickObj SelectStick 4");
        Assert.Equal("4", PlayerPrefs.GetString("ResultStick_ID_0"));
        Assert.Equal("Light_Stick/lightstick_4", stick.sprite.name);
        TestGame.Run("tap MANAGE(Clone) ExitLightSelect");
        Assert.False(Controll.SelectLightStickObj.activeSelf);
    }

    [Fact]
    public void GroupTilesShowNameRankThumbnailsAndTitle()
    {
        // Idol 12 is lowered to 2,000,000 fans, so group 1's mean becomes 16,000,000.
        TwoGroups(("Char_N_12_fan", "2000000"));
        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        Assert.Equal(new[] { "IdolGroup/0", "IdolGroup/1", "IdolGroupPlus" }, TileNames());

        IdolGroup stars = Tile(0), moons = Tile(1);
        Assert.Equal("Stars", stars.IdolGroupName_t.text);
        Assert.True(stars.YellowLine.activeSelf);
        Assert.False(moons.YellowLine.activeSelf);
        Assert.Equal("_76_d", stars.BackImg.sprite.name);   // mean 1,333 fans: rank D
        Assert.Equal("_76_a", moons.BackImg.sprite.name);   // mean 16M fans: rank A
        // Thumbnails are ordered by fans, highest first: idol 5 (2000), idol 7 (1500), idol 3
        // (500). manage_company.Idol_Numbers_List keeps the same order and starts with 5.
        Assert.Equal(new[] { Hair(5), Hair(7), Hair(3) }, new[] { stars._GroupThumnailImg_0, stars._GroupThumnailImg_1, stars._GroupThumnailImg_2 }.Select(t => t.Head.sprite.name));
        Assert.Equal(Hair(10), moons._GroupThumnailImg_0.Head.sprite.name);
        // With two members, group 1's third thumbnail is hidden.
        Assert.False(moons._GroupThumnailImg_2.gameObject.activeSelf);
        Assert.Equal("5", manage_company.Idol_Numbers_List[0]);
        // Group 0 has no title keys, so its title reads "< - >" and the icon is hidden. Group 1's
        // NumofTitle1 and GroupTitleNumber1 give the text rows asserted next.
        Assert.Equal("< - >", stars.IdolTitle_t.text);
        Assert.False(stars.Icon.activeSelf);
        Assert.Equal("<" + Text(1290) + ">", moons.IdolTitle_t.text);
        Assert.Equal("10" + Text(1366), moons.NumofTitle_t.text);
    }

    [Fact]
    public void SelectGroupSavesAndRebuilds()
    {
        TwoGroups();
        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        // SelectGroup_Btn is called on the tile directly, and the short wait lets the switch
        // finish before anything is read.
        Tile(1).SelectGroup_Btn();
        TestGame.Run("wait 0.1");

        // The choice is saved to NowGroup_N and mirrored in the static IdolGroup.NowGroup_N.
        Assert.Equal(1, PlayerPrefs.GetInt("NowGroup_N"));
        Assert.Equal(1, IdolGroup.NowGroup_N);
        Assert.Equal(new[] { "Idol_Member_10", "Idol_Member_12" },
            Manage.GetComponent<manage_Group>().Member_parent.Cast<Transform>().Select(t => t.name).ToArray());
        // Group 1 is "m", and only trainee 21, the "m" one, is listed; trainee 20 ("f") is left
        // out.
        Assert.Equal(new[] { "Trainee_21" },
            Manage.GetComponent<manage_Trainee>().Trainee_parent.Cast<Transform>().Select(t => t.name).ToArray());
        Assert.True(Tile(1).YellowLine.activeSelf);
        Assert.False(Tile(0).YellowLine.activeSelf);
        Assert.Equal("Moons", TestGame.TextOf("INFO/GroupName_t"));
        Assert.Equal("Moons", Manage.GetComponent<manage_Group>().GroupName_t.text);
        Assert.Equal("Moons", Manage.GetComponent<manage_company>().Company_GroupName_t.text);
        // Group 1 has no ResultStick_ID_1, and the stick image becomes fully transparent.
        Assert.Equal(Color.clear, Controll.LightStick_Img.color);
    }

    [Fact]
    public void WhileProducingSelectingGivesNotification21()
    {
        // ProducingNow = 1 marks an album in production.
        TwoGroups(("ProducingNow", 1));
        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        Tile(1).SelectGroup_Btn();
        TestGame.Run("wait 0.1");
        // While producing, switching groups is refused with notification 21 under Main_panel.
        // NowGroup_N stays 0 and the member list still holds group 0's three idols.
        Assert.Equal(21, notification_controll.notifi_N);
        Assert.NotNull(GameObject.Find("Main_panel/NOTIFICATION(Clone)"));
        Assert.Equal(0, PlayerPrefs.GetInt("NowGroup_N"));
        Assert.Equal(3, Manage.GetComponent<manage_Group>().Member_parent.childCount);
    }

    [Fact]
    public void PlusTileRaisesTheLimitAndBuyOpensTheDialog()
    {
        TwoGroups();
        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        // The plus tile's buy button opens BUYORNOT at a price of 600 with dialog kind 2. No
        // closes it without changes.
        TestGame.Run("tap IdolGroupPlus BuyOrNowGroupPlus");
        Assert.Equal(600, BuyOrNot_controll.Amount_alone);
        Assert.Equal(2, BuyOrNot_controll.BuyOrNot_N);
        Assert.Equal("600", TestGame.TextOf("Main_panel/BUYORNOT(Clone)/Amount_t"));
        TestGame.Run("tap BUYORNOT(Clone) No_Btn");
        Assert.Null(GameObject.Find("BUYORNOT(Clone)"));

        // PlusGroup_Btn raises Group_N_limit from 2 to 3 without a dialog. The rebuilt list gains
        // an empty tile numbered 2 before the plus tile.
        TestGame.Run("tap IdolGroupPlus PlusGroup_Btn");
        Assert.Equal(3, PlayerPrefs.GetInt("Group_N_limit"));
        Assert.Equal(new[] { "IdolGroup/0", "IdolGroup/1", "IdolGroupEmpty_2", "IdolGroupPlus" }, TileNames());
    }

    [Fact]
    public void BuyingTheSlotPaysGems()
    {
        TwoGroups();
        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        TestGame.Run("tap IdolGroupPlus BuyOrNowGroupPlus");
        TestGame.Run("tap BUYORNOT(Clone) Yes_Btn");
        // Yes pays 600 of the 1000 "alone", leaving 400, and raises the limit to 3.
        Assert.Equal(400, PlayerPrefs.GetInt("alone"));
        Assert.Equal(3, PlayerPrefs.GetInt("Group_N_limit"));
        Assert.Contains("IdolGroupEmpty_2", TileNames());
    }

    [Fact]
    public void TooFewGemsBuysNothing()
    {
        // With 100 "alone", below the 600 price, Yes changes neither the balance nor the limit,
        // and a notification opens instead.
        TwoGroups(("alone", 100));
        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        TestGame.Run("tap IdolGroupPlus BuyOrNowGroupPlus");
        TestGame.Run("tap BUYORNOT(Clone) Yes_Btn");
        Assert.Equal(100, PlayerPrefs.GetInt("alone"));
        Assert.Equal(2, PlayerPrefs.GetInt("Group_N_limit"));
        Assert.NotNull(GameObject.Find("Main_panel/NOTIFICATION(Clone)"));
    }

    [Fact]
    public void EmptyTileOpensTheMakeGroupWindow()
    {
        // A limit of 3 with two groups leaves slot 2 empty. Its button records 2 as
        // MakeGroup.NewGroup_N and opens the make-group window.
        TwoGroups(("Group_N_limit", 3));
        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        TestGame.Run("tap IdolGroupEmpty_2 MakeGroup_Btn");
        Assert.Equal(2, MakeGroup.NewGroup_N);
        Assert.NotNull(GameObject.Find("Main_panel/MakeGroup(Clone)"));
    }

    [Fact]
    public void WhileProducingGivesNotification21()
    {
        TwoGroups(("Group_N_limit", 3), ("ProducingNow", 1));
        // NewGroup_N is static, so it is set to 0 first. The later assertion then shows that the
        // refused tap left it untouched.
        MakeGroup.NewGroup_N = 0;
        TestGame.Run("tap MANAGE(Clone) btn_group_P");
        TestGame.Run("tap IdolGroupEmpty_2 MakeGroup_Btn");
        Assert.Equal(21, notification_controll.notifi_N);
        Assert.Null(GameObject.Find("MakeGroup(Clone)"));
        Assert.Equal(0, MakeGroup.NewGroup_N);
    }

    [Fact]
    public void CoachUpgradesSaveLevelAndRate()
    {
        // Only the recording coach is seeded, at level 2 with rate 1.1. The wait lets the coach
        // labels show the seeded level.
        TwoGroups(("Reco_T_Lv", 2), ("Reco_T_pt", 1.1f));
        TestGame.Run("wait 1");
        Assert.Equal("LV.2", TestGame.TextOf("Reco_teacher/Lv_t"));
        // Six calls, one per coach kind. Afterwards recording is at level 3 with rate 1.15 (from 2
        // and 1.1), so one upgrade adds a level and 0.05.
        Job_offer_controller.VocalTrainer();
        Job_offer_controller.DanceTrainer();
        Job_offer_controller.VarietyTrainer();
        Job_offer_controller.ActTrainer();
        Job_offer_controller.WriteTrainer();
        Job_offer_controller.CompTrainer();
        Assert.Equal(3, PlayerPrefs.GetInt("Reco_T_Lv"));
        Assert.Equal(1.15f, PlayerPrefs.GetFloat("Reco_T_pt"), 3);
        // The level labels are redrawn after the upgrades: recording reads LV.3 and practice LV.2.
        Assert.Equal("LV.3", TestGame.TextOf("Reco_teacher/Lv_t"));
        Assert.Equal("LV.2", TestGame.TextOf("Prac_teacher/Lv_t"));
        // The five unseeded coaches all end at level 2 with rate 1.05.
        foreach (string kind in new[] { "Prac", "Vera", "Act", "Write", "Comp" })
        {
            Assert.Equal(2, PlayerPrefs.GetInt(kind + "_T_Lv"));
            Assert.Equal(1.05f, PlayerPrefs.GetFloat(kind + "_T_pt"), 3);
        }
    }
}
