/*
 * Tests that walk a new player through the tutorial: Next and Back taps move the static step, the
 * company-name panel checks the typed name and saves it, and quitting saves the tutorial as done.
 * Each test starts through NewPlayer, which resets the step and opens the tutorial in language 2.
 * Some tests set TUTORIAL.Tuto_Step_N directly to reach later steps without tapping through all of
 * them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
    static void NewPlayer(params (string, object)[] prefs)
    {
        // The step is static, so it is reset before each start.
        TUTORIAL.Tuto_Step_N = 0;
        // lang_int comes first, so a later pref with the same key would overwrite it.
        TestGame.Start(new[] { ("lang_int", (object)"2") }.Concat(prefs).ToArray());
        Assert.Equal(0, Tutorial_controll.Tutorial_N);
        Assert.NotNull(GameObject.Find("Money_panel/TUTORIAL(Clone)"));
    }

    /// <summary>
    /// Reads column "2", the language these tests start in.
    /// </summary>
    static string Text(int row) { return (string)text_controll.data[row]["2"]; }

    [Fact]
    public void NextAndBackMoveTheStepAndStepOneGrantsMoneyOnce()
    {
        NewPlayer();
        Assert.Equal(Text(1096), TestGame.TextOf("TUTORIAL(Clone)/TUTO_OBJ/Info_t"));

        TestGame.Run("tap TUTORIAL(Clone) NextBtn");
        Assert.Equal(1, TUTORIAL.Tuto_Step_N);
        Assert.Equal(Text(1097), TestGame.TextOf("TUTORIAL(Clone)/TUTO_OBJ/Info_t"));
        // Step 1 grants 10000000 living, which is also saved as a string.
        Assert.Equal(10000000L, Money_controll.living);
        Assert.Equal("10000000", PlayerPrefs.GetString("living_text"));

        TestGame.Run("tap TUTORIAL(Clone) NextBtn");
        Assert.Equal(2, TUTORIAL.Tuto_Step_N);
        Assert.NotNull(GameObject.Find("TUTORIAL(Clone)/TUTO_MakeCompanyName"));
        Assert.NotNull(GameObject.Find("Money_panel/Tuto_arrow(Clone)"));
        Assert.Equal(Text(427), TestGame.TextOf("TUTORIAL(Clone)/TUTO_MakeCompanyName/Title_t"));
        // Info_t cannot be found because TUTO_OBJ is hidden at this step.
        Assert.Null(GameObject.Find("Info_t"));   // hidden with TUTO_OBJ

        TestGame.Run("tap TUTORIAL(Clone) BackBtn");
        Assert.Equal(1, TUTORIAL.Tuto_Step_N);
        // Going back to step 1 does not grant the money a second time.
        Assert.Equal(10000000L, Money_controll.living);
    }

    [Fact]
    public void CompanyNameWithForbiddenCharacterGivesNotification29()
    {
        NewPlayer();
        TestGame.Run("tap TUTORIAL(Clone) NextBtn");
        TestGame.Run("tap TUTORIAL(Clone) NextBtn");

        // "Star_Ent" differs from the accepted "Star Ent" only by the underscore.
        TestGame.Run("type TUTORIAL(Clone)/TUTO_MakeCompanyName/TextField_t Star_Ent");
        TestGame.Run("tap TUTORIAL(Clone) MakeCompanyName_Btn");
        Assert.Equal(29, notification_controll.notifi_N);
        // The message is row FirstRow + 29 in the language-2 column.
        Assert.Equal(Text(notification_controll.FirstRow + 29), TestGame.TextOf("Money_panel/NOTIFICATION(Clone)/Content_t"));
        Assert.False(PlayerPrefs.HasKey("CompanyName"));
        // No name is saved and the step stays at 2.
        Assert.Equal(2, TUTORIAL.Tuto_Step_N);
    }

    [Fact]
    public void GoodCompanyNameSavesNameStartTimeAndHistory()
    {
        NewPlayer();
        TestGame.Run("tap TUTORIAL(Clone) NextBtn");
        TestGame.Run("tap TUTORIAL(Clone) NextBtn");

        TestGame.Run("type TUTORIAL(Clone)/TUTO_MakeCompanyName/TextField_t Star Ent");
        TestGame.Run("tap TUTORIAL(Clone) MakeCompanyName_Btn");
        Assert.Equal(3, TUTORIAL.Tuto_Step_N);
        Assert.Equal("Star Ent", PlayerPrefs.GetString("CompanyName"));
        Assert.Equal(CallTime.local.Date.ToString(), manage_company.CompanyStartTime);
        // History is saved as "Year,Month:name=0".
        Assert.Equal(CallTime.local.Year + "," + CallTime.local.Month + ":Star Ent=0", PlayerPrefs.GetString("CompanyHistory_st"));
        Assert.StartsWith("Star Ent..", TestGame.TextOf("TUTORIAL(Clone)/TUTO_OBJ/Info_t"));
        Assert.Null(GameObject.Find("Title_t"));   // closed with the name panel
    }

    [Fact]
    public void QuitSavesTutorialDoneAndOpensTheNotice()
    {
        NewPlayer(("NumofIdols_0", 1), ("Idol_Member_Numbers_0_0", "3"), ("IdolHair3", "th_3"), ("IdolClo3", "tc_3"));
        TestGame.Run("tap TUTORIAL(Clone) NextBtn");
        TestGame.Run("tap TUTORIAL(Clone) NextBtn");
        Assert.NotNull(GameObject.Find("Money_panel/Tuto_arrow(Clone)"));
        foreach (int step in new[] { 52, 53, 106, 108 })   // the extra arrow at 53 and 54, the idol's arrow at 107 and 109
        {
            TUTORIAL.Tuto_Step_N = step;
            TestGame.Run("tap TUTORIAL(Clone) NextBtn");
            TestGame.Run("tap TUTORIAL(Clone) NextBtn");
        }
        // The idol's arrow is present before quitting, so the check below shows that quitting
        // removes it.
        Assert.NotNull(GameObject.Find("IdolArrow"));
        TestGame.Run("tap TUTORIAL(Clone) TutorialQuitBtn");

        // Quitting saves Tutorial_N 1, removes the tutorial and its arrows, and opens NOTICE.
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial_N"));
        Assert.Equal(1, Tutorial_controll.Tutorial_N);
        Assert.Null(GameObject.Find("TUTORIAL(Clone)"));
        Assert.NotNull(GameObject.Find("Money_panel/NOTICE(Clone)"));
        Assert.Null(GameObject.Find("Tuto_arrow(Clone)"));
        Assert.Null(GameObject.Find("IdolArrow"));

        // After a restart the saved flag keeps the tutorial closed.
        TestGame.Restart();
        Assert.Null(GameObject.Find("TUTORIAL(Clone)"));
    }
}
