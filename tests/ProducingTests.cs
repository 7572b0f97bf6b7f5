/*
 * Walks the album production window step by step through TestGame commands and checks
 * Producing_controll's statics, the saved keys, and the shown grades and budget. StartGame seeds
 * two groups with fixed stats and coach levels, clears the notification number and opens the
 * window. Step1 fills in the concept, topic and title, and ToSubConcept continues through the
 * teachers to the sub-concept popup. The tests check refusals by notification number, the repeat
 * buff notice, budget sums and the discount, the sub-concept draw, what starting production saves,
 * and exit clearing the state. The worked scores come from the seeded stats.
 */
using UnityEngine;
using Xunit;

// The album production window (Producing_controll, produ_concept_cotroll) through the example's commands.
public class ProducingTests
{
    /// <summary>
    /// Clone name of the opened window, used as a prefix for commands and paths.
    /// </summary>
    const string P = "PRODUCING(Clone)";

    // group 0 = idols 3 and 5 (the album), group 1 = idol 7 (offered as idol teacher); coaches Lv 3/2/1/1
    static void StartGame(string money = "5000000", string lang = "2", params (string, object)[] more)
    {
        // Group 0's sums used below: sing 1500+500 = 2000, dance 800+1200 = 2000, write 300+100 =
        // 400, comp 50+150 = 200, cool 10+3 = 13, fans 1000+2500 = 3500. living_text is the money
        // the budget is checked against.
        var prefs = new System.Collections.Generic.List<(string, object)> {
            ("lang_int", lang), ("Tutorial_N", 1), ("notice_int_8", 1), ("living_text", money),
            ("NumOfGroups", 2), ("NowGroup_N", 0), ("Group_Gender_0", "f"),
            ("NumofIdols_0", 2), ("Idol_Member_Numbers_0_0", "3"), ("Idol_Member_Numbers_0_1", "5"),
            ("NumofIdols_1", 1), ("Idol_Member_Numbers_1_0", "7"),
            ("Char_N_3_sing", "1500"), ("Char_N_3_dance", "800"), ("Char_N_3_write", "300"), ("Char_N_3_comp", "50"),
            ("Char_N_3_cool", "10"), ("Char_N_3_cute", "20"), ("Char_N_3_pretty", "5"), ("Char_N_3_sexy", "1"), ("Char_N_3_fan", "1000"),
            ("Char_N_5_sing", "500"), ("Char_N_5_dance", "1200"), ("Char_N_5_write", "100"), ("Char_N_5_comp", "150"),
            ("Char_N_5_cool", "3"), ("Char_N_5_cute", "4"), ("Char_N_5_pretty", "5"), ("Char_N_5_sexy", "6"), ("Char_N_5_fan", "2500"),
            ("Char_N_7_sing", "9000"), ("Char_N_7_dance", "100"), ("Char_N_7_write", "4000"), ("Char_N_7_comp", "2000"),
            ("Reco_T_Lv", 3), ("Prac_T_Lv", 2), ("Write_T_Lv", 1), ("Comp_T_Lv", 1),
        };
        // Extra pairs come after the defaults.
        prefs.AddRange(more);
        TestGame.Start(prefs.ToArray());
        // Cleared after starting so that a notification number left from setup or an earlier test
        // cannot satisfy the assertions.
        notification_controll.notifi_N = 0;
        TestGame.Run("open Prefab/PRODUCING");
    }

    /// <summary>
    /// Completes step 1 in order: concept, topic from the topic_pick popup, title typed into
    /// album_title and confirmed, then the next button.
    /// </summary>
    static void Step1(string concept = "PRETTY", int topic = 0, string title = "First Love")
    {
        TestGame.Run("tap " + P + " btn_concept_" + concept);
        TestGame.Run("tap " + P + " open_topic");
        TestGame.Run("tap topic_pick(Clone) btn_topic " + topic);
        TestGame.Run("tap " + P + " open_title");
        TestGame.Run("type album_title(Clone)/title_input " + title);
        TestGame.Run("tap album_title(Clone) btn_ok");
        TestGame.Run("tap " + P + " btn_next1_controll");
    }

    /// <summary>
    /// Taps an object inside the window, calling its Select method by default.
    /// </summary>
    static void Tap(string item, string method = "Select") { TestGame.Run("tap " + P + "/" + item + " " + method); }

