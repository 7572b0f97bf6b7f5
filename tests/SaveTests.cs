/*
 * Tests for the settings panel's cloud save and load, offline handling, leaderboard scores and
 * achievement reporting. Each test boots the game through TestGame with a fixed set of prefs and
 * then drives it with text commands such as "tap" and "wait". Checks are made against PlayerPrefs,
 * the slot files under SavedGames, trainee.xml and scene objects. The helpers share one order:
 * OpenSettings first, then CloudSave or CloudLoad, each followed by a wait so the work finishes
 * before anything is asserted.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class SaveTests
{
    // a group of two idols, a trainee, items, and keys of every kind the cloud save carries
    static readonly (string, object)[] State =
    {
        ("Tutorial_N", 1), ("notice_int_8", 1), ("NumOfGroups", 1), ("NumofIdols_0", 2), ("Memeber_N_limit_0", 5),
        ("Idol_Member_Numbers_0_0", "3"), ("Idol_Member_Numbers_0_1", "140"), ("Group_Gender_0", "f"), ("GroupName_0", "Stars"),
        ("FanClubName_0", "Shine"), ("Char_N_3_fan", "1500"), ("Char_N_140_fan", "2500"), ("Char_N_3_sing", "42"),
        ("Me_Idol_HP_3", 80.5f), ("Me_Idol_age_140", 19), ("Me_Idol_stagename3", "Mina"), ("IdolHair3", "fh_co_2"),
        ("IdolHair_Number3", "2"), ("SNS_Insta_Lv3", 4), ("NumofTrainees", 1), ("Trainee_Numbers_0", "7"),
        ("Trainee_Sex_0", "f"), ("Char_N_7_dance", "11"), ("NumOfHair", 1), ("MyHair_0", 5), ("Hair_N_5_cool", "9"),
        ("SClo_N_2_sexy", "4"), ("NumofTrophy", 1), ("TrophyInfo0", "gold"), ("concept_count", 1), ("TopicList_0", 6),
        ("CompanyName", "새 회사"), ("Company_Exp", 12.5f), ("Company_Lv", 3), ("living_text", "123456789012"),
        ("TotalProfit", "777"), ("all_RS_0", "30"), ("Group_TotalProfit_0", "700"), ("new_all_RS_0", 2.5f),
        ("Complete_6_i", 1), ("HOJUN_7", 1), ("W_HAIR_COOL3", 1), ("Mail_20", 1), ("Topic_39", 2), ("Reco_T_pt", 1.25f),
        ("Goolgle_SecuritySystem.01.2018", "k1"), ("BUFF_AD", 1),
    };

    /// <summary>
    /// Every use calls Single() on this folder's files, so a test fails if a save wrote no slot or
    /// more than one.
    /// </summary>
    static string Slots => Path.Combine(Application.persistentDataPath, "SavedGames");

    /// <summary>
    /// CloudSave and CloudLoad tap buttons inside the SETTING clone opened here, so this must run
    /// first.
    /// </summary>
    static void OpenSettings()
    {
        TestGame.Start(State);
        TestGame.Run("open Prefab/SETTING");
    }

    static void CloudSave()
    {
        TestGame.Run("tap SETTING(Clone) Btn_CloudSave");
        TestGame.Run("wait 1");
    }

    static void CloudLoad()
    {
        // SETTING is opened again because a successful load closes it, as the load test asserts.
        TestGame.Run("open Prefab/SETTING");
        TestGame.Run("tap SETTING(Clone) Btn_CloudLoad");
        TestGame.Run("wait 1");
    }

    // the played time kept with the slot
    static TimeSpan PlayedTime()
    {
        TimeSpan played = TimeSpan.Zero;
        // Opens the one slot by its file name, and the callback copies its TotalTimePlayed into
        // the local variable.
        PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution(Path.GetFileName(Directory.GetFiles(Slots).Single()),
            GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork, GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLongestPlaytime,
            (status, slot) => played = slot.TotalTimePlayed);
        // The wait gives the callback time to run; without it the method could return
        // TimeSpan.Zero.
        TestGame.Run("wait 0.1");
        return played;
    }

    /// <summary>
    /// Throws if the notification under SETTING has already been closed.
    /// </summary>
    static notification_controll Notice() =>
        GameObject.Find("SETTING(Clone)/NOTIFICATION(Clone)").GetComponent<notification_controll>();

    [Fact]
    public void CloudSaveWritesTheSlotWithProgressThenSaved()
    {
        OpenSettings();

        TestGame.Run("tap SETTING(Clone) Btn_CloudSave");
        // Notification 30 is set as soon as the button is tapped, before any wait.
        Assert.Equal(30, notification_controll.notifi_N);
        TestGame.Run("wait 0.1");
        // After 0.1 s the same notice shows progress as a 0.9 fill and the text "90%".
        Assert.Equal(0.9f, Notice().LoadingBar.fillAmount);
        Assert.Equal("90%", Notice().LoadingText.text);
        TestGame.Run("wait 0.1");
        // After a further 0.1 s the number becomes 35, and only one NOTIFICATION child remains
        // under SETTING rather than one per message.
        Assert.Equal(35, notification_controll.notifi_N);
        Assert.Single(GameObject.Find("SETTING(Clone)").transform.Cast<Transform>(), t => t.name == "NOTIFICATION(Clone)");

        System.Xml.XmlDocument slot = new System.Xml.XmlDocument(), file = new System.Xml.XmlDocument();
        slot.Load(Directory.GetFiles(Slots).Single());
        file.Load(Path.Combine(Application.persistentDataPath, "trainee.xml"));
        Assert.Equal("새 회사", slot.SelectSingleNode("dataroot/GameDataControll/GameData/CompanyName").InnerText);
        // The slot stores Idol_Member_Numbers_0_1 ("140") under the node name MemberN_0_1.
        Assert.Equal("140", slot.SelectSingleNode("dataroot/GameDataControll/GameData/MemberN_0_1").InnerText);
        // The slot and trainee.xml must match exactly.
        Assert.Equal(file.OuterXml, slot.OuterXml);

        TimeSpan first = PlayedTime();
        TestGame.Run("wait 60");
        CloudSave();
        // The 60 to 62 second range leaves room for the short waits around the two saves.
        Assert.InRange((PlayedTime() - first).TotalSeconds, 60, 62);   // the time played since, not the time of day
    }

    [Fact]
    public void CloudLoadBringsBackTheSavedStateAndReloads()
    {
        OpenSettings();
        CloudSave();
        // Every key is changed: ints and floats get 7 added and strings get "x" appended, so
        // Company_Lv 3 becomes 10.
        foreach (var (key, value) in State)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i + 7);
            else if (value is float f) PlayerPrefs.SetFloat(key, f + 7);
            else PlayerPrefs.SetString(key, value + "x");
        }

        CloudLoad();

        foreach (var (key, value) in State)
        {
            // The type of the original value picks the getter, and Equals also compares the boxed
            // types, so Company_Lv must come back as int 3.
            object now = value is int ? PlayerPrefs.GetInt(key) : value is float ? PlayerPrefs.GetFloat(key) : PlayerPrefs.GetString(key);
            Assert.True(value.Equals(now), key + ": " + now + " instead of " + value);
        }
        // A successful load closes SETTING and leaves Main_panel in the scene.
        Assert.Null(GameObject.Find("SETTING(Clone)"));
        Assert.NotNull(GameObject.Find("Main_panel"));
    }

    [Fact]
    public void OfflineSaveAndLoadShowNotification32AndChangeNothing()
    {
        OpenSettings();
        // One online save first, so a slot exists before going offline.
        CloudSave();
        // A changed name, which any load from the slot would overwrite.
        PlayerPrefs.SetString("CompanyName", "Other");
        string before = File.ReadAllText(Path.Combine(Application.persistentDataPath, "trainee.xml"));
        // The finally block clears the variable so later tests are not run offline.
        Environment.SetEnvironmentVariable("IDOL_OFFLINE", "1");
        try
        {
            TestGame.Run("tap SETTING(Clone) Btn_CloudSave");
            TestGame.Run("wait 1");
            Assert.Equal(32, notification_controll.notifi_N);
            TestGame.Run("tap SETTING(Clone) Btn_CloudLoad");
            TestGame.Run("wait 1");
            Assert.Equal(32, notification_controll.notifi_N);
        }
        finally { Environment.SetEnvironmentVariable("IDOL_OFFLINE", null); }

        // Nothing changed: the name, the single slot, trainee.xml and the open SETTING panel.
        Assert.Equal("Other", PlayerPrefs.GetString("CompanyName"));
        Assert.Single(Directory.GetFiles(Slots));
        Assert.Equal(before, File.ReadAllText(Path.Combine(Application.persistentDataPath, "trainee.xml")));
        Assert.NotNull(GameObject.Find("SETTING(Clone)"));
    }

    [Fact]
    public void LeaderboardReportsTotalsFromPrefsAndShowsThem()
    {
        OpenSettings();
        PlayGamesPlatform.Instance.ReportedScores.Clear();
        // Console output is captured to check what is shown, and the original writer is restored
        // in finally.
        TextWriter console = Console.Out;
        StringWriter shown = new StringWriter();
        Console.SetOut(shown);
        try
        {
            TestGame.Run("tap SETTING(Clone) Btn_Leaderboard");
            TestGame.Run("tap SETTING(Clone) Btn_Achievement");
        }
        finally { Console.SetOut(console); }

        // Order matters. FAN 4000 is the two members' fans, 1500 + 2500; PROFIT 777 comes from
        // TotalProfit and ALBUM 30 from all_RS_0.
        Assert.Equal(new[] { "LEADERBOARD_FAN 4000", "LEADERBOARD_PROFIT 777", "LEADERBOARD_ALBUM 30" },
            PlayGamesPlatform.Instance.ReportedScores.Select(s => s.Key + " " + s.Value));
        Assert.Contains("LEADERBOARD_FAN 4000", shown.ToString());
        Assert.Contains("achievements", shown.ToString());
    }

    [Fact]
    public void EachAchievementThresholdIsReportedOnceAndItsFlagSaved()
    {
        // A progress of 30 on achievement 1.
        TestGame.Start(("Tutorial_N", 1), ("notice_int_8", 1), ("GPGS_Achieve_1", 30));
        PlayGamesPlatform.Instance.ReportedProgress.Clear();

        // The repeated call, the wait and the restart check that a threshold already reported is
        // not sent again, even after a new start.
        GPGS_controll.Achieve_casting();
        GPGS_controll.Achieve_casting();
        TestGame.Run("wait 0.1");
        TestGame.Restart();
        GPGS_controll.Achieve_casting();

        Assert.Equal(new[] { "ACHIEVEMENT_1_1", "ACHIEVEMENT_1_2" }, PlayGamesPlatform.Instance.ReportedProgress.Select(p => p.Key));
        // The flag for the second threshold is saved, while the third stays 0 because 30 does not
        // reach it.
        Assert.Equal(1, PlayerPrefs.GetInt("GPGS_1_2_b"));
        Assert.Equal(0, PlayerPrefs.GetInt("GPGS_1_3_b"));
    }
}
