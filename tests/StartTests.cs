/*
 * Tests for booting the main scene: which objects and components exist, how saved prefs appear in
 * the panel texts, and the default language and tutorial for a new player. Other tests check that
 * values saved in one start are read back by a Restart on the same data folder. Notification,
 * notice and badge objects are checked too, and their visibility is read from prefs and static
 * fields.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartBuildsTheSceneInTheSavedLanguage()
    {
        // lang_int is stored as a string, and setting_controll.lang_int is compared with "2".
        TestGame.Start(("lang_int", "2"), ("Tutorial_N", 1), ("notice_int_8", 1), ("CompanyName", "ACME"),
            ("living_text", "12345000"), ("alone", 50));

        foreach (string name in new[] { "BGM_cont", "Effect_sound", "Text_cont", "INFO", "PlugInCONT", "Canvas", "Money_panel",
            "Office_List", "backgroundImg", "Home_List", "OFFICE(Clone)" })
            Assert.True(GameObject.Find(name) != null, name);
        Assert.NotNull(GameObject.Find("BGM_cont").GetComponent<audio_controll>());
        Assert.NotNull(GameObject.Find("INFO").GetComponent<Company_controll>());
        Assert.Same(GameObject.Find("OFFICE(Clone)"), Main_controll.OFFICE_OBj);
        Assert.Equal("2", setting_controll.lang_int);
        Assert.Equal("ACME", TestGame.TextOf("INFO/CompanyName_t"));
        // 12345000 is shown as "12M 345KG".
        Assert.Equal("12M 345KG", TestGame.TextOf("Money_panel/living_t"));
        Assert.Equal("50", TestGame.TextOf("Money_panel/alone_t"));
        // With Tutorial_N set to 1 no tutorial is opened.
        Assert.Null(GameObject.Find("TUTORIAL(Clone)"));
        Assert.Contains("OFFICE(Clone)", TestGame.Run("screen"));
    }

    [Fact]
    public void NewPlayerGetsTheTutorialInKorean()
    {
        // The step is static and outlives earlier tests, so it is reset before starting.
        TUTORIAL.Tuto_Step_N = 0;
        TestGame.Start();

        // With no lang_int saved, "1" is written and the tutorial text comes from column "1" of
        // row 1096.
        Assert.Equal("1", PlayerPrefs.GetString("lang_int"));
        Assert.Equal((string)text_controll.data[1096]["1"], TestGame.TextOf("TUTORIAL(Clone)/TUTO_OBJ/Info_t"));
        Assert.StartsWith("안녕하세요", TestGame.TextOf("TUTORIAL(Clone)/TUTO_OBJ/Info_t"));
    }

    [Fact]
    public void SecondStartReadsWhatTheFirstSaved()
    {
        TestGame.Start(("lang_int", "2"), ("Tutorial_N", 1), ("notice_int_8", 1));
        Money_controll.alone += 7;
        Money_controll.living = 3000;
        Money_controll.G_controll();
        // The wait lets the values set by G_controll be saved before the restart.
        TestGame.Run("wait 0.1");

        // The statics are zeroed so the values checked after Restart can only come from saved
        // data.
        Money_controll.alone = 0;
        Money_controll.living = 0;
        TestGame.Restart();

        Assert.Equal(7, Money_controll.alone);
        Assert.Equal(3000, Money_controll.living);
        // 3000 is shown as "3KG".
        Assert.Equal("3KG", TestGame.TextOf("Money_panel/living_t"));
        Assert.Contains("living_text=3000", TestGame.Run("prefs living"));
    }

    [Fact]
    public void NotificationShowsItsMessageAndStartedPlayerSeesTheNotice()
    {
        // Without notice_int_8 the NOTICE object appears under Money_panel.
        TestGame.Start(("lang_int", "2"), ("Tutorial_N", 1));
        Assert.NotNull(GameObject.Find("Money_panel/NOTICE(Clone)"));

        Main_controll.notifi_7();
        TestGame.Run("wait 0.1");
        // With language 2 the message is in English, and this notification has no loading bar.
        Assert.Equal("Requirements are missing.", TestGame.TextOf("Main_panel/NOTIFICATION(Clone)/Content_t"));
        Assert.Null(GameObject.Find("NOTIFICATION(Clone)/LoadingBar"));
        TestGame.Run("tap NOTIFICATION(Clone) btn_exit");
        Assert.Null(GameObject.Find("NOTIFICATION(Clone)"));
    }

    [Fact]
    public void BadgesFollowTheCurrentGroupsGenderQuestsAndProducing()
    {
        TestGame.Start(("Tutorial_N", 1), ("notice_int_8", 1), ("NowGroup_N", 1), ("Group_Gender_1", "f"),
            ("InvenNotice_m", 1), ("ProducingNow", 1));
        // Only InvenNotice_m is set while the current group 1 is "f", so the inventory badge stays
        // hidden.
        Assert.Null(GameObject.Find("Main_panel/InvenNotice"));
        Assert.NotNull(GameObject.Find("Main_panel/ProducingNow_obj"));
        Assert.Null(GameObject.Find("Main_panel/QuestNotice"));

        PlayerPrefs.SetInt("InvenNotice_f", 1);
        PlayerPrefs.SetInt("Quest_Tq", 1);
        PlayerPrefs.SetInt("ProducingNow", 0);
        Main_controll main = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        // Each Set method re-reads its prefs, and SetProducingNow also updates the static
        // ProducingNow.
        main.SetInvenNotice();
        main.SetQuestNotice();
        main.SetProducingNow();
        Assert.NotNull(GameObject.Find("Main_panel/InvenNotice"));
        Assert.NotNull(GameObject.Find("Main_panel/QuestNotice"));
        Assert.Null(GameObject.Find("Main_panel/ProducingNow_obj"));
        Assert.Equal(0, Producing_controll.ProducingNow);
    }
}