    // up to the sub-concept popup
    static void ToSubConcept()
    {
        // Takes the vocal coach and idol 7 as dance teacher, then the lyric and composing coaches,
        // and ends at the sub-concept popup.
        Step1();
        Tap("panel_step2/VocalT_Parent/VocalT");
        Tap("panel_step2/DanceT_Parent/Idol_T");
        TestGame.Run("tap " + P + " btn_next2_controll");
        Tap("panel_step3/LyricT_Parent/LyricT");
        Tap("panel_step3/CompT_Parent/CompT");
        TestGame.Run("tap " + P + " btn_next3_controll");
    }

    /// <summary>
    /// True only while an active object exists at that path, since GameObject.Find skips inactive
    /// ones.
    /// </summary>
    static bool Active(string path) { return GameObject.Find(path) != null; }

    [Fact]
    public void OpenShowsTeamGradesAndBudgetInTheLanguagesUnits()
    {
        // Language 1 formats money with 만 and G, so an empty budget shows 0G.
        StartGame(lang: "1");
        Assert.Equal(2, ProducingIdol_controll.NumofProduce);
        Assert.Equal("D-", TestGame.TextOf(P + "/vocal_Sco_text"));   // (1500+500)/2 = 1000
        Assert.Equal("D-", TestGame.TextOf(P + "/dance_Sco_text"));   // 1000
        Assert.Equal("F", TestGame.TextOf(P + "/lyr_Sco_text"));      // 200
        Assert.Equal("F", TestGame.TextOf(P + "/com_Sco_text"));      // 100
        Assert.Equal("13", TestGame.TextOf(P + "/COOL_Sco_text"));
        Assert.Equal("0G", TestGame.TextOf(P + "/budget_text"));

        Step1();
        Tap("panel_step2/VocalT_Parent/VocalT");   // coach Lv 3: 300,000
        Tap("panel_step2/DanceT_Parent/DanceT");   // coach Lv 2: 200,000
        // The two coaches cost 300,000 + 200,000 = 500,000, shown as 50만G.
        Assert.Equal("50만G", TestGame.TextOf(P + "/budget_text"));
    }

    [Fact]
    public void ConceptTopicAndTitleLeadToStep2()
    {
        StartGame();
        // Topic 0 with a title moves on to step 2, showing the coach and idol-teacher options and
        // hiding step 1.
        Step1("PRETTY", 0);
        Assert.Equal(2, Producing_controll.step_int);
        Assert.True(Active(P + "/panel_step2/VocalT_Parent/VocalT"));
        Assert.True(Active(P + "/panel_step2/DanceT_Parent/Idol_T"));
        Assert.False(Active(P + "/panel_step1"));
        Assert.Equal("쿨", TestGame.TextOf(P + "/topic_text"));
        Assert.Equal("First Love", TestGame.TextOf(P + "/title_text"));
    }

    [Fact]
    public void MissingTitleGivesNotification7()
    {
        StartGame();
        // Step 1 without the title: next is refused with notification 7, and step 1 stays.
        TestGame.Run("tap " + P + " btn_concept_PRETTY");
        TestGame.Run("tap " + P + " open_topic");
        TestGame.Run("tap topic_pick(Clone) btn_topic 0");
        TestGame.Run("tap " + P + " btn_next1_controll");
        Assert.Equal(7, notification_controll.notifi_N);
        Assert.True(Active("Main_panel/NOTIFICATION(Clone)"));
        Assert.Equal(1, Producing_controll.step_int);
        Assert.True(Active(P + "/panel_step1"));
    }

    [Fact]
    public void SameTopicAndConceptAsLastAlbumGivesTheBuffNotice()
    {
        // The last album used topic 0 and "漂亮", which this test pairs with the PRETTY concept.
        // Choosing both again sets a -0.5 buff, shown as -50%, and holds step 1 until the notice's
        // OK.
        StartGame(more: new (string, object)[] { ("Before_topic", 0), ("Before_sub", "漂亮") });
        Step1("PRETTY", 0);
        Assert.Equal(-0.5f, Producing_controll.pro_buff);
        Assert.Equal("-50%", TestGame.TextOf("Main_panel/PRODU_NOTIFI(Clone)/buff_text"));
        Assert.Equal(1, Producing_controll.step_int);

        TestGame.Run("tap PRODU_NOTIFI(Clone) btn_ok");
        Assert.Equal(2, Producing_controll.step_int);
        Assert.Null(GameObject.Find("PRODU_NOTIFI(Clone)"));
    }

