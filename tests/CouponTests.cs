/*
 * Runs the game headless through TestGame commands (open, type, tap) from prefs seeded by Start,
 * then checks PlayerPrefs, static fields and on-screen text after coupon codes, the start-up
 * notice, the food popup, an ad reward and the inventory grid. Each test calls Start first; Start
 * zeroes the static notification number before seeding, so that number reflects only the current
 * test. The number notifi_N holds the code of the latest notification, while Notifications counts
 * how many notification windows are on screen. Redeem reuses an open coupon window, so a chain of
 * calls runs in one window until a success closes it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CouponTests
{
    /// <summary>
    /// Seed prefs for every coupon test, placed before each test's own pairs; the notice test
    /// passes notice_int_8 again as 0 and expects the notice to appear, so a later pair wins over
    /// the base one. lang_int "2" matches the column "2" that Text reads.
    /// </summary>
    static readonly (string, object)[] Base = { ("lang_int", "2"), ("Tutorial_N", 1), ("notice_int_8", 1) };

    static void Start(params (string, object)[] prefs)
    {
        // notifi_N is static and lives on across tests in this process, so it is zeroed here;
        // otherwise an assertion on it could see a code left by an earlier test.
        notification_controll.notifi_N = 0;
        TestGame.Start(Base.Concat(prefs).ToArray());
    }

    static void Redeem(string code)
    {
        // A successful code closes the coupon window and a rejected one leaves it open, so the
        // window is opened only when no clone exists, and consecutive redemptions reuse it.
        if (GameObject.Find("COUPON(Clone)") == null) TestGame.Run("open Prefab/COUPON");
        TestGame.Run("type Main_panel/COUPON(Clone)/Coupon_Number " + code);
        TestGame.Run("tap Main_panel/COUPON(Clone) btn_okey");
    }

    static string Text(int row)
    {
        // Reads a row of the text table in column "2", the column for the base lang_int "2", so
        // expected strings are built from the table rather than copied.
        return (string)text_controll.data[row]["2"];
    }

    static int Notifications()
    {
        // Counts only NOTIFICATION(Clone) children of Money_panel; other popups there, such as
        // NOTICE, the food popup or result cards, are not included.
        return GameObject.Find("Money_panel").transform.Cast<Transform>().Count(t => t.name == "NOTIFICATION(Clone)");
    }

    [Fact]
    public void GemMoneyAndBuffCodesGiveTheirRewardAndNotification5()
    {
        Start(("alone", 100), ("living_text", "1000"));

        // alone goes from 100 to 200, so this code adds 100; notification 5 and the closed window
        // mark the success.
        Redeem("ALONE52zxc341");
        Assert.Equal(200, PlayerPrefs.GetInt("alone"));
        Assert.Equal(5, notification_controll.notifi_N);
        Assert.Null(GameObject.Find("COUPON(Clone)"));

        Redeem("LIV52xc341");
        // living_text is kept as a digit string: 1000 plus 100000000 gives "100000001000".
        Assert.Equal("100000001000", PlayerPrefs.GetString("living_text"));

        Redeem("BUFF104EXPDx12");
        Assert.Equal(1, PlayerPrefs.GetInt("BUFF_EXP"));
        // The EXP buff sets both the saved BUFF_EXP flag and the static shop_controll.BUFF_EXP.
        Assert.Equal(1, shop_controll.BUFF_EXP);
        Redeem("BUFF102SPEEDBzxc3");
        Assert.Equal(1, PlayerPrefs.GetInt("BUFF_SPEED"));

        Redeem("BUFF106ADSF1zxc23");
        Assert.Equal(1, PlayerPrefs.GetInt("BUFF_AD"));
        // Five successful redemptions leave five NOTIFICATION clones, one per code, and alone_t
        // shows 200, the value after the single gem code.
        Assert.Equal(5, Notifications());
        Assert.Equal("200", TestGame.TextOf("Money_panel/alone_t"));
    }

    [Fact]
    public void OneTimeCodeTwiceGives3AndGrantsOnce()
    {
        Start(("alone", 100));
        Redeem("F100event");
        Redeem("F100event");
        // The second use of the same code gives 3 instead of 5 and grants nothing: alone is 200
        // after one +100 only, and the window stays open.
        Assert.Equal(3, notification_controll.notifi_N);
        Assert.Equal(200, PlayerPrefs.GetInt("alone"));
        Assert.NotNull(GameObject.Find("COUPON(Clone)"));
    }

    [Fact]
    public void UnknownCodeGives4()
    {
        Start(("alone", 100));
        Redeem("nosuchcode");
        // An unknown code gives 4 and a single notification, and Money_controll.alone stays at the
        // seeded 100.
        Assert.Equal(4, notification_controll.notifi_N);
        Assert.Equal(1, Notifications());
        Assert.Equal(100, Money_controll.alone);
    }

    [Fact]
    public void CodeTestedTwiceInTheCodeIsGrantedOnce()
    {
        Start(("alone", 100));
        Redeem("gem500xcva");
        // alone going from 100 to 600 is exactly one +500, with one notification.
        Assert.Equal(600, PlayerPrefs.GetInt("alone"));
        Assert.Equal(1, Notifications());
    }

    [Fact]
    public void TraineeCodeAddsANewTraineeWithBaseStats()
    {
        // GPGS_Achieve_1 starts at 9 so the test can show the count rising to 10 rather than
        // restarting.
        Start(("GPGS_Achieve_1", 9));
        // SETTING is opened first because the result card is read under SETTING(Clone).
        TestGame.Run("open Prefab/SETTING");
        Redeem("GSSEcvbTRA");

        Assert.Equal(1, PlayerPrefs.GetInt("NumofTrainees"));
        int n = int.Parse(PlayerPrefs.GetString("Trainee_Numbers_0"));
        // The new trainee number falls in 110 to 129; the sex check ties 110 to 119 to "m" and 120
        // to 129 to "f".
        Assert.InRange(n, 110, 129);
        Assert.Equal(n >= 120 ? "f" : "m", PlayerPrefs.GetString("Trainee_Sex_0"));
        // A new trainee takes base stats for its number: sing equals BCD_sing[n] and the hair
        // equals BCD_Basic_Hair[n].
        Assert.Equal(MainPlayerprefs.BCD_sing[n].ToString(), PlayerPrefs.GetString("Char_N_" + n + "_sing"));
        Assert.Equal(MainPlayerprefs.BCD_Basic_Hair[n], PlayerPrefs.GetString("IdolHair" + n));
        Assert.Equal("A", TestGame.TextOf("SETTING(Clone)/ResultCard_trainee(Clone)/Rank_t"));
        Assert.Equal(10, PlayerPrefs.GetInt("GPGS_Achieve_1"));   // the casting count goes on from the saved one
        Assert.Equal(1, PlayerPrefs.GetInt("GPGS_1_1_b"));
        // No NOTIFICATION clone appears for a trainee code; the result card is the feedback
        // checked.
        Assert.Equal(0, Notifications());
    }

    [Fact]
    public void OwnedTraineeIsMergedAndRankedAfterTheMerge()
    {
        // Trainee 133 is already owned with 10 in each stat and 900 fans, so this code merges into
        // it and NumofTrainees stays 1.
        Start(("NumofTrainees", 1), ("Trainee_Numbers_0", "133"), ("Char_N_133_sing", "10"), ("Char_N_133_dance", "10"),
            ("Char_N_133_variety", "10"), ("Char_N_133_act", "10"), ("Char_N_133_write", "10"), ("Char_N_133_comp", "10"),
            ("Char_N_133_fan", "900"), ("Me_Idol_stagename133", "Mina"));
        TestGame.Run("open Prefab/SETTING");
        Redeem("GSSETRSdcvbfgsSPP");

        Assert.Equal(1, PlayerPrefs.GetInt("NumofTrainees"));
        // Merging adds the base values to the saved ones: sing becomes 10 + BCD_sing[133] and fans
        // 900 + BCD_fan[133]; the rank is taken from the merged fan count.
        Assert.Equal((10 + MainPlayerprefs.BCD_sing[133]).ToString(), PlayerPrefs.GetString("Char_N_133_sing"));
        Assert.Equal((900 + MainPlayerprefs.BCD_fan[133]).ToString(), PlayerPrefs.GetString("Char_N_133_fan"));
        Assert.Equal("D-", resultcard_trainee.OwnRank);   // 2100 fans
        Assert.Equal("D-", TestGame.TextOf("SETTING(Clone)/ResultCard_trainee(Clone)/Rank_t"));
        // Name_t shows the saved stage name, so the card is built from the owned trainee's prefs.
        Assert.Equal("Mina", TestGame.TextOf("SETTING(Clone)/ResultCard_trainee(Clone)/Name_t"));
        Assert.Equal(0, Notifications());   // a good code is not also "invalid"
    }

    [Fact]
    public void FullTraineeSlotsGive11()
    {
        Start(("NumofTrainees", 30));
        Redeem("GSSEcvbTRA");
        // With 30 trainees the slots are full: the code gives 11, the count stays 30 and GSSETRA
        // stays 0.
        Assert.Equal(11, notification_controll.notifi_N);
        Assert.Equal(30, PlayerPrefs.GetInt("NumofTrainees"));
        Assert.Equal(0, PlayerPrefs.GetInt("GSSETRA"));
    }

    [Fact]
    public void NoticeShowsTextsLinksAndGivesTheHairOnce()
    {
        // notice_int_8 0 lets the notice open at start; special hair 11 is owned with 1 in each
        // stat so the apple hair tap can raise them.
        Start(("notice_int_8", 0), ("NumOfSHair", 1), ("MySHair_0", 11), ("SHair_N_11_cool", "1"), ("SHair_N_11_cute", "1"),
            ("SHair_N_11_pretty", "1"), ("SHair_N_11_sexy", "1"));
        // notice_text2 holds text row 42 as soon as the notice opens, before any tab is tapped.
        Assert.Equal(Text(42), TestGame.TextOf("Money_panel/NOTICE(Clone)/notice_text2"));

        TestGame.Run("tap Money_panel/NOTICE(Clone) btn_2");
        Assert.StartsWith("#" + Text(1268) + "\n#MonthlyIDOL", TestGame.TextOf("Money_panel/NOTICE(Clone)/content_text"));

        // The cafe button prints its address to the console, so Console.Out is swapped for a
        // StringWriter and restored in finally, so a failing tap does not leave later tests
        // writing into it.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { TestGame.Run("tap Money_panel/NOTICE(Clone) go_cafe"); }
        finally { Console.SetOut(console); }
        Assert.Contains("https://cafe.example/studio-board", printed.ToString());

        TestGame.Run("tap Money_panel/NOTICE(Clone) Get10ManHairBand");   // new hair
        TestGame.Run("tap Money_panel/NOTICE(Clone) Get10ManHairBand");   // once only
        TestGame.Run("tap Money_panel/NOTICE(Clone) GetAppleHair");       // owned hair: stats raised
        // The first band tap adds hair 10 as the second special hair (count 1 to 2) and sets
        // NewSpHair; the second band tap adds nothing and leaves its button not interactable; the
        // apple tap adds BSHD_cool[11] to owned hair 11. Two grants give two SanginResultCard
        // clones.
        Assert.Equal(2, PlayerPrefs.GetInt("NumOfSHair"));
        Assert.Equal(10, PlayerPrefs.GetInt("MySHair_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("NewSpHair"));
        Assert.Equal((1 + MainPlayerprefs.BSHD_cool[11]).ToString(), PlayerPrefs.GetString("SHair_N_11_cool"));
        Assert.False(GameObject.Find("Money_panel/NOTICE(Clone)/ManhairBandBtn").GetComponent<Button>().interactable);
        Assert.Equal(2, GameObject.Find("Money_panel").transform.Cast<Transform>().Count(t => t.name == "SanginResultCard(Clone)"));

        TestGame.Run("tap Money_panel/NOTICE(Clone) btn_exit2");
        Assert.Null(GameObject.Find("NOTICE(Clone)"));
        // Exit removes the notice and saves notice_int_8 as 1, the value the base prefs seed so
        // the notice stays shut in other tests.
        Assert.Equal(1, PlayerPrefs.GetInt("notice_int_8"));
        Assert.Equal("", Main_controll.GameOBJ_name);
    }

    [Fact]
    public void FoodPopupShowsTheFoodAndTheIdol()
    {
        // Idol 133 starts with pretty 20 and HP max 100: food 2 raises pretty by 5 (20 to 25), and
        // food 4 raises HP max by 10 (100 to 110) and leaves pretty at 25.
        Start(("Me_Idol_stagename133", "Mina"), ("IdolHair133", "th_133"), ("IdolClo133", "tc_133"), ("Char_N_133_pretty", "20"),
            ("Me_Idol_HPmax_133", 100f));
        TestGame.Run("open Prefab/FOODSHOP/foodshopMember");
        TestGame.Run("tap Main_panel/foodshopMember(Clone) SelectFood 2");
        TestGame.Run("tap Main_panel/foodshopMember(Clone) FeedBtn 133");

        Assert.Equal("25", PlayerPrefs.GetString("Char_N_133_pretty"));
        Assert.Equal("Mina" + Text(726) + " 漂亮 " + Text(727) + " : +5", TestGame.TextOf("Money_panel/NOTIFICATION_foodshop(Clone)/Info_t"));
        // The Head image's sprite name carries the saved hair id th_133 with a _b suffix under
        // Character/Trains/Train_hair.
        Assert.Equal("Character/Trains/Train_hair/th_133_b",
            GameObject.Find("Money_panel/NOTIFICATION_foodshop(Clone)/Head").GetComponent<Image>().sprite.name);
        TestGame.Run("tap Money_panel/NOTIFICATION_foodshop(Clone) Exitbtn");
        // Exitbtn removes the popup, so the second feed opens a fresh one whose Info_t is read.
        Assert.Null(GameObject.Find("NOTIFICATION_foodshop(Clone)"));

        TestGame.Run("tap Main_panel/foodshopMember(Clone) SelectFood 4");   // HP MAX food
        TestGame.Run("tap Main_panel/foodshopMember(Clone) FeedBtn 133");
        Assert.Equal(110f, PlayerPrefs.GetFloat("Me_Idol_HPmax_133"));
        Assert.Equal("25", PlayerPrefs.GetString("Char_N_133_pretty"));
        Assert.EndsWith("HP MAX " + Text(727) + " : +10", TestGame.TextOf("Money_panel/NOTIFICATION_foodshop(Clone)/Info_t"));
    }

    [Fact]
    public void AdFinishesAndTheEventRewardIsDoubled()
    {
        Start(("living_text", "0"));
        // NOTIFICATION_AD_N is static, so it is set to 0 here before the ad window opens.
        NOTIFICATION_AD.NOTIFICATION_AD_N = 0;
        // EVENT is opened before the ad window; after AD_btn the ad window is gone, Calculate_AD
        // is false again, living_text goes from 0 to 200000000 and the event's Result_t shows the
        // doubled reward.
        TestGame.Run("open Prefab/EVENT");
        TestGame.Run("open Prefab/NOTIFICATION_AD");
        TestGame.Run("tap Main_panel/NOTIFICATION_AD(Clone) AD_btn");

        Assert.Equal("200000000", PlayerPrefs.GetString("living_text"));
        Assert.False(Event.Calculate_AD);
        Assert.Null(GameObject.Find("NOTIFICATION_AD(Clone)"));
        Assert.Equal("+200MG", TestGame.TextOf("Main_panel/EVENT(Clone)/Result_t"));
    }

    [Fact]
    public void ExpulsionCodeRemovesThatGroupOnceAndLogsIt()
    {
        // Four groups with rosters: Alpha {3}, Beta {5, 6}, Gamma {7}, Delta {8}.
        Start(("NumOfGroups", 4), ("GroupName_0", "Alpha"), ("GroupName_1", "Beta"), ("GroupName_2", "Gamma"), ("GroupName_3", "Delta"),
            ("NumofIdols_0", 1), ("Idol_Member_Numbers_0_0", "3"), ("NumofIdols_1", 2), ("Idol_Member_Numbers_1_0", "5"),
            ("Idol_Member_Numbers_1_1", "6"), ("NumofIdols_2", 1), ("Idol_Member_Numbers_2_0", "7"), ("NumofIdols_3", 1), ("Idol_Member_Numbers_3_0", "8"));
        Redeem("EXPULSIONGROUP2");
        // Removing group index 2, Gamma, drops the count from 4 to 3 and moves Delta to index 2
        // with roster 8, while Alpha and Beta keep theirs; the history string gains one line after
        // its first, ending with Gamma.
        Assert.Equal(3, PlayerPrefs.GetInt("NumOfGroups"));
        Assert.Equal("Delta", PlayerPrefs.GetString("GroupName_2"));
        Assert.Equal(new[] { "3", "", "5", "6", "8" },   // the groups before keep their rosters, the one after moves up
            new[] { "0_0", "0_1", "1_0", "1_1", "2_0" }.Select(k => PlayerPrefs.GetString("Idol_Member_Numbers_" + k)).ToArray());
        Assert.EndsWith(":Gamma=3", PlayerPrefs.GetString("CompanyHistory_st"));
        Assert.Single(PlayerPrefs.GetString("CompanyHistory_st").Split('\n').Skip(1));

        Redeem("EXPULSIONGROUP2");
        Redeem("EXPULSIONGROUP2");   // there is no third group left
        // The second redemption removes Delta, now at index 2, leaving Alpha and Beta; the third
        // finds no index 2 and changes nothing, so two history lines remain.
        Assert.Equal(2, PlayerPrefs.GetInt("NumOfGroups"));
        Assert.Equal("Beta", PlayerPrefs.GetString("GroupName_1"));
        Assert.Equal(2, PlayerPrefs.GetString("CompanyHistory_st").Split('\n').Skip(1).Count());
    }

    [Fact]
    public void ItemPackageCodeAddsThePackagesHairAndClothes()
    {
        Start(("NumOfHair", 1), ("MyHair_0", 3), ("NumOfClo", 1), ("MyClo_0", 239), ("Clo_N_239_cool", "4"), ("BAD_N_239_cool", "2"));
        Redeem("NIETWasdasgEMPACK");
        // The package adds hair 239 (count 1 to 2) and two new outfits (count 1 to 3), while owned
        // outfit 239 gets its BAD_N_239_cool base of 2 added to cool 4, giving 6.
        Assert.Equal(2, PlayerPrefs.GetInt("NumOfHair"));
        Assert.Equal(239, PlayerPrefs.GetInt("MyHair_1"));
        Assert.Equal(3, PlayerPrefs.GetInt("NumOfClo"));
        Assert.Equal("6", PlayerPrefs.GetString("Clo_N_239_cool"));   // owned: base stats added again
        Assert.Equal(5, notification_controll.notifi_N);

        // FIXITEM is redeemed before Group_Gender_0 is set to "f"; when the inventory opens, the
        // sexy clothing tab lists only 244 and 245, read from the last segment of each grid
        // child's name.
        Redeem("FIXITEM");   // the items' data: 244 and 245 are female sexy outfits, shown in the inventory's grid
        PlayerPrefs.SetString("Group_Gender_0", "f");
        TestGame.Run("open Prefab/INVENTORY");
        TestGame.Run("tap INVENTORY(Clone) CloBtn");
        TestGame.Run("tap INVENTORY(Clone) SexyBtn");
        Assert.Equal(new[] { "244", "245" }, GameObject.Find("INVENTORY(Clone)").GetComponent<Inventory>().Parent.transform.Cast<Transform>()
            .Select(t => t.name.Split('/').Last()).ToArray());
    }
}