    [Fact]
    public void TeachersChosenLeadToStep3AndTheSubConceptPopup()
    {
        StartGame();
        Step1();
        Tap("panel_step2/VocalT_Parent/VocalT");
        Tap("panel_step2/DanceT_Parent/Idol_T");   // idol 7 (dance 100) teaches dance, unpaid
        Assert.Equal(1, Producing_controll.NumofVocalT);
        Assert.Equal(1, Producing_controll.NumofDanceT);
        // Only the vocal coach is paid, 300,000. The vocal score is the group's 2000 plus the
        // level 3 coach's 3000.
        Assert.Equal(300000, Producing_controll.budget_total);
        Assert.Equal(2000 + 3000, Producing_controll.vocal_Sco);
        Assert.Equal(7, produce_Idol_T.SelectedIdolTeacher_dance_N);
        TestGame.Run("tap " + P + " btn_next2_controll");
        Assert.Equal(3, Producing_controll.step_int);

        Tap("panel_step3/LyricT_Parent/LyricT");
        Tap("panel_step3/CompT_Parent/CompT");
        TestGame.Run("tap " + P + " btn_next3_controll");
        Assert.Equal(4, Producing_controll.step_int);
        Assert.True(Active("Main_panel/PRODU_CONCEPT(Clone)"));
        // TotalFan is the two members' fans, 1000 + 2500.
        Assert.Equal(3500, GameObject.Find(P).GetComponent<ProducingIdol_controll>().TotalFan);
    }

    [Fact]
    public void NoTeacherGivesNotification7()
    {
        StartGame();
        Step1();
        Tap("panel_step2/VocalT_Parent/VocalT");
        // With no dance teacher, next is refused with notification 7.
        TestGame.Run("tap " + P + " btn_next2_controll");
        Assert.Equal(7, notification_controll.notifi_N);
        Assert.Equal(2, Producing_controll.step_int);
    }

    [Fact]
    public void BudgetOverTheMoneyGivesNotification1()
    {
        // The money, 350,000, is below the 500,000 for both coaches (shown as 500KG), so next
        // gives notification 1 and stays at step 2.
        StartGame(money: "350000");
        Step1();
        Tap("panel_step2/VocalT_Parent/VocalT");
        Tap("panel_step2/DanceT_Parent/DanceT");
        Assert.Equal("500KG", TestGame.TextOf(P + "/budget_text"));
        TestGame.Run("tap " + P + " btn_next2_controll");
        Assert.Equal(1, notification_controll.notifi_N);
        Assert.True(Active("Main_panel/NOTIFICATION(Clone)"));
        Assert.Equal(2, Producing_controll.step_int);

        Tap("panel_step2/DanceT_Parent/DanceT");   // drop the dance coach, take the idol
        Tap("panel_step2/DanceT_Parent/Idol_T");
        // Tapping a chosen coach again removes it. With idol 7 instead, the budget is 300,000,
        // within the money, so step 3 opens.
        TestGame.Run("tap " + P + " btn_next2_controll");
        Assert.Equal(3, Producing_controll.step_int);
    }

    [Fact]
    public void SubConceptDiffersFromTheMainAndOkGoesToStep4()
    {
        StartGame();
        ToSubConcept();
        // For each main concept, 40 redraws in the popup never give the main concept and always
        // give one of the four values.
        foreach (string main in new[] { "酷", "可爱", "性感", "漂亮" })
        {
            // The main concept is set directly through the static.
            Producing_controll.concetp_string = main;
            for (int i = 0; i < 40; i++)
            {
                TestGame.Run("tap PRODU_CONCEPT(Clone) change_lang");
                Assert.NotEqual(main, produ_concept_cotroll.sub_concept);
                Assert.Contains(produ_concept_cotroll.sub_concept, new[] { "酷", "可爱", "漂亮", "性感" });
            }
        }
        // OK saves the sub-concept, closes the popup, opens step 4 and shows the choice there. The
        // last main set was "漂亮", so the sub-concept cannot be that.
        TestGame.Run("tap PRODU_CONCEPT(Clone) btn_okey");
        string sub = PlayerPrefs.GetString("sub_concept");
        Assert.NotEqual("", sub);
        Assert.NotEqual("漂亮", sub);
        Assert.Null(GameObject.Find("PRODU_CONCEPT(Clone)"));
        Assert.True(Active(P + "/panel_step4"));
        Assert.Equal(sub, TestGame.TextOf(P + "/sub_concept_text"));
    }

    [Fact]
    public void StartProductionSavesTheKeysAndTellsTheMainScreen()
    {
        StartGame();
        ToSubConcept();
        TestGame.Run("tap PRODU_CONCEPT(Clone) btn_okey");
        // Next at step 4 starts production.
        TestGame.Run("tap " + P + " btn_next4_controll");

        Assert.Equal(1, PlayerPrefs.GetInt("ProducingNow"));
        // Production is saved with 60 seconds, the two producing idols, and each score as a
        // string. vocal_Sco_av is 5000 / 2.
        Assert.Equal(60, PlayerPrefs.GetInt("Producing_Sec"));
        Assert.Equal(2, PlayerPrefs.GetInt("NumofProduce"));
        Assert.Equal("5000", PlayerPrefs.GetString("vocal_Sco"));       // 2000 + coach 3000
        Assert.Equal("2100", PlayerPrefs.GetString("dance_Sco"));       // 2000 + idol 7's 100
        Assert.Equal("1400", PlayerPrefs.GetString("lyr_Sco"));         // 400 + coach 1000
        // Composing is 200 plus the level 1 coach's 1000.
        Assert.Equal("1200", PlayerPrefs.GetString("com_Sco"));
        Assert.Equal("2500", PlayerPrefs.GetString("vocal_Sco_av"));
        // COOL is 10 + 3.
        Assert.Equal(13, PlayerPrefs.GetInt("COOL_Sco"));
        Assert.Equal("3", PlayerPrefs.GetString("ProduceIdolNumbers_0"));
        Assert.Equal("5", PlayerPrefs.GetString("ProduceIdolNumbers_1"));
        // The main screen's static flag and its ProducingNow_obj show the production, and the
        // window is destroyed.
        Assert.Equal(1, Producing_controll.ProducingNow);
        Assert.True(Active("Main_panel/ProducingNow_obj"));
        Assert.Null(GameObject.Find(P));
    }

    [Fact]
    public void UndoAdDiscountHelpAndExit()
    {
        StartGame();
        Step1();
        Tap("panel_step2/VocalT_Parent/VocalT");
        Assert.Equal(300000, Producing_controll.budget_total);
        // The ad discount cuts the 300,000 budget by 30% to 210,000, shown as 210KG, and shows
        // Discount_obj.
        TestGame.Run("tap " + P + " AD_MakeSaleBudget");
        Assert.Equal(210000, Producing_controll.budget_total);
        Assert.Equal("210KG", TestGame.TextOf(P + "/budget_text"));
        Assert.True(Active(P + "/Discount_obj"));

        // Undo returns to step 1.
        TestGame.Run("tap " + P + " btn_undo_controll");
        Assert.Equal(1, Producing_controll.step_int);
        Assert.True(Active(P + "/panel_step1"));
        TestGame.Run("tap " + P + " btn_concept_CUTE");   // redraws the window (Start again): the discount is applied once
        Assert.Equal(210000, Producing_controll.budget_total);
        // The discounted budget is also saved as a string.
        Assert.Equal("210000", PlayerPrefs.GetString("budget_total_string"));

        // Help opens under Money_panel, and its own exit destroys it.
        TestGame.Run("tap " + P + " InstantHelp");
        Assert.NotNull(GameObject.Find("Money_panel/HELP(Clone)"));
        TestGame.Run("tap HELP(Clone) btn_exit");
        Assert.Null(GameObject.Find("HELP(Clone)"));

        // Exit destroys the window and clears the saved concept, title and topic, the static
        // budget and the OpenProduce flag.
        TestGame.Run("tap " + P + " btn_exit");
        Assert.Null(GameObject.Find(P));
        Assert.Equal("", PlayerPrefs.GetString("concetp_string"));
        Assert.Equal("", PlayerPrefs.GetString("title_text"));
        Assert.Equal(0, PlayerPrefs.GetInt("topic_select_N"));
        Assert.Equal(0, Producing_controll.budget_total);
        Assert.False(ProducingIdol_controll.OpenProduce);
    }

    [Fact]
    public void IdolTeacherRaisesTheGradeWithAnUpArrowAndCostsNothing()
    {
        StartGame();
        Step1();
        Tap("panel_step2/VocalT_Parent/Idol_T");   // idol 7 sings 9000: (2000+9000)/2 = 5500
        // 5500 grades D, up from D-. An arrow_0 object appears, and the idol adds nothing to the
        // budget.
        Assert.Equal("D", TestGame.TextOf(P + "/vocal_Sco_text"));
        Assert.NotNull(GameObject.Find("Main_panel/arrow_0"));
        Assert.Equal(0, Producing_controll.budget_total);

        Tap("panel_step2/VocalT_Parent/Idol_T");   // taken off again
        // Removing idol 7 brings back D-, adds an arrow_1 object and leaves no vocal teacher.
        Assert.Equal("D-", TestGame.TextOf(P + "/vocal_Sco_text"));
        Assert.NotNull(GameObject.Find("Main_panel/arrow_1"));
        Assert.Equal(0, Producing_controll.NumofVocalT);
    }
}
