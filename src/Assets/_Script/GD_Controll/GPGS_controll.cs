/*
 * Connects the game's PlayerPrefs state to Google Play Games services: achievements, leaderboard
 * scores and cloud saved games. The static Achieve_* methods each compare one stored counter with
 * fixed tiers and report every qualifying tier once. The first eight use at-least tests; the
 * ending method matches one exact index. A tier's "_b" flag is set only when its report succeeds.
 * Cloud save and load share one callback chain (slot picker, open with conflict resolution, then
 * commit or read), steered by isSaving, with a notification prefab showing progress. A load writes
 * the downloaded XML to the local file, copies it into PlayerPrefs in a fixed order and reloads
 * the active scene.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SceneManagement;
using System.Xml;
using System.IO;
using System.Text;
using System;

/// <summary>
/// MonoBehaviour that expects an xmlcont component on the same GameObject, which Start looks up for
/// the save path. Instance members drive the cloud flow and the UI buttons. The static members can
/// be called from other scripts without an instance. The Btn_Cloud* methods cast Social.Active to
/// PlayGamesPlatform, so GPGS_Initialization has to have run first; if another platform is active,
/// the cast throws InvalidCastException.
/// </summary>
public class GPGS_controll : MonoBehaviour {
    /// <summary>
    /// Cached counter for achievement family 1. Achieve_casting refreshes it from the PlayerPrefs
    /// key of the same name before testing it. Families 2 to 8 work the same way through their own
    /// Achieve_* methods, so for those eight the stored key, not the field, decides the result.
    /// </summary>
    public static int GPGS_Achieve_1;
    public static int GPGS_Achieve_2;
    public static int GPGS_Achieve_3;
    public static int GPGS_Achieve_4;
    public static int GPGS_Achieve_5;
    public static int GPGS_Achieve_6;
    public static int GPGS_Achieve_7;
    public static int GPGS_Achieve_8;
    /// <summary>
    /// Unlike the other eight, this counter is never read from PlayerPrefs in this class.
    /// Achieve_Ending tests whatever value a caller last stored here, and it uses equality, so the
    /// field has to hold the matching ending index at the moment of the call.
    /// </summary>
    public static int GPGS_Achieve_9;

    /// <summary>
    /// Leaderboard totals, rebuilt from PlayerPrefs on every Btn_Leaderboard press. They are long
    /// because summed fan counts and profits can pass the int range, and Social.ReportScore takes a
    /// long.
    /// </summary>
    private long AllFan;
    private long TotalProfit;
    private long TotalAlbum;
    /// <summary>
    /// Looked up in Start. The save branch of SavedGameOpened calls its SaveFile before reading the
    /// local file back, so a save attempted before Start has run would dereference null.
    /// </summary>
    private xmlcont _xmlcont;
    /// <summary>
    /// Local save file name under Application.persistentDataPath. Uploads read this file and
    /// downloads overwrite it. SavedGameSelected declares a local variable of the same name for the
    /// cloud slot, so choosing a slot never changes this field.
    /// </summary>
    string filename = "trainee.xml";
    /// <summary>
    /// Set to true by Btn_CloudSave and to false by Btn_CloudLoad before the slot picker opens.
    /// SavedGameSelected and SavedGameOpened serve both flows and branch on it, so starting a
    /// second operation before the first finishes would switch the branch mid-flow.
    /// </summary>
    bool isSaving;
    static float PlayedSince;   // Time.time at the last cloud save or load: the slot's played time grows by the time since

    /// <summary>
    /// Noti is the most recently spawned notification instance. SavedGameOpened, SavedGameLoaded
    /// and SetXmlGameData write its loading bar and text, so a notification must already have been
    /// spawned earlier in the same flow. Noti_r holds the prefab asset and is used only as the
    /// source of position and scale.
    /// </summary>
    public static GameObject Noti;
    public static GameObject Noti_r;
    /// <summary>
    /// Each stage of the cloud flow overwrites this text with its own marker. The marker left on
    /// screen shows how far a save or load got before it stopped or threw.
    /// </summary>
    public Text GPGSTest_Text;

    /// <summary>
    /// Parsed download set by SavedGameLoaded, or the local file read by icloud_save and
    /// icloud_Load. Every Save_* method and CreateAndSave_Change reads from it, so it must be
    /// loaded before any of them runs.
    /// </summary>
    XmlDocument xmlDoc;
    /// <summary>
    /// Holds the member number that Save_trainee_Xml is matching on the current pass of its group
    /// and member loops.
    /// </summary>
    string numbers;
    public string cloud_check;
    // Use this for initialization
    void Start () {
        // GetComponent returns null when no xmlcont is attached; the failure then appears later,
        // at the SaveFile call in SavedGameOpened.
        _xmlcont = this.gameObject.GetComponent<xmlcont>();
    }

    //업적관련 스크립트
    public static void Achieve_casting()//CatingController에 몇명 데뷔시켰는지 달성했는지 체크중
    {


        // Each "_b" flag is 1 once that tier's report has succeeded and 0 (the default) while it
        // is pending. All flags are read into locals here, before any report is sent, so every
        // test in this call sees the flags as they were on entry.
        int a1_1 = PlayerPrefs.GetInt("GPGS_1_1_b",0);
        int a1_2 = PlayerPrefs.GetInt("GPGS_1_2_b", 0);
        int a1_3 = PlayerPrefs.GetInt("GPGS_1_3_b", 0);
        int a1_4 = PlayerPrefs.GetInt("GPGS_1_4_b", 0);
        int a1_5 = PlayerPrefs.GetInt("GPGS_1_5_b", 0);

        // The tiers are tested independently, so a counter that jumps past several thresholds
        // reports them all in one call. With 65 stored, tiers 1 to 3 (10, 30, 60) are reported and
        // tiers 4 and 5 (100, 145) stay pending.
        GPGS_Achieve_1 = PlayerPrefs.GetInt("GPGS_Achieve_1", 0);
        if (GPGS_Achieve_1 >= 10 && a1_1 == 0)
        {
            // Reporting progress 100 unlocks the achievement. The callback arrives later and sets
            // the flag only on success, so a failed report leaves the flag at 0 and the tier is
            // sent again the next time this method runs.
            Social.ReportProgress("ACHIEVEMENT_1_1", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    // The flag key mirrors the achievement ID and is written only inside this
                    // success callback. Clearing PlayerPrefs therefore makes every tier pending
                    // again, and the next call reports them all once more.
                    PlayerPrefs.SetInt("GPGS_1_1_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_1 >= 30 && a1_2 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_1_2", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_1_2_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_1 >= 60 && a1_3 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_1_3", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_1_3_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_1 >= 100 && a1_4 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_1_4", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_1_4_b", 1);

                }
                else
                {

                }
            });


        }
        // Top tier of this family; a count beyond 145 triggers nothing further here.
        if (GPGS_Achieve_1 >= 145 && a1_5 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_1_5", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_1_5_b", 1);

                }
                else
                {

                }
            });


        }
    }
    /// <summary>
    /// Same pattern as Achieve_casting, applied to counter GPGS_Achieve_2 with tests at 10, 30, 60
    /// and 100.
    /// </summary>
    public static void Achieve_schedule()//Most_Main_Controll에서 스케쥴의 x 넘버 달성했는지 체크중
    {
        int a2_1 = PlayerPrefs.GetInt("GPGS_2_1_b",0);
        int a2_2 = PlayerPrefs.GetInt("GPGS_2_2_b", 0);
        int a2_3 = PlayerPrefs.GetInt("GPGS_2_3_b", 0);
        int a2_4 = PlayerPrefs.GetInt("GPGS_2_4_b", 0);
        int a2_5 = PlayerPrefs.GetInt("GPGS_2_5_b", 0);
        // Re-reading the field from PlayerPrefs means the test uses the stored count, not a value
        // another script may have left in the static field.
        GPGS_Achieve_2 = PlayerPrefs.GetInt("GPGS_Achieve_2", 0);
        // Example: a stored 45 passes the 10 and 30 tests, so ACHIEVEMENT_2_1 and ACHIEVEMENT_2_2
        // are reported if their flags are still 0.
        if (GPGS_Achieve_2 >= 10 && a2_1 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_2_1", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_2_1_b", 1);

                }
                else
                {

                }
            });



        }
        if (GPGS_Achieve_2 >= 30 && a2_2 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_2_2", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_2_2_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_2 >= 60 && a2_3 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_2_3", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_2_3_b", 1);

                }
                else
                {

                }
            });


        }
        // Highest test in this method; once its flag is 1, every call passes over all four blocks
        // without sending anything.
        if (GPGS_Achieve_2 >= 100 && a2_4 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_2_4", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_2_4_b", 1);

                }
                else
                {

                }
            });


        }
    }
    /// <summary>
    /// Same pattern for counter GPGS_Achieve_3, with tests at 10, 30, 60 and 100.
    /// </summary>
    public static void Achieve_concert()//ConcertController에서 공연 한 횟수 체크중
    {
        int a3_1 = PlayerPrefs.GetInt("GPGS_3_1_b",0);
        int a3_2 = PlayerPrefs.GetInt("GPGS_3_2_b", 0);
        int a3_3 = PlayerPrefs.GetInt("GPGS_3_3_b", 0);
        int a3_4 = PlayerPrefs.GetInt("GPGS_3_4_b", 0);
        int a3_5 = PlayerPrefs.GetInt("GPGS_3_5_b", 0);
        GPGS_Achieve_3 = PlayerPrefs.GetInt("GPGS_Achieve_3", 0);
        // The tests use >=, so exactly 30 stored qualifies for tiers 1 and 2, while 29 qualifies
        // only for tier 1.
        if (GPGS_Achieve_3 >= 10 && a3_1 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_3_1", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_3_1_b", 1);

                }
                else
                {
                    Debug.Log("achievement_3_1달성!");

                }
            });


        }
        if (GPGS_Achieve_3 >= 30 && a3_2 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_3_2", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_3_2_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_3 >= 60 && a3_3 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_3_3", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_3_3_b", 1);

                }
                else
                {

                }
            });


        }
        // With the flag checked first, a family whose four flags are all 1 costs only PlayerPrefs
        // reads on each call.
        if (GPGS_Achieve_3 >= 100 && a3_4 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_3_4", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_3_4_b", 1);

                }
                else
                {

                }
            });


        }
    }
    /// <summary>
    /// Same pattern for counter GPGS_Achieve_4, with tiers stepping by ten: 10, 20, 30 and 40.
    /// </summary>
    public static void Achieve_Topic()//Albm_Controll에서 앨범을 x 개 발매시켰는지 체크중
    {
        int a4_1 = PlayerPrefs.GetInt("GPGS_4_1_b", 0);
        int a4_2 = PlayerPrefs.GetInt("GPGS_4_2_b", 0);
        int a4_3 = PlayerPrefs.GetInt("GPGS_4_3_b", 0);
        int a4_4 = PlayerPrefs.GetInt("GPGS_4_4_b", 0);
        GPGS_Achieve_4 = PlayerPrefs.GetInt("GPGS_Achieve_4", 0);

        // Example: 25 stored releases the 10 and 20 tiers and leaves 30 and 40 pending until the
        // stored count grows.
        if (GPGS_Achieve_4 >= 10 && a4_1 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_4_1", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_4_1_b", 1);

                }
                else
                {
                    Debug.Log("achievement_4_1달성!");

                }
            });

        }
        if (GPGS_Achieve_4 >= 20 && a4_2 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_4_2", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_4_2_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_4 >= 30 && a4_3 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_4_3", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_4_3_b", 1);

                }
                else
                {

                }
            });


        }
        // Last tier of this family.
        if (GPGS_Achieve_4 >= 40 && a4_4 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_4_4", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_4_4_b", 1);

                }
                else
                {

                }
            });


        }
    }
    /// <summary>
    /// Same pattern for counter GPGS_Achieve_5, with six uneven tiers at 2, 5, 10, 25, 45 and 70.
    /// </summary>
    public static void Achieve_CompanyLv()//Main_Controll이 몇레벨 달성했는지 체크중
    {
        int a5_1 = PlayerPrefs.GetInt("GPGS_5_1_b", 0);
        int a5_2 = PlayerPrefs.GetInt("GPGS_5_2_b", 0);
        int a5_3 = PlayerPrefs.GetInt("GPGS_5_3_b", 0);
        int a5_4 = PlayerPrefs.GetInt("GPGS_5_4_b", 0);
        int a5_5 = PlayerPrefs.GetInt("GPGS_5_5_b", 0);
        int a5_6 = PlayerPrefs.GetInt("GPGS_5_6_b", 0);
        GPGS_Achieve_5 = PlayerPrefs.GetInt("GPGS_Achieve_5", 0);
        // A stored value of 1 (or the default 0) reports nothing, because the lowest tier here
        // starts at 2.
        if (GPGS_Achieve_5 >= 2 && a5_1 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_5_1", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_5_1_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_5 >= 5 && a5_2 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_5_2", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_5_2_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_5 >= 10 && a5_3 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_5_3", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_5_3_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_5 >= 25 && a5_4 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_5_4", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_5_4_b", 1);

                }
                else
                {

                }
            });


        }
        // Example: 50 stored qualifies for the first five tiers (2 to 45), and ACHIEVEMENT_5_6
        // waits for 70.
        if (GPGS_Achieve_5>= 45 && a5_5 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_5_5", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_5_5_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_5 >= 70 && a5_6 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_5_6", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_5_6_b", 1);

                }
                else
                {

                }
            });


        }
    }
    
    /// <summary>
    /// Same pattern for counter GPGS_Achieve_6, with tiers at 3, 7, 14, 21 and 30.
    /// </summary>
    public static void Achieve_Attendence()//Clock_controll에서 출석체크 몇일동안 했는지 달성했는지 체크중
    {
        int a6_1 = PlayerPrefs.GetInt("GPGS_6_1_b", 0);
        int a6_2 = PlayerPrefs.GetInt("GPGS_6_2_b", 0);
        int a6_3 = PlayerPrefs.GetInt("GPGS_6_3_b", 0);
        int a6_4 = PlayerPrefs.GetInt("GPGS_6_4_b", 0);
        int a6_5 = PlayerPrefs.GetInt("GPGS_6_5_b", 0);
        GPGS_Achieve_6 = PlayerPrefs.GetInt("GPGS_Achieve_6", 0);
        // Example: 7 stored reports tiers 1 and 2 together when neither has been flagged yet, for
        // instance after an earlier report failed.
        if (GPGS_Achieve_6 >= 3 && a6_1 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_6_1", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_6_1_b", 1);

                }
                else
                {
                    Debug.Log("achievement_6_1달성!");

                }
            });


        }
        if (GPGS_Achieve_6 >= 7 && a6_2 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_6_2", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_6_2_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_6 >= 14 && a6_3 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_6_3", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_6_3_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_6 >= 21 && a6_4 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_6_4", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_6_4_b", 1);

                }
                else
                {

                }
            });


        }
        // Top tier; a count of 30 or more with all flags set sends no reports.
        if (GPGS_Achieve_6 >= 30 && a6_5 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_6_5", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_6_5_b", 1);

                }
                else
                {

                }
            });


        }
    }
    /// <summary>
    /// Same pattern for counter GPGS_Achieve_7, with tiers at 10, 30, 60 and 100.
    /// </summary>
    public static void Achieve_Expulsion()//Eviction_Controll에 퇴출한 아이돌 숫자 체크중
    {
        int a7_1 = PlayerPrefs.GetInt("GPGS_7_1_b",0);
        int a7_2 = PlayerPrefs.GetInt("GPGS_7_2_b", 0);
        int a7_3 = PlayerPrefs.GetInt("GPGS_7_3_b", 0);
        int a7_4 = PlayerPrefs.GetInt("GPGS_7_4_b", 0);
        GPGS_Achieve_7 = PlayerPrefs.GetInt("GPGS_Achieve_7", 0);
        // Example: 100 stored passes all four tests, and each block still checks its own flag, so
        // only unflagged tiers are sent.
        if (GPGS_Achieve_7 >= 10 && a7_1 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_7_1", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_7_1_b", 1);

                }
                else
                {
                    Debug.Log("achievement_7_1달성!");

                }
            });


        }
        if (GPGS_Achieve_7 >= 30 && a7_2 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_7_2", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_7_2_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_7 >= 60 && a7_3 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_7_3", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_7_3_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_7 >= 100 && a7_4 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_7_4", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_7_4_b", 1);

                }
                else
                {

                }
            });


        }
    }
    /// <summary>
    /// Same pattern for counter GPGS_Achieve_8, with one tier per value from 1 to 5.
    /// </summary>
    public static void Achieve_Office()//TrainingMenuController에 수련실 레벨 체크중
    {
        int a8_1 = PlayerPrefs.GetInt("GPGS_8_1_b", 0);
        int a8_2 = PlayerPrefs.GetInt("GPGS_8_2_b", 0);
        int a8_3 = PlayerPrefs.GetInt("GPGS_8_3_b", 0);
        int a8_4 = PlayerPrefs.GetInt("GPGS_8_4_b", 0);
        int a8_5 = PlayerPrefs.GetInt("GPGS_8_5_b", 0);
        GPGS_Achieve_8 = PlayerPrefs.GetInt("GPGS_Achieve_8",0);

        // Because the tiers step by one, each rise of the stored value from 0 up to 5 releases one
        // more tier, provided the earlier reports succeeded or are retried in the same call.
        if (GPGS_Achieve_8 >=1 && a8_1 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_8_1", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {
                    
                    PlayerPrefs.SetInt("GPGS_8_1_b", 1);

                }
                else
                {
                    Debug.Log("achievement_8_1달성!");

                }
            });

        }
        if (GPGS_Achieve_8 >= 2 && a8_2 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_8_2", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_8_2_b", 1);

                }
                else
                {
                    Debug.Log("achievement_8_2달성!");

                }
            });

        }
        if (GPGS_Achieve_8 >= 3 && a8_3 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_8_3", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_8_3_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_8 >= 4 && a8_4 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_8_4", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_8_4_b", 1);

                }
                else
                {

                }
            });


        }
        // Values above 5 report nothing beyond this tier.
        if (GPGS_Achieve_8 >= 5 && a8_5 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_8_5", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_8_5_b", 1);

                }
                else
                {

                }
            });

        }
    }
   
    /// <summary>
    /// Checks 22 ending achievements. Unlike the other families, GPGS_Achieve_9 is used as it
    /// stands in the static field rather than re-read from PlayerPrefs.
    /// </summary>
    public static void Achieve_Ending()//EndingController에서 해금되는 엔딩 체크중
    {
        int a9_1 = PlayerPrefs.GetInt("GPGS_9_1_b",0);
        int a9_2 = PlayerPrefs.GetInt("GPGS_9_2_b", 0);
        int a9_3 = PlayerPrefs.GetInt("GPGS_9_3_b", 0);
        int a9_4 = PlayerPrefs.GetInt("GPGS_9_4_b", 0);
        int a9_5 = PlayerPrefs.GetInt("GPGS_9_5_b", 0);
        int a9_6 = PlayerPrefs.GetInt("GPGS_9_6_b", 0);
        int a9_7 = PlayerPrefs.GetInt("GPGS_9_7_b", 0);
        int a9_8 = PlayerPrefs.GetInt("GPGS_9_8_b", 0);
        int a9_9 = PlayerPrefs.GetInt("GPGS_9_9_b", 0);
        int a9_10 = PlayerPrefs.GetInt("GPGS_9_10_b", 0);
        int a9_11 = PlayerPrefs.GetInt("GPGS_9_11_b", 0);
        int a9_12 = PlayerPrefs.GetInt("GPGS_9_12_b", 0);
        int a9_13 = PlayerPrefs.GetInt("GPGS_9_13_b", 0);
        int a9_14 = PlayerPrefs.GetInt("GPGS_9_14_b", 0);
        int a9_15 = PlayerPrefs.GetInt("GPGS_9_15_b", 0);
        int a9_16 = PlayerPrefs.GetInt("GPGS_9_16_b", 0);
        int a9_17 = PlayerPrefs.GetInt("GPGS_9_17_b", 0);
        int a9_18 = PlayerPrefs.GetInt("GPGS_9_18_b", 0);
        int a9_19 = PlayerPrefs.GetInt("GPGS_9_19_b", 0);
        int a9_20 = PlayerPrefs.GetInt("GPGS_9_20_b", 0);
        int a9_21 = PlayerPrefs.GetInt("GPGS_9_21_b", 0);
        int a9_22 = PlayerPrefs.GetInt("GPGS_9_22_b", 0);


        // This is an equality test, not a threshold: only the achievement whose index matches the
        // value is reported. The value 3 reports ACHIEVEMENT_9_4 and nothing else, and values
        // outside 0 to 21 report nothing. Earlier endings are not re-checked, so each one is
        // reported only by a call made while the field holds its own index.
        if (GPGS_Achieve_9 == 0 && a9_1 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_1", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_1_b", 1);

                }
                else
                {
                    Debug.Log("achievement_9_1달성!");

                }
            });


        }
        if (GPGS_Achieve_9 == 1 && a9_2 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_2", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_2_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 2 && a9_3 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_3", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_3_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 3 && a9_4 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_4", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_4_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 4 && a9_5 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_5", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_5_b", 1);

                }
                else
                {

                }
            });
        }
        if (GPGS_Achieve_9 == 5 && a9_6 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_6", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_6_b", 1);

                }
                else
                {

                }
            });

        }
        if (GPGS_Achieve_9 == 6 && a9_7 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_7", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_7_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 7 && a9_8 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_8", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_8_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 8 && a9_9 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_9", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_9_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 9 && a9_10 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_10", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_10_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 10 && a9_11 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_11", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_11_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 11 && a9_12 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_12", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_12_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 12 && a9_13 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_13", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_13_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 13 && a9_14 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_14", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_14_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 14 && a9_15 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_15", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_15_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 15 && a9_16 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_16", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_16_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 16 && a9_17 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_17", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_17_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 17 && a9_18 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_18", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_18_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 18 && a9_19 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_19", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_19_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 19 && a9_20 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_20", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_20_b", 1);

                }
                else
                {

                }
            });


        }
        if (GPGS_Achieve_9 == 20 && a9_21 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_21", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_21_b", 1);

                }
                else
                {

                }
            });


        }
        // The last index is 21 and maps to ACHIEVEMENT_9_22; throughout, the achievement number is
        // one more than the value tested.
        if (GPGS_Achieve_9 == 21 && a9_22 == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_9_22", 100.0f, (bool success) =>
            {
                // Handle success or failure
                if (success)
                {

                    PlayerPrefs.SetInt("GPGS_9_22_b", 1);

                }
                else
                {

                }
            });


        }
    }

    /// <summary>
    /// Starts sign-in and returns at once, before the result is known, so callers that need a
    /// signed-in user must wait for their own Authenticate callback.
    /// </summary>
    public static void Login()
    {
        Social.localUser.Authenticate((bool success) =>
        {
            // handle success or failure
            if (success)
            {
                // PlayGamesPlatform becomes Social.Active only after a successful sign-in; a
                // failed sign-in changes nothing.
                PlayGamesPlatform.Activate();
            }
            else
            {
            }

        });
    }

    //구글리더보드
    public void Btn_Leaderboard()
    {
        // Builds three totals from PlayerPrefs, reports each to its leaderboard, then opens the
        // leaderboard UI. Login is fired first, but the reports below do not wait for its result.
        Login();
        // Reset before summing so that repeated presses do not add onto the previous total.
        AllFan = 0;
        //총 팬 보내기
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

        int MemNlimit = PlayerPrefs.GetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N);
        // The group count was refreshed from NumOfGroups just above. Each group's members are
        // found by index keys, and each member's number names its per-character fan key.
        for (int i = 0; i < manage_company.NumOfGroups; i++)
        {
            int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + i);
            for (int j = 0; j < NumofIdols; j++)
            {
                // Member numbers are stored as strings per group and slot, and that string is
                // built into the fan key: member "7" reads Char_N_7_fan.
                string member_numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j); //그룹1 그룹번호는 맨앞 1
                string AllFanString = PlayerPrefs.GetString("Char_N_" + member_numbers + "_fan");
                // Fan counts are stored as text and may hold a fraction, which the cast to long
                // drops, so "1520.9" adds 1520. A member without a fan key yields an empty string;
                // float.Parse then throws FormatException, which ends the method before any score
                // is reported.
                float AllFanFloat = float.Parse(AllFanString);
                AllFan += (long)AllFanFloat;
            }
        }


        //총 수익 보내기
        string totalprofit = PlayerPrefs.GetString("TotalProfit", "0");
        // The "0" default covers a profile that never stored TotalProfit; text that is not a whole
        // number makes long.Parse throw.
        TotalProfit = long.Parse(totalprofit);

        //총 앨범 보내기
        TotalAlbum = 0;

        // Album total sums the per-group all_RS_ strings: groups 0 and 1 holding "12" and "30"
        // give 42, and a missing group counts as "0".
        for (int i = 0; i < manage_company.NumOfGroups; i++)
        {
            string allRS = PlayerPrefs.GetString("all_RS_" + i, "0");
            TotalAlbum += long.Parse(allRS);
        }

        // Each score report is asynchronous and fire-and-forget; success and failure are both
        // ignored.
        Social.ReportScore(AllFan, "LEADERBOARD_FAN", (bool success) =>
        {
            // handle success or failure
            if (success)
            {
            }
            else
            {

            }

        });
        Social.ReportScore(TotalProfit, "LEADERBOARD_PROFIT", (bool success) =>
        {
            // handle success or failure
            if (success)
            {
            }
            else
            {

            }
        });
        Social.ReportScore(TotalAlbum, "LEADERBOARD_ALBUM", (bool success) =>
        {
            // handle success or failure
            if (success)
            {
            }
            else
            {

            }
        });

        // A second Authenticate controls the UI. On success the native leaderboard list opens; on
        // failure Login is tried again, but this press does not open the UI afterwards.
        Social.localUser.Authenticate((bool success) =>
        {
            // handle success or failure
            if (success)
            {
                Social.ShowLeaderboardUI();
            }
            else
            {

                Login();
            }
        });

    }

    //구글업적	
    public void Btn_Achievement()
    {
        // Same sign-in pattern as the leaderboard button: fire Login, then open the achievements
        // UI only if Authenticate succeeds, otherwise retry Login without showing the UI.
        Login();
        Social.localUser.Authenticate((bool success) =>
        {
            // handle success or failure
            if (success)
            {
                Social.ShowAchievementsUI();
            }
            else
            {

                Login();
            }
        });
    }

    //구글 클라우드 
    public static void GPGS_Initialization()
    {
        // Must run before any cloud save or load. EnableSavedGames gives access to the SavedGame
        // client that the Btn_Cloud* methods and their callbacks use.
        GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
        GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);

        // Activate makes PlayGamesPlatform the Social.Active platform that the cloud methods cast
        // to; without it, that cast throws.
        GooglePlayGames.PlayGamesPlatform.Activate();
        // Turns off the plugin's debug logging.
        PlayGamesPlatform.DebugLogEnabled = false;
    }
    public void Btn_CloudLoad()
    {
        // With no network the picker never opens; notification code 32 is shown instead, the same
        // code the failure callbacks use.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            notification_controll.notifi_N = 32;
            Notification();
        }
        else
        {
            // Set before the picker opens because the shared callbacks read it later. The load
            // picker lists at most two slots and offers neither create nor delete, so a load can
            // only pick an existing slot.
            isSaving = false;
            // Load button has been clicked
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).SavedGame.ShowSelectSavedGameUI("Select Slot to Load",
                2,
                false,
                false,
                SavedGameSelected);
        }
    }
    public void Btn_CloudSave()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            notification_controll.notifi_N = 32;
            Notification();
        }
        else
        {
            // Save variant of the same picker: at most two slots, with both create and delete
            // offered, so the player can start a new slot here.
            isSaving = true;
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).SavedGame.ShowSelectSavedGameUI("Select Slot to Save",
                2,
                true,
                true,
                SavedGameSelected);
        }
    }


    public void Notification()
    {
        // The prefab is loaded once as a reference and again to instantiate. SetParent keeps the
        // world position, so copying the prefab's local position and scale afterwards places the
        // popup as it is set in the prefab. Every caller sets notification_controll.notifi_N
        // before calling this.
        Noti_r = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Noti = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        // The popup is parented under this GameObject and is destroyed explicitly by the callbacks
        // that finish each flow.
        Noti.transform.SetParent(this.gameObject.transform);
        Noti.transform.localPosition = Noti_r.transform.localPosition;
        Noti.transform.localScale = Noti_r.transform.localScale;
    }


    /// <summary>
    /// Called when Slot has been selected in native UI
    /// </summary>
    /// <param name="_status">Status.</param>
    /// <param name="_game">Game.</param>
    public void SavedGameSelected(GooglePlayGames.BasicApi.SavedGame.SelectUIStatus _status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata _game)
    {
        // Second step of both cloud flows. Any status other than SavedGameSelected, such as the
        // player closing the picker, ends the flow here with no popup spawned and nothing opened.
        GPGSTest_Text.text = string.Format("bbb" + Application.persistentDataPath);
        if (_status == GooglePlayGames.BasicApi.SavedGame.SelectUIStatus.SavedGameSelected)
        {
            // handle selected game save
            string filename = _game.Filename;

            // On save, a slot picked through the create option can arrive with an empty file name.
            // One is built from the current time's binary form, so saves made at different moments
            // get different names. A load keeps the slot's own name.
            if (isSaving)
            {
                if (string.IsNullOrEmpty(filename))
                {
                    // DateTime.ToBinary returns a long, and string concatenation turns it into its
                    // decimal text after the "save" prefix.
                    filename = "save" + System.DateTime.Now.ToBinary();
                }
            }

            GPGSTest_Text.text = string.Format("ccc" + Application.persistentDataPath);

            // Code 30 (save) or 31 (load) spawns the progress popup that later callbacks fill.
            // This has to happen before SavedGameOpened reads Noti.
            if (isSaving)
            {
                notification_controll.notifi_N = 30;
                Notification();
            }

            if (!isSaving)
            {
                notification_controll.notifi_N = 31;
                Notification();
            }
            // The open reads the cached copy or the network. If device and server copies conflict,
            // the one with the longer played time is kept automatically, and the result is passed
            // to SavedGameOpened.
            GPGSTest_Text.text = string.Format("ddd" + Application.persistentDataPath);
            
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(filename,
                        GooglePlayGames.BasicApi.DataSource.ReadCacheOrNetwork,
                        GooglePlayGames.BasicApi.SavedGame.ConflictResolutionStrategy.UseLongestPlaytime,
                        SavedGameOpened);

        }
    }

    public void SavedGameOpened(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus _status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata _game)
    {
        // Third step. A failed open replaces the progress popup with notification 32, and neither
        // branch below runs.
        if (_status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
        {
            if (isSaving)
            {
                GPGSTest_Text.text = string.Format("eee" + Application.persistentDataPath);

                Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.1f;
                Noti.GetComponent<notification_controll>().LoadingText.text = "10%";
                
                // SaveFile runs before the local file is read, so whatever it writes is part of
                // the upload. The file read next is the one named by the filename field, not the
                // slot name chosen in the picker.
                _xmlcont.SaveFile();
                GPGSTest_Text.text = string.Format("fff" + Application.persistentDataPath);

                // The file is parsed and written back out through an XmlTextWriter into a string,
                // and that string's UTF-8 bytes form the payload. SavedGameLoaded reverses this
                // with UTF8.GetString and LoadXml.
                XmlDocument saveXml = new XmlDocument();
                saveXml.Load(Application.persistentDataPath + "/" + filename);
                StringWriter sw = new StringWriter();
                XmlTextWriter writer = new XmlTextWriter(sw);
                saveXml.WriteTo(writer);
                string xmlString = sw.ToString();

                byte[] xmlBytes = System.Text.Encoding.UTF8.GetBytes(xmlString);

                // Example: a slot at 2 h committed at Time.time 600 with PlayedSince 0 is stored
                // with 2 h 10 min. Resetting PlayedSince right after keeps the next save from
                // counting those 600 s again. This played total is the value the longest-playtime
                // conflict rule compares.
                SaveGame(_game, xmlBytes, _game.TotalTimePlayed + System.TimeSpan.FromSeconds(Time.time - PlayedSince));
                PlayedSince = Time.time;
                
                GPGSTest_Text.text = "암호화 전";
                // The bar is set to 90% right after the commit is requested, not when it finishes;
                // SavedGameWritten later removes the popup.
                Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.9f;
                Noti.GetComponent<notification_controll>().LoadingText.text = "90%";
                GPGSTest_Text.text = "암호화 후";

            }
            else
            {
                // Load branch: after the bar reaches 10%, the slot's bytes are requested, and the
                // flow continues in SavedGameLoaded.
                Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.1f;
                Noti.GetComponent<notification_controll>().LoadingText.text = "10%";
                ((GooglePlayGames.PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(_game, SavedGameLoaded);
            }
        }
        else
        {
            GPGSTest_Text.text = string.Format("Error opening game: " + _status + Application.persistentDataPath);
            Destroy(Noti);
            notification_controll.notifi_N = 32;
            Notification();
        }
    }

    /// <summary>
    /// Sends the bytes together with metadata that carries the new played time and a description
    /// stamped with the device's local clock; the outcome is reported to SavedGameWritten.
    /// </summary>
    private void SaveGame(GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata _game, byte[] _savedData, System.TimeSpan _playTime)
    {
        GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder builder = new GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate.Builder();
        builder = builder.WithUpdatedPlayedTime(_playTime).WithUpdatedDescription("Saved Game at " + System.DateTime.Now);
        GooglePlayGames.BasicApi.SavedGame.SavedGameMetadataUpdate _updatedMetadata = builder.Build();
        ((GooglePlayGames.PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(_game, _updatedMetadata, _savedData, SavedGameWritten);
        // The commit is asynchronous, so this marker appears when the request is sent, before the
        // write has finished.
        GPGSTest_Text.text = string.Format("iiiii" + Application.persistentDataPath);

    }


    public void SavedGameLoaded(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus _status, byte[] _data)
    {
        if (_status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
        {
            //data에 버퍼가 들어옴.
            GPGSTest_Text.text = string.Format("yyy" + Application.persistentDataPath);

            // Setting XmlResolver to null stops the parser from fetching external resources named
            // in the downloaded text. Malformed bytes make LoadXml throw before the local file is
            // touched.
            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(Encoding.UTF8.GetString(_data));
            // The downloaded document overwrites the local file named by the filename field before
            // any PlayerPrefs change, and PlayedSince is reset so that a later save counts play
            // from this moment.
            xmlDoc.Save(Application.persistentDataPath + "/" + filename);
            PlayedSince = Time.time;


            GPGSTest_Text.text = "FILE SAVED!";

            Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.2f;
            Noti.GetComponent<notification_controll>().LoadingText.text = "20%";

            // Continues synchronously into SetXmlGameData, which ends by reloading the scene.
            SetXmlGameData();
        }
        else
        {
            // A failed read logs a warning, removes the popup and shows code 32; the local file
            // and PlayerPrefs keep their previous contents.
            GPGSTest_Text.text = string.Format("zzzError reading game: " + _status + Application.persistentDataPath);
            Debug.LogWarning("Error reading game: " + _status);
            Destroy(Noti);
            notification_controll.notifi_N = 32;
            Notification();
        }
    }


    public void SetXmlGameData()
    {
        // Reads the current group index (0 if it was never set) into IdolGroup and writes it
        // straight back, so the key exists afterwards with that value.
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N", 0);// 
        PlayerPrefs.SetInt("NowGroup_N", IdolGroup.NowGroup_N);// 
        GPGSTest_Text.text = "가";

        // The four item tables are copied first; none of them reads counts from PlayerPrefs, so
        // their position among the steps does not matter.
        Save_Clo_Xml(); 
        GPGSTest_Text.text = "나";
        Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.3f;
        Noti.GetComponent<notification_controll>().LoadingText.text = "30%";

        Save_Hair_Xml(); 
        GPGSTest_Text.text = "라";
        // Save_GD_Xml must run before CreateAndSave_Change and Save_trainee_Xml. It writes
        // NumOfGroups, NumofIdols_, Idol_Member_Numbers_, NumofTrainees, NumofTrophy,
        // concept_count and the item counts, which those two read back from PlayerPrefs to know
        // which XML nodes to look for.
        Save_GD_Xml();
        GPGSTest_Text.text = "마";
        Save_SpClo_Xml();
        Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.4f;
        Noti.GetComponent<notification_controll>().LoadingText.text = "40%";
        GPGSTest_Text.text = "바";

        Save_SpHair_Xml(); 

        GPGSTest_Text.text = "사";


        // CreateAndSave_Change writes Trainee_Numbers_, which Save_trainee_Xml reads next to find
        // trainee records, so these two calls must stay in this order.
        CreateAndSave_Change(); 
        Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.6f;
        Noti.GetComponent<notification_controll>().LoadingText.text = "60%";
        GPGSTest_Text.text = "아";
        Save_trainee_Xml(); 
        

        GPGSTest_Text.text = "LOADED";
        Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.9f;
        Noti.GetComponent<notification_controll>().LoadingText.text = "90%";
        // After a load nothing is marked as producing: ProducingNow is zeroed, stored, read back,
        // and passed to the Main_panel's Main_controll through SetProducingNow so that its state
        // matches.
        Producing_controll.ProducingNow = 0;
        // The concert check counter is cleared together with the production state.
        concert_notifi.concert_chcek_int = 0;
        PlayerPrefs.SetInt("ProducingNow", Producing_controll.ProducingNow);
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");
        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetProducingNow();


        // Leftover album-sale and concert-sale popups are destroyed. GameObject.Find returns only
        // the first active match, so just one object of each name is removed per load.
        if (GameObject.Find("Album_sell(Clone)"))

        {

            Destroy(GameObject.Find("Album_sell(Clone)"));
        }
        if (GameObject.Find("Concert_sell(Clone)"))

        {

            Destroy(GameObject.Find("Concert_sell(Clone)"));
        }
        // Runs after every value has been written; the active scene is reloaded by build index.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }


    public void Save_Clo_Xml()
    {

        // Each gotcha_clo node gives an item number and four stat strings, which are copied
        // unparsed under Clo_N_<number>_<stat>. A node missing any of these children throws
        // NullReferenceException, and items absent from the XML keep their old values.
        XmlNodeList CloControll = xmlDoc.SelectNodes("dataroot/CloControll/gotcha_clo");
        XmlNodeList CloNodeList = xmlDoc.GetElementsByTagName("Cnumber");
        foreach (XmlNode node in CloControll)
        {
            string numbers = node.SelectSingleNode("Cnumber").InnerText;

            PlayerPrefs.SetString("Clo_N_" + numbers + "_cool", node.SelectSingleNode("cool").InnerText);
            PlayerPrefs.SetString("Clo_N_" + numbers + "_cute", node.SelectSingleNode("cute").InnerText);
            PlayerPrefs.SetString("Clo_N_" + numbers + "_pretty", node.SelectSingleNode("pretty").InnerText);
            PlayerPrefs.SetString("Clo_N_" + numbers + "_sexy", node.SelectSingleNode("sexy").InnerText);
        }
    }

    public void Save_Hair_Xml()
    {

        // Same copy for gotcha_hair nodes: Hnumber picks the Hair_N_ key, and the four stats are
        // stored as text.
        XmlNodeList HairControll = xmlDoc.SelectNodes("dataroot/HairControll/gotcha_hair");
        XmlNodeList HairNodeList = xmlDoc.GetElementsByTagName("Hnumber");
        foreach (XmlNode node in HairControll)
        {
            string numbers = node.SelectSingleNode("Hnumber").InnerText;
            PlayerPrefs.SetString("Hair_N_" + numbers + "_cool", node.SelectSingleNode("cool").InnerText);
            PlayerPrefs.SetString("Hair_N_" + numbers + "_cute", node.SelectSingleNode("cute").InnerText);
            PlayerPrefs.SetString("Hair_N_" + numbers + "_pretty", node.SelectSingleNode("pretty").InnerText);
            PlayerPrefs.SetString("Hair_N_" + numbers + "_sexy", node.SelectSingleNode("sexy").InnerText);
        }
    }
    public void Save_SpHair_Xml()
    {

        // Same copy for SpecialHair nodes under the SHair_N_ prefix, keyed by Shnumber.
        XmlNodeList SpHairControll = xmlDoc.SelectNodes("dataroot/SpHairControll/SpecialHair");
        XmlNodeList SpHairNodeList = xmlDoc.GetElementsByTagName("Shnumber");
        foreach (XmlNode node in SpHairControll)
        {
            string numbers = node.SelectSingleNode("Shnumber").InnerText;
            PlayerPrefs.SetString("SHair_N_" + numbers + "_cool", node.SelectSingleNode("cool").InnerText);
            PlayerPrefs.SetString("SHair_N_" + numbers + "_cute", node.SelectSingleNode("cute").InnerText);
            PlayerPrefs.SetString("SHair_N_" + numbers + "_pretty", node.SelectSingleNode("pretty").InnerText);
            PlayerPrefs.SetString("SHair_N_" + numbers + "_sexy", node.SelectSingleNode("sexy").InnerText);
        }
    }

    public void Save_SpClo_Xml()
    {

        // Same copy for SpecialClo nodes under the SClo_N_ prefix, keyed by Scnumber.
        XmlNodeList SpCloControll = xmlDoc.SelectNodes("dataroot/SpCloControll/SpecialClo");
        XmlNodeList SpCloNodeList = xmlDoc.GetElementsByTagName("Scnumber");
        foreach (XmlNode node in SpCloControll)
        {
            string numbers = node.SelectSingleNode("Scnumber").InnerText;
            PlayerPrefs.SetString("SClo_N_" + numbers + "_cool", node.SelectSingleNode("cool").InnerText);
            PlayerPrefs.SetString("SClo_N_" + numbers + "_cute", node.SelectSingleNode("cute").InnerText);
            PlayerPrefs.SetString("SClo_N_" + numbers + "_pretty", node.SelectSingleNode("pretty").InnerText);
            PlayerPrefs.SetString("SClo_N_" + numbers + "_sexy", node.SelectSingleNode("sexy").InnerText);
        }
    }

    public void Save_trainee_Xml()
    {
        // Copies character records, first for current group members and then for trainees. For
        // each member number taken from PlayerPrefs, every trainee node is scanned, and a node
        // whose Number text equals it exactly is copied. The cost grows with members times nodes,
        // and a number with no node leaves its keys untouched.
        XmlNodeList CharacterInfo = xmlDoc.SelectNodes("dataroot/CharacterInfo/trainee");
        XmlNodeList arrayOfNameNodeList = xmlDoc.GetElementsByTagName("name");
        // The group count and member lists come from PlayerPrefs as Save_GD_Xml has just written
        // them, not from this document.
        int NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
        for (int i = 0; i < NumOfGroups; i++)
        {
            int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + i);
            for (int j = 0; j < NumofIdols; j++)
            {
                numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j);
                foreach (XmlNode item in CharacterInfo)
                {
                    string idol_numbers = item.SelectSingleNode("Number").InnerText;
                    if (idol_numbers == numbers)
                    {
                        // Age is parsed to int and HP, HPmax and Passion to float, while the skill
                        // and style values stay strings. NewHair and NewClo are each written under
                        // two keys, the Idol* key and the New* key.
                        PlayerPrefs.SetInt("Me_Idol_age_" + idol_numbers, int.Parse(item.SelectSingleNode("age").InnerText));
                        PlayerPrefs.SetString("Me_Idol_stagename" + idol_numbers, item.SelectSingleNode("SV_stagename").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_sing", item.SelectSingleNode("SV_sing").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_dance", item.SelectSingleNode("SV_dance").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_variety", item.SelectSingleNode("SV_variety").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_act", item.SelectSingleNode("SV_act").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_write", item.SelectSingleNode("SV_write").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_comp", item.SelectSingleNode("SV_comp").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_cool", item.SelectSingleNode("SV_cool").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_cute", item.SelectSingleNode("SV_cute").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_pretty", item.SelectSingleNode("SV_pretty").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_sexy", item.SelectSingleNode("SV_sexy").InnerText);
                        PlayerPrefs.SetString("Char_N_" + idol_numbers + "_fan", item.SelectSingleNode("SV_fan").InnerText);
                        PlayerPrefs.SetFloat("Me_Idol_HP_" + idol_numbers, float.Parse(item.SelectSingleNode("HP").InnerText));
                        PlayerPrefs.SetFloat("Me_Idol_HPmax_" + idol_numbers, float.Parse(item.SelectSingleNode("HPmax").InnerText));
                        PlayerPrefs.SetFloat("Me_Idol_Passion_" + idol_numbers, float.Parse(item.SelectSingleNode("Passion").InnerText));
                        PlayerPrefs.SetString("IdolHair" + idol_numbers, item.SelectSingleNode("NewHair").InnerText);
                        PlayerPrefs.SetString("IdolClo" + idol_numbers, item.SelectSingleNode("NewClo").InnerText);
                        PlayerPrefs.SetString("NewHair" + idol_numbers, item.SelectSingleNode("NewHair").InnerText);
                        PlayerPrefs.SetString("NewClo" + idol_numbers, item.SelectSingleNode("NewClo").InnerText);
                        PlayerPrefs.SetString("IdolSpHair" + idol_numbers, item.SelectSingleNode("NewSpHair").InnerText);
                        PlayerPrefs.SetString("IdolSpClo" + idol_numbers, item.SelectSingleNode("NewSpClo").InnerText);
                        //저장 끝
                    }

                }
            }
        }



        // Trainees get the same set of fields. Their numbers come from Trainee_Numbers_, written
        // moments earlier by CreateAndSave_Change.
        int NumofTrainees = PlayerPrefs.GetInt("NumofTrainees");

        for (int i = 0; i < NumofTrainees; i++)
        {
            string trainee_numbers = PlayerPrefs.GetString("Trainee_Numbers_" + i);
            foreach (XmlNode item in CharacterInfo)
            {
                string tr_numbers = item.SelectSingleNode("Number").InnerText;
                // A number that is both a group member and a trainee is simply written twice with
                // the same values.
                if (tr_numbers == trainee_numbers)
                {
                    PlayerPrefs.SetInt("Me_Idol_age_" + tr_numbers, int.Parse(item.SelectSingleNode("age").InnerText));
                    PlayerPrefs.SetString("Me_Idol_stagename" + tr_numbers, item.SelectSingleNode("SV_stagename").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_sing", item.SelectSingleNode("SV_sing").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_dance", item.SelectSingleNode("SV_dance").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_variety", item.SelectSingleNode("SV_variety").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_act", item.SelectSingleNode("SV_act").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_write", item.SelectSingleNode("SV_write").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_comp", item.SelectSingleNode("SV_comp").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_cool", item.SelectSingleNode("SV_cool").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_cute", item.SelectSingleNode("SV_cute").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_pretty", item.SelectSingleNode("SV_pretty").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_sexy", item.SelectSingleNode("SV_sexy").InnerText);
                    PlayerPrefs.SetString("Char_N_" + tr_numbers + "_fan", item.SelectSingleNode("SV_fan").InnerText);
                    PlayerPrefs.SetFloat("Me_Idol_HP_" + tr_numbers, float.Parse(item.SelectSingleNode("HP").InnerText));
                    PlayerPrefs.SetFloat("Me_Idol_HPmax_" + tr_numbers, float.Parse(item.SelectSingleNode("HPmax").InnerText));
                    PlayerPrefs.SetFloat("Me_Idol_Passion_" + tr_numbers, float.Parse(item.SelectSingleNode("Passion").InnerText));
                    PlayerPrefs.SetString("IdolHair" + tr_numbers, item.SelectSingleNode("NewHair").InnerText);
                    PlayerPrefs.SetString("IdolClo" + tr_numbers, item.SelectSingleNode("NewClo").InnerText);
                    PlayerPrefs.SetString("NewHair" + tr_numbers, item.SelectSingleNode("NewHair").InnerText);
                    PlayerPrefs.SetString("NewClo" + tr_numbers, item.SelectSingleNode("NewClo").InnerText);
                    PlayerPrefs.SetString("IdolSpHair" + tr_numbers, item.SelectSingleNode("NewSpHair").InnerText);
                    PlayerPrefs.SetString("IdolSpClo" + tr_numbers, item.SelectSingleNode("NewSpClo").InnerText);
                    //저장 끝
                }
            }
        }
    }

    public void Save_GD_Xml()
    {
        // Copies the GameData record's settings into PlayerPrefs. Required children are read
        // through SelectSingleNode(...).InnerText, so a missing child throws
        // NullReferenceException and a non-numeric one throws FormatException. Either way the keys
        // written before it stay overwritten. With several GameData nodes, the last one's values
        // win.
        GPGSTest_Text.text = "라-1";
        XmlNodeList GameData = xmlDoc.SelectNodes("dataroot/GameDataControll/GameData");
        foreach (XmlNode item in GameData)
        {

            GPGSTest_Text.text = "라-2";
            // Mail_0 to Mail_10 are always expected; Mail_11 to Mail_30 are read further down,
            // only when Mail_11 exists.
            for (int i = 0; i < 11; i++)
            {
                PlayerPrefs.SetInt("Mail_" + i, int.Parse(item.SelectSingleNode("Mail_" + i).InnerText));
            }
            PlayerPrefs.SetInt("cat_love", int.Parse(item.SelectSingleNode("cat_love").InnerText));
            PlayerPrefs.SetInt("Tutorial_N", int.Parse(item.SelectSingleNode("Tutorial_N").InnerText));
            PlayerPrefs.SetString("living_text", item.SelectSingleNode("living").InnerText);
            PlayerPrefs.SetInt("alone", int.Parse(item.SelectSingleNode("alone").InnerText));
            PlayerPrefs.SetInt("idol", int.Parse(item.SelectSingleNode("idol").InnerText));
            // Children that a save may lack are checked for null and given defaults instead of
            // throwing: all_sell_check 0, CompanyTotalRS "0", DontEncry 1, PlusTimes 0 and
            // TraineeMaxint 30.
            if (item.SelectSingleNode("all_sell_check") == null)
            {
                PlayerPrefs.SetInt("all_sell_check", 0);
            }
            else
                PlayerPrefs.SetInt("all_sell_check", int.Parse(item.SelectSingleNode("all_sell_check").InnerText));
            if (item.SelectSingleNode("CompanyTotalRS") == null)
            {
                PlayerPrefs.SetString("CompanyTotalRS", "0");
            }
            else
                PlayerPrefs.SetString("CompanyTotalRS", item.SelectSingleNode("CompanyTotalRS").InnerText);

            // DontEncrypt 점검
            if (item.SelectSingleNode("DontEncry") == null)
            {
                PlayerPrefs.SetInt("DontEncry", 1);
            }
            else
                PlayerPrefs.SetInt("DontEncry", int.Parse(item.SelectSingleNode("DontEncry").InnerText));


            if (item.SelectSingleNode("PlusTimes") == null)
            {
                PlayerPrefs.SetInt("PlusTimes", 0);
            }
            else
                PlayerPrefs.SetInt("PlusTimes", int.Parse(item.SelectSingleNode("PlusTimes").InnerText));
            if (item.SelectSingleNode("TraineeMaxint") == null)
            {
                PlayerPrefs.SetInt("TraineeMaxint", 30);
            }
            else
                PlayerPrefs.SetInt("TraineeMaxint", int.Parse(item.SelectSingleNode("TraineeMaxint").InnerText));
            // Three platform-named strings are copied exactly as they are, with no parsing.
            PlayerPrefs.SetString("Goolgle_SecuritySystem.01.2018", item.SelectSingleNode("google_security").InnerText);
            PlayerPrefs.SetString("IOS_SecuritySystem.06.2018", item.SelectSingleNode("ios_security").InnerText);
            PlayerPrefs.SetString("WINDOW_SecuritySystem.01.0.2015", item.SelectSingleNode("window_security").InnerText);
            PlayerPrefs.SetInt("notice_int_8", int.Parse(item.SelectSingleNode("notice_int").InnerText));
            PlayerPrefs.SetInt("Operate_year", int.Parse(item.SelectSingleNode("Operate_year").InnerText));  //운영년
            PlayerPrefs.SetInt("Operate_month", int.Parse(item.SelectSingleNode("Operate_month").InnerText)); //운영달
            // NumOfGroups and NumofTrainees written here are the counts that CreateAndSave_Change
            // and Save_trainee_Xml later loop over.
            PlayerPrefs.SetInt("NumOfGroups", int.Parse(item.SelectSingleNode("NumOfGroups").InnerText));     //그룹숫자
            PlayerPrefs.SetInt("MadeFirstGroup", int.Parse(item.SelectSingleNode("MadeFirstGroup").InnerText));    //첫번째그룹
            PlayerPrefs.SetInt("NumofTrainees", int.Parse(item.SelectSingleNode("NumofTrainees").InnerText));    //연습생 숫자

            PlayerPrefs.SetString("CompanyName", item.SelectSingleNode("CompanyName").InnerText);    //회사 이름
           

            // Company experience is stored as a float and the company level as an int.
            PlayerPrefs.SetFloat("Company_Exp", float.Parse(item.SelectSingleNode("Company_Exp").InnerText));    //회사 경험치
            PlayerPrefs.SetInt("Company_Lv", int.Parse(item.SelectSingleNode("Company_Lv").InnerText));     //회사레벨
            // Group names, fan club names and genders are read for indices 0 to 2 whether or not
            // those groups exist, so each of these nodes must be present.
            PlayerPrefs.SetString("GroupName_0", item.SelectSingleNode("GroupName0").InnerText);//그룹이름
            PlayerPrefs.SetString("GroupName_1", item.SelectSingleNode("GroupName1").InnerText);//그룹이름
            PlayerPrefs.SetString("GroupName_2", item.SelectSingleNode("GroupName2").InnerText);//그룹이름

            PlayerPrefs.SetString("FanClubName_0", item.SelectSingleNode("FanClubName0").InnerText);//팬덤이름
            PlayerPrefs.SetString("FanClubName_1", item.SelectSingleNode("FanClubName1").InnerText);//팬덤이름
            PlayerPrefs.SetString("FanClubName_2", item.SelectSingleNode("FanClubName2").InnerText);//팬덤이름
                                                                                                      //그룹 성별
            PlayerPrefs.SetString("Group_Gender_0", item.SelectSingleNode("Group_Gender_0").InnerText);//그룹성별
            PlayerPrefs.SetString("Group_Gender_1", item.SelectSingleNode("Group_Gender_1").InnerText);//그룹성별
            PlayerPrefs.SetString("Group_Gender_2", item.SelectSingleNode("Group_Gender_2").InnerText);//그룹성별
                                                                                                       //회사역사
            PlayerPrefs.SetString("CompanyHistory_st", item.SelectSingleNode("CompanyHistory_st").InnerText);   //앞에 넘버

            GPGSTest_Text.text = "라-3";
            // Nine ints that the trailing comments label as training-room levels; each one is
            // required.
            PlayerPrefs.SetInt("Office_N", int.Parse(item.SelectSingleNode("Office_N").InnerText));  //수련실레벨
            PlayerPrefs.SetInt("Off_N", int.Parse(item.SelectSingleNode("Off_N").InnerText));        //수련실레벨
            PlayerPrefs.SetInt("Reco_N", int.Parse(item.SelectSingleNode("Reco_N").InnerText));      //수련실레벨
            PlayerPrefs.SetInt("Prac_N", int.Parse(item.SelectSingleNode("Prac_N").InnerText));      //수련실레벨
            PlayerPrefs.SetInt("Vera_N", int.Parse(item.SelectSingleNode("Vera_N").InnerText));      //수련실레벨
            PlayerPrefs.SetInt("Act_N", int.Parse(item.SelectSingleNode("Act_N").InnerText));        //수련실레벨
            PlayerPrefs.SetInt("Write_N", int.Parse(item.SelectSingleNode("Write_N").InnerText));    //수련실레벨
            PlayerPrefs.SetInt("Comp_N", int.Parse(item.SelectSingleNode("Comp_N").InnerText));      //수련실레벨
            PlayerPrefs.SetInt("Ven_N", int.Parse(item.SelectSingleNode("Ven_N").InnerText));        //수련실레벨

            // Per-group values are read for all three slots, 0 to 2, whatever NumOfGroups holds,
            // so the XML must carry every per-group node for each index.
            for (int i = 0; i < 3; i++)           //0~2
            {
                GPGSTest_Text.text = "라-4";
                //아이돌 저장
                PlayerPrefs.SetInt("NumofIdols_" + i, int.Parse(item.SelectSingleNode("NumofIdols_" + i).InnerText));
                // The member count is written and then read back to bound the inner loop. Members
                // 0 to n-1 copy MemberN_i_j into Idol_Member_Numbers_i_j, which later keys the
                // per-member data.
                int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + i);

                for (int j = 0; j < NumofIdols; j++)
                {
                    PlayerPrefs.SetString("Idol_Member_Numbers_" + i + "_" + j, item.SelectSingleNode("MemberN_" + i + "_" + j).InnerText);    //멤버순서
                }
                //아이돌 저장 끝
                PlayerPrefs.SetInt("Memeber_N_limit_" + i, int.Parse(item.SelectSingleNode("Memeber_N_limit_" + i).InnerText)); //그룹별멤버 
                PlayerPrefs.SetString("GroupTitleNumber" + i, item.SelectSingleNode("GroupTitleNumber" + i).InnerText);    //그룹별타이틀배우기
                PlayerPrefs.SetInt("NumofTitle" + i, int.Parse(item.SelectSingleNode("NumofTitle" + i).InnerText));//그룹별컨셉숫자
                PlayerPrefs.SetString("ResultStick_ID_" + i, item.SelectSingleNode("ResultStick_ID_" + i).InnerText);       //그룹별선배들 저장
                PlayerPrefs.SetInt("year_" + i, int.Parse(item.SelectSingleNode("year_" + i).InnerText));
                PlayerPrefs.SetInt("month_" + i, int.Parse(item.SelectSingleNode("month_" + i).InnerText));
                PlayerPrefs.SetInt("ContractYear" + i, int.Parse(item.SelectSingleNode("ContractYear" + i).InnerText));//그룹계약날짜
                PlayerPrefs.SetInt("ContractCheck" + i, int.Parse(item.SelectSingleNode("ContractCheck" + i).InnerText));//그룹계약날짜
                PlayerPrefs.SetInt("Eventfestival" + i, int.Parse(item.SelectSingleNode("Eventfestival" + i).InnerText));//페스티벌
                PlayerPrefs.SetInt("Eventfestival_b" + i, int.Parse(item.SelectSingleNode("Eventfestival_b" + i).InnerText));//페스티벌
                PlayerPrefs.SetInt("EventVera" + i, int.Parse(item.SelectSingleNode("EventVera" + i).InnerText));//베라이어티
                PlayerPrefs.SetInt("EventVera_b" + i, int.Parse(item.SelectSingleNode("EventVera_b" + i).InnerText));
                PlayerPrefs.SetInt("EventHomeMaster" + i, int.Parse(item.SelectSingleNode("EventHomeMaster" + i).InnerText));//식신
                PlayerPrefs.SetInt("EventHomMaster_b" + i, int.Parse(item.SelectSingleNode("EventHomMaster_b" + i).InnerText));
                PlayerPrefs.SetInt("FirstRank1" + i, int.Parse(item.SelectSingleNode("FirstRank1" + i).InnerText));
                //판매
                GPGSTest_Text.text = "라-5";
                // all_RS_ is kept as a string (Btn_Leaderboard later long-parses it), while the
                // new_all_ values are parsed to float.
                PlayerPrefs.SetString("all_RS_" + i, item.SelectSingleNode("all_RS_" + i).InnerText);   // 총 앨범
                PlayerPrefs.SetFloat("new_all_RS_" + i, float.Parse(item.SelectSingleNode("new_all_RS_" + i).InnerText));   // 총 앨범
                PlayerPrefs.SetFloat("new_all_MS_" + i, float.Parse(item.SelectSingleNode("new_all_MS_" + i).InnerText));   // 총 굿즈
                PlayerPrefs.SetFloat("new_all_YV_" + i, float.Parse(item.SelectSingleNode("new_all_YV_" + i).InnerText));   // 총 유튜브조회수
                PlayerPrefs.SetString("Group_TotalProfit_" + i, item.SelectSingleNode("Group_TotalProfit_" + i).InnerText);
                // ConcertTimes_ is optional; when it is absent, the existing key keeps its old
                // value rather than being reset.
                if (item.SelectSingleNode("ConcertTimes_" + i) != null)
                {
                    PlayerPrefs.SetInt("ConcertTimes_" + i, int.Parse(item.SelectSingleNode("ConcertTimes_" + i).InnerText));
                }
            }
            GPGSTest_Text.text = "라-6";
            // TotalProfit is kept as text, and Btn_Leaderboard long-parses it later.
            PlayerPrefs.SetString("TotalProfit", item.SelectSingleNode("TotalProfit").InnerText);   // 총 수익
            PlayerPrefs.SetInt("Group_N_limit", int.Parse(item.SelectSingleNode("Group_N_limit").InnerText));   // 그룹제한
            PlayerPrefs.SetInt("SecondGroup", int.Parse(item.SelectSingleNode("SecondGroup").InnerText));   // 2그룹있는지 없는지
            PlayerPrefs.SetString("SpecialIdol_Numbers", item.SelectSingleNode("SpecialIdol_Numbers").InnerText);   // 스페셜아이돌 몇번 가지고 있는지
            PlayerPrefs.SetInt("SpecialIdol_Int", int.Parse(item.SelectSingleNode("SpecialIdol_Int").InnerText));   // 스페셜아이돌정수
            PlayerPrefs.SetInt("HowManyTimesSpIdol", int.Parse(item.SelectSingleNode("HowManyTimesSpIdol").InnerText));   //스페셜아이돌 몇 번 선발했는지
            PlayerPrefs.SetInt("PlusAbility_i", int.Parse(item.SelectSingleNode("PlusAbility_i").InnerText));   //특훈이자같은거  
            PlayerPrefs.SetInt("HowManyGold", int.Parse(item.SelectSingleNode("HowManyGold").InnerText));   //겜블 프라이스트 몇 번 

            PlayerPrefs.SetInt("AkYukDaeApear_0", int.Parse(item.SelectSingleNode("AkYukDaeApear_0").InnerText));   //악생성
            PlayerPrefs.SetInt("AkYukDaeApear_1", int.Parse(item.SelectSingleNode("AkYukDaeApear_1").InnerText));   //악생성
            PlayerPrefs.SetInt("AkYukDaeApear_2", int.Parse(item.SelectSingleNode("AkYukDaeApear_2").InnerText));   //악생성

            // NumofTrophy and concept_count written here set how many TrophyInfo and TopicList
            // entries CreateAndSave_Change reads.
            PlayerPrefs.SetInt("NumofTrophy", int.Parse(item.SelectSingleNode("NumofTrophy").InnerText));   //트로피갯수
            GPGSTest_Text.text = "라-7";
            PlayerPrefs.SetInt("concept_count", int.Parse(item.SelectSingleNode("concept_count").InnerText));   //컨셉숫자


            // Topic_0 to Topic_39: all forty nodes must be present.
            for (int e = 0; e < 40; e++)
            {
                PlayerPrefs.SetInt("Topic_" + e, int.Parse(item.SelectSingleNode("Topic_" + e).InnerText));   // 앨범개수
                GPGSTest_Text.text = "라-8";
            }
            PlayerPrefs.SetInt("NumofProduce", int.Parse(item.SelectSingleNode("NumofProduce").InnerText));   //프로듀싱
            PlayerPrefs.SetInt("topic_select_N", int.Parse(item.SelectSingleNode("topic_select_N").InnerText));   //지금 맞는 컨셉에 맞는 아이디

            PlayerPrefs.SetInt("album_N0", int.Parse(item.SelectSingleNode("album_N0").InnerText));
            PlayerPrefs.SetInt("album_N1", int.Parse(item.SelectSingleNode("album_N1").InnerText));
            PlayerPrefs.SetInt("album_N2", int.Parse(item.SelectSingleNode("album_N2").InnerText));
            PlayerPrefs.SetInt("AttendanceCheck_N", int.Parse(item.SelectSingleNode("AttendanceCheck_N").InnerText));   //출석횟수
            PlayerPrefs.SetFloat("effectPosicionX", float.Parse(item.SelectSingleNode("effectPosicionX").InnerText));
            PlayerPrefs.SetInt("AloneLv", int.Parse(item.SelectSingleNode("AloneLv").InnerText));
            GPGSTest_Text.text = "라-9";
            // SavedTime is copied as text with no parsing.
            PlayerPrefs.SetString("SavedTime", item.SelectSingleNode("SavedTime").InnerText);   //방치시간
            PlayerPrefs.SetInt("Quest_Tq", int.Parse(item.SelectSingleNode("Quest_Tq").InnerText));   //퀘스트 테마갯수
            PlayerPrefs.SetInt("Quest_Rq", int.Parse(item.SelectSingleNode("Quest_Rq").InnerText));   //퀘스트 몇번했는지
            PlayerPrefs.SetInt("Tq_main_reward_Times", int.Parse(item.SelectSingleNode("Tq_main_reward_Times").InnerText));   //몇 테마까지 했는지
            // Quest points and maxima are floats; each TQ_ key stem has a _pt value and a _max
            // value, and all of them are required.
            PlayerPrefs.SetFloat("TQ_0_main_pt", float.Parse(item.SelectSingleNode("TQ_0_main_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_0_main_max", float.Parse(item.SelectSingleNode("TQ_0_main_max").InnerText));
            GPGSTest_Text.text = "라-10";
            PlayerPrefs.SetFloat("TQ_0_traineePick_pt", float.Parse(item.SelectSingleNode("TQ_0_traineePick_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_1_schedule_pt", float.Parse(item.SelectSingleNode("TQ_1_schedule_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_2_concert_pt", float.Parse(item.SelectSingleNode("TQ_2_concert_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_3_Album_pt", float.Parse(item.SelectSingleNode("TQ_3_Album_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_4_Training_pt", float.Parse(item.SelectSingleNode("TQ_4_Training_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_5_Fancy_pt", float.Parse(item.SelectSingleNode("TQ_5_Fancy_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_6_companyLv_pt", float.Parse(item.SelectSingleNode("TQ_6_companyLv_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_7_companyIncome_pt", float.Parse(item.SelectSingleNode("TQ_7_companyIncome_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_8_GameAcess_pt", float.Parse(item.SelectSingleNode("TQ_8_GameAcess_pt").InnerText));
            PlayerPrefs.SetFloat("TQ_9_adWatch_pt", float.Parse(item.SelectSingleNode("TQ_9_adWatch_pt").InnerText));

            PlayerPrefs.SetFloat("TQ_0_traineePick_max", float.Parse(item.SelectSingleNode("TQ_0_traineePick_max").InnerText));
            PlayerPrefs.SetFloat("TQ_1_schedule_max", float.Parse(item.SelectSingleNode("TQ_1_schedule_max").InnerText));
            PlayerPrefs.SetFloat("TQ_2_concert_max", float.Parse(item.SelectSingleNode("TQ_2_concert_max").InnerText));
            PlayerPrefs.SetFloat("TQ_3_Album_max", float.Parse(item.SelectSingleNode("TQ_3_Album_max").InnerText));
            PlayerPrefs.SetFloat("TQ_4_Training_max", float.Parse(item.SelectSingleNode("TQ_4_Training_max").InnerText));
            PlayerPrefs.SetFloat("TQ_5_Fancy_max", float.Parse(item.SelectSingleNode("TQ_5_Fancy_max").InnerText));
            PlayerPrefs.SetFloat("TQ_6_companyLv_max", float.Parse(item.SelectSingleNode("TQ_6_companyLv_max").InnerText));
            PlayerPrefs.SetFloat("TQ_7_companyIncome_max", float.Parse(item.SelectSingleNode("TQ_7_companyIncome_max").InnerText));
            PlayerPrefs.SetFloat("TQ_8_GameAcess_max", float.Parse(item.SelectSingleNode("TQ_8_GameAcess_max").InnerText));
            PlayerPrefs.SetFloat("TQ_9_adWatch_max", float.Parse(item.SelectSingleNode("TQ_9_adWatch_max").InnerText));

            //퀘스트 선택 안한 
            PlayerPrefs.SetInt("Complete_0_i", int.Parse(item.SelectSingleNode("Complete_0_i").InnerText));   //절대무속성
            // The quest blocks follow a pattern: each Complete_n_i value (n from 0 to 15) is
            // followed by the Quest_Idol_N_ keys listed with it, all parsed as ints and all
            // required.
            PlayerPrefs.SetInt("Quest_Idol_N_6", int.Parse(item.SelectSingleNode("Quest_Idol_N_6").InnerText));   //절대무속성
            PlayerPrefs.SetInt("Quest_Idol_N_9", int.Parse(item.SelectSingleNode("Quest_Idol_N_9").InnerText));   //절대무속성
            PlayerPrefs.SetInt("Quest_Idol_N_11", int.Parse(item.SelectSingleNode("Quest_Idol_N_11").InnerText));

            PlayerPrefs.SetInt("Complete_1_i", int.Parse(item.SelectSingleNode("Complete_1_i").InnerText));   //수영장속성
            PlayerPrefs.SetInt("Quest_Idol_N_5", int.Parse(item.SelectSingleNode("Quest_Idol_N_5").InnerText));   //수영장속성
            PlayerPrefs.SetInt("Quest_Idol_N_15", int.Parse(item.SelectSingleNode("Quest_Idol_N_15").InnerText));   //수영장속성
            PlayerPrefs.SetInt("Quest_Idol_N_16", int.Parse(item.SelectSingleNode("Quest_Idol_N_16").InnerText));   //수영장속성
            PlayerPrefs.SetInt("Quest_Idol_N_17", int.Parse(item.SelectSingleNode("Quest_Idol_N_17").InnerText));

            PlayerPrefs.SetInt("Complete_2_i", int.Parse(item.SelectSingleNode("Complete_2_i").InnerText));   //눈사람 속성
            PlayerPrefs.SetInt("Quest_Idol_N_7", int.Parse(item.SelectSingleNode("Quest_Idol_N_7").InnerText));   //눈사람속성
            PlayerPrefs.SetInt("Quest_Idol_N_11", int.Parse(item.SelectSingleNode("Quest_Idol_N_11").InnerText));   //눈사람속성
            PlayerPrefs.SetInt("Quest_Idol_N_22", int.Parse(item.SelectSingleNode("Quest_Idol_N_22").InnerText));   //눈사람속성
            PlayerPrefs.SetInt("Quest_Idol_N_23", int.Parse(item.SelectSingleNode("Quest_Idol_N_23").InnerText));

            PlayerPrefs.SetInt("Complete_3_i", int.Parse(item.SelectSingleNode("Complete_3_i").InnerText));   //뱀파이어속성
            PlayerPrefs.SetInt("Quest_Idol_N_8", int.Parse(item.SelectSingleNode("Quest_Idol_N_8").InnerText));   //뱀파이어속성
            PlayerPrefs.SetInt("Quest_Idol_N_12", int.Parse(item.SelectSingleNode("Quest_Idol_N_12").InnerText));   //뱀파이어속성
            PlayerPrefs.SetInt("Quest_Idol_N_14", int.Parse(item.SelectSingleNode("Quest_Idol_N_14").InnerText));   //뱀파이어속성
            PlayerPrefs.SetInt("Quest_Idol_N_24", int.Parse(item.SelectSingleNode("Quest_Idol_N_24").InnerText));

            PlayerPrefs.SetInt("Complete_4_i", int.Parse(item.SelectSingleNode("Complete_4_i").InnerText));   //꽃속성
            PlayerPrefs.SetInt("Quest_Idol_N_3", int.Parse(item.SelectSingleNode("Quest_Idol_N_3").InnerText));   //꽃속성
            PlayerPrefs.SetInt("Quest_Idol_N_19", int.Parse(item.SelectSingleNode("Quest_Idol_N_19").InnerText));

            PlayerPrefs.SetInt("Complete_5_i", int.Parse(item.SelectSingleNode("Complete_5_i").InnerText));   //쿨링보양식속성
            PlayerPrefs.SetInt("Quest_Idol_N_10", int.Parse(item.SelectSingleNode("Quest_Idol_N_10").InnerText));   //목욕탕속성
            PlayerPrefs.SetInt("Quest_Idol_N_13", int.Parse(item.SelectSingleNode("Quest_Idol_N_13").InnerText));   //목욕탕속성
            PlayerPrefs.SetInt("Quest_Idol_N_20", int.Parse(item.SelectSingleNode("Quest_Idol_N_20").InnerText));   //목욕탕속성
            PlayerPrefs.SetInt("Quest_Idol_N_48", int.Parse(item.SelectSingleNode("Quest_Idol_N_48").InnerText));

            PlayerPrefs.SetInt("Complete_6_i", int.Parse(item.SelectSingleNode("Complete_6_i").InnerText));   //물속성
            PlayerPrefs.SetInt("Quest_Idol_N_28", int.Parse(item.SelectSingleNode("Quest_Idol_N_28").InnerText));  //물속성
            PlayerPrefs.SetInt("Quest_Idol_N_66", int.Parse(item.SelectSingleNode("Quest_Idol_N_66").InnerText));  //물속성
            PlayerPrefs.SetInt("Quest_Idol_N_81", int.Parse(item.SelectSingleNode("Quest_Idol_N_81").InnerText));

            PlayerPrefs.SetInt("Complete_7_i", int.Parse(item.SelectSingleNode("Complete_7_i").InnerText));   //찜질속성
            PlayerPrefs.SetInt("Quest_Idol_N_39", int.Parse(item.SelectSingleNode("Quest_Idol_N_39").InnerText));   //찜질속성
            PlayerPrefs.SetInt("Quest_Idol_N_40", int.Parse(item.SelectSingleNode("Quest_Idol_N_40").InnerText));   //찜질속성
            PlayerPrefs.SetInt("Quest_Idol_N_50", int.Parse(item.SelectSingleNode("Quest_Idol_N_50").InnerText));   //찜질속성
            PlayerPrefs.SetInt("Quest_Idol_N_51", int.Parse(item.SelectSingleNode("Quest_Idol_N_51").InnerText));

            PlayerPrefs.SetInt("Complete_8_i", int.Parse(item.SelectSingleNode("Complete_8_i").InnerText));   //미라속성
            PlayerPrefs.SetInt("Quest_Idol_N_32", int.Parse(item.SelectSingleNode("Quest_Idol_N_32").InnerText));  //미라속성
            PlayerPrefs.SetInt("Quest_Idol_N_33", int.Parse(item.SelectSingleNode("Quest_Idol_N_33").InnerText));  //미라속성
            PlayerPrefs.SetInt("Quest_Idol_N_34", int.Parse(item.SelectSingleNode("Quest_Idol_N_34").InnerText));  //미라속성
            PlayerPrefs.SetInt("Quest_Idol_N_64", int.Parse(item.SelectSingleNode("Quest_Idol_N_64").InnerText));

            PlayerPrefs.SetInt("Complete_9_i", int.Parse(item.SelectSingleNode("Complete_9_i").InnerText));   //유령속성
            PlayerPrefs.SetInt("Quest_Idol_N_30", int.Parse(item.SelectSingleNode("Quest_Idol_N_30").InnerText));   //유령속성
            PlayerPrefs.SetInt("Quest_Idol_N_31", int.Parse(item.SelectSingleNode("Quest_Idol_N_31").InnerText));   //유령속성
            PlayerPrefs.SetInt("Quest_Idol_N_60", int.Parse(item.SelectSingleNode("Quest_Idol_N_60").InnerText));   //유령속성
            PlayerPrefs.SetInt("Quest_Idol_N_90", int.Parse(item.SelectSingleNode("Quest_Idol_N_90").InnerText));

            PlayerPrefs.SetInt("Complete_10_i", int.Parse(item.SelectSingleNode("Complete_10_i").InnerText));   //구미호속성
            PlayerPrefs.SetInt("Quest_Idol_N_52", int.Parse(item.SelectSingleNode("Quest_Idol_N_52").InnerText));   //구미호속성
            PlayerPrefs.SetInt("Quest_Idol_N_53", int.Parse(item.SelectSingleNode("Quest_Idol_N_53").InnerText));   //구미호속성
            PlayerPrefs.SetInt("Quest_Idol_N_70", int.Parse(item.SelectSingleNode("Quest_Idol_N_70").InnerText));

            PlayerPrefs.SetInt("Complete_11_i", int.Parse(item.SelectSingleNode("Complete_11_i").InnerText));   //장미속성
            PlayerPrefs.SetInt("Quest_Idol_N_41", int.Parse(item.SelectSingleNode("Quest_Idol_N_41").InnerText));  //장미속성
            PlayerPrefs.SetInt("Quest_Idol_N_91", int.Parse(item.SelectSingleNode("Quest_Idol_N_91").InnerText));  //장미속성
            PlayerPrefs.SetInt("Quest_Idol_N_100", int.Parse(item.SelectSingleNode("Quest_Idol_N_100").InnerText));

            PlayerPrefs.SetInt("Complete_12_i", int.Parse(item.SelectSingleNode("Complete_12_i").InnerText));   //닌자속성
            PlayerPrefs.SetInt("Quest_Idol_N_76", int.Parse(item.SelectSingleNode("Quest_Idol_N_76").InnerText));   //닌자속성
            PlayerPrefs.SetInt("Quest_Idol_N_77", int.Parse(item.SelectSingleNode("Quest_Idol_N_77").InnerText));   //닌자속성
            PlayerPrefs.SetInt("Quest_Idol_N_95", int.Parse(item.SelectSingleNode("Quest_Idol_N_95").InnerText));   //닌자속성
            PlayerPrefs.SetInt("Quest_Idol_N_102", int.Parse(item.SelectSingleNode("Quest_Idol_N_102").InnerText));

            PlayerPrefs.SetInt("Complete_13_i", int.Parse(item.SelectSingleNode("Complete_13_i").InnerText));   //마녀속성
            PlayerPrefs.SetInt("Quest_Idol_N_62", int.Parse(item.SelectSingleNode("Quest_Idol_N_62").InnerText));  //마녀속성
            PlayerPrefs.SetInt("Quest_Idol_N_63", int.Parse(item.SelectSingleNode("Quest_Idol_N_63").InnerText));  //마녀속성
            PlayerPrefs.SetInt("Quest_Idol_N_92", int.Parse(item.SelectSingleNode("Quest_Idol_N_92").InnerText));  //마녀속성
            PlayerPrefs.SetInt("Quest_Idol_N_93", int.Parse(item.SelectSingleNode("Quest_Idol_N_93").InnerText));

            PlayerPrefs.SetInt("Complete_14_i", int.Parse(item.SelectSingleNode("Complete_14_i").InnerText));   //사신속성
            PlayerPrefs.SetInt("Quest_Idol_N_0", int.Parse(item.SelectSingleNode("Quest_Idol_N_0").InnerText));   //사신속성
            PlayerPrefs.SetInt("Quest_Idol_N_1", int.Parse(item.SelectSingleNode("Quest_Idol_N_1").InnerText));   //사신속성
            PlayerPrefs.SetInt("Quest_Idol_N_18", int.Parse(item.SelectSingleNode("Quest_Idol_N_18").InnerText));   //사신속성
            PlayerPrefs.SetInt("Quest_Idol_N_143", int.Parse(item.SelectSingleNode("Quest_Idol_N_143").InnerText));

            PlayerPrefs.SetInt("Complete_15_i", int.Parse(item.SelectSingleNode("Complete_15_i").InnerText));   //흡혈귀속성
            PlayerPrefs.SetInt("Quest_Idol_N_130", int.Parse(item.SelectSingleNode("Quest_Idol_N_130").InnerText));  //흡혈귀속성
            PlayerPrefs.SetInt("Quest_Idol_N_131", int.Parse(item.SelectSingleNode("Quest_Idol_N_131").InnerText));  //흡혈귀속성
            PlayerPrefs.SetInt("Quest_Idol_N_135", int.Parse(item.SelectSingleNode("Quest_Idol_N_135").InnerText));  //흡혈귀속성
            PlayerPrefs.SetInt("Quest_Idol_N_136", int.Parse(item.SelectSingleNode("Quest_Idol_N_136").InnerText));

            GPGSTest_Text.text = "라-11";
            // Buff, time and lock values are parsed as int or float per key as written, so a value
            // with a decimal point in an int key throws FormatException.
            PlayerPrefs.SetInt("emotion_int", int.Parse(item.SelectSingleNode("emotion_int").InnerText));
            PlayerPrefs.SetInt("BUFF_AD", int.Parse(item.SelectSingleNode("BUFF_AD").InnerText));    //광고 제거 여부
            PlayerPrefs.SetInt("BUFF_PROFIT", int.Parse(item.SelectSingleNode("BUFF_PROFIT").InnerText));    //혜택 소스 정산 버프 수치 이자같은거
            PlayerPrefs.SetInt("BUFF_SPEED", int.Parse(item.SelectSingleNode("BUFF_SPEED").InnerText));    //지금은 쓰이지 않음
            PlayerPrefs.SetInt("BUFF_AUTO", int.Parse(item.SelectSingleNode("BUFF_AUTO").InnerText));    //자동 진행으로 넘어가는 시간
            PlayerPrefs.SetInt("BUFF_EXP", int.Parse(item.SelectSingleNode("BUFF_EXP").InnerText));    // 경험치 얻는 버프
            PlayerPrefs.SetInt("BUFF_HP", int.Parse(item.SelectSingleNode("BUFF_HP").InnerText));    //지금은 쓰이지 않음
            PlayerPrefs.SetFloat("ven_speed", float.Parse(item.SelectSingleNode("ven_speed").InnerText));   //이벤트 진행 올려줌
            PlayerPrefs.SetFloat("PlusOfficeS_hp", float.Parse(item.SelectSingleNode("PlusOfficeS_hp").InnerText));   //휴식으로 얻는 체력 증가
            PlayerPrefs.SetFloat("PracTrain_time", float.Parse(item.SelectSingleNode("PracTrain_time").InnerText));   //실용댄스 방치시간 단축
            PlayerPrefs.SetFloat("RecoTrain_time", float.Parse(item.SelectSingleNode("RecoTrain_time").InnerText));   //노래 방치시간 단축
            PlayerPrefs.SetFloat("VeraTrain_time", float.Parse(item.SelectSingleNode("VeraTrain_time").InnerText));   //베라이어티 방치시간 단축
            PlayerPrefs.SetFloat("ActTrain_time", float.Parse(item.SelectSingleNode("ActTrain_time").InnerText));    //연기 방치시간 단축
            PlayerPrefs.SetFloat("WriteTrain_time", float.Parse(item.SelectSingleNode("WriteTrain_time").InnerText));   //작사 방치시간 단축
            PlayerPrefs.SetFloat("CompTrain_time", float.Parse(item.SelectSingleNode("CompTrain_time").InnerText));   //작곡 방치시간 단축
            //잠금 확인
            PlayerPrefs.SetInt("Lock_vera", int.Parse(item.SelectSingleNode("Lock_vera").InnerText));
            // The lock and building-level ints below are all required.
            PlayerPrefs.SetInt("Lock_act", int.Parse(item.SelectSingleNode("Lock_act").InnerText));
            PlayerPrefs.SetInt("Lock_write", int.Parse(item.SelectSingleNode("Lock_write").InnerText));
            PlayerPrefs.SetInt("Lock_comp", int.Parse(item.SelectSingleNode("Lock_comp").InnerText));
            //건물
            PlayerPrefs.SetInt("officeS_lv", int.Parse(item.SelectSingleNode("officeS_lv").InnerText));
            PlayerPrefs.SetInt("vocalS_lv", int.Parse(item.SelectSingleNode("vocalS_lv").InnerText));
            PlayerPrefs.SetInt("danceS_lv", int.Parse(item.SelectSingleNode("danceS_lv").InnerText));
            PlayerPrefs.SetInt("enterS_lv", int.Parse(item.SelectSingleNode("enterS_lv").InnerText));
            PlayerPrefs.SetInt("actingS_lv", int.Parse(item.SelectSingleNode("actingS_lv").InnerText));
            PlayerPrefs.SetInt("lyrS_lv", int.Parse(item.SelectSingleNode("lyrS_lv").InnerText));
            PlayerPrefs.SetInt("comS_lv", int.Parse(item.SelectSingleNode("comS_lv").InnerText));
            GPGSTest_Text.text = "라-12";
            // Two audition ints, then eight eventFromIdol_ keys (45 to 52), each required.
            PlayerPrefs.SetInt("audition_1", int.Parse(item.SelectSingleNode("audition_1").InnerText));
            PlayerPrefs.SetInt("audition_2", int.Parse(item.SelectSingleNode("audition_2").InnerText));
            GPGSTest_Text.text = "라-13";
            PlayerPrefs.SetInt("eventFromIdol_45", int.Parse(item.SelectSingleNode("eventFromIdol_45").InnerText));
            PlayerPrefs.SetInt("eventFromIdol_46", int.Parse(item.SelectSingleNode("eventFromIdol_46").InnerText));
            PlayerPrefs.SetInt("eventFromIdol_47", int.Parse(item.SelectSingleNode("eventFromIdol_47").InnerText));
            PlayerPrefs.SetInt("eventFromIdol_48", int.Parse(item.SelectSingleNode("eventFromIdol_48").InnerText));
            PlayerPrefs.SetInt("eventFromIdol_49", int.Parse(item.SelectSingleNode("eventFromIdol_49").InnerText));
            PlayerPrefs.SetInt("eventFromIdol_50", int.Parse(item.SelectSingleNode("eventFromIdol_50").InnerText));
            PlayerPrefs.SetInt("eventFromIdol_51", int.Parse(item.SelectSingleNode("eventFromIdol_51").InnerText));
            PlayerPrefs.SetInt("eventFromIdol_52", int.Parse(item.SelectSingleNode("eventFromIdol_52").InnerText));

            PlayerPrefs.SetInt("event_26", int.Parse(item.SelectSingleNode("event_26").InnerText));
            PlayerPrefs.SetInt("time_first_check", int.Parse(item.SelectSingleNode("time_first_check").InnerText));



            // Event and fill counters are plain required ints.
            PlayerPrefs.SetInt("event_time", int.Parse(item.SelectSingleNode("event_time").InnerText));
            PlayerPrefs.SetInt("fill_int", int.Parse(item.SelectSingleNode("fill_int").InnerText));
            GPGSTest_Text.text = "라-14";
            // The item counts written here (NumOfSHair, NumOfSClo, NumOfHair, NumOfClo) set the
            // sizes of the inventory loops in CreateAndSave_Change.
            PlayerPrefs.SetInt("NumOfSHair", int.Parse(item.SelectSingleNode("NumOfSHair").InnerText));    //머리 아이템 숫자
            PlayerPrefs.SetInt("NumOfSClo", int.Parse(item.SelectSingleNode("NumOfSClo").InnerText));    //옷 아이템 숫자
            PlayerPrefs.SetInt("NumOfHair", int.Parse(item.SelectSingleNode("NumOfHair").InnerText));    //머리 상점 숫자
            PlayerPrefs.SetInt("NumOfClo", int.Parse(item.SelectSingleNode("NumOfClo").InnerText));    //옷 상점 숫자
            PlayerPrefs.SetInt("SavedNumof_Hair", int.Parse(item.SelectSingleNode("SavedNumof_Hair").InnerText));    //헤어인벤
            PlayerPrefs.SetInt("SavedNumof_Clo", int.Parse(item.SelectSingleNode("SavedNumof_Clo").InnerText));    //클로인벤
            PlayerPrefs.SetInt("SavedNumof_SpHair", int.Parse(item.SelectSingleNode("SavedNumof_SpHair").InnerText));    //선물를 나타낸다고 합니다.
            PlayerPrefs.SetInt("SavedNumof_SpClo", int.Parse(item.SelectSingleNode("SavedNumof_SpClo").InnerText));    //의상
            PlayerPrefs.SetInt("NewClo_Cool_m", int.Parse(item.SelectSingleNode("NewClo_Cool_m").InnerText));    //남 신상
            PlayerPrefs.SetInt("NewClo_Cute_m", int.Parse(item.SelectSingleNode("NewClo_Cute_m").InnerText));    //남 신상
            PlayerPrefs.SetInt("NewClo_Pretty_m", int.Parse(item.SelectSingleNode("NewClo_Pretty_m").InnerText));    //남 신상
            PlayerPrefs.SetInt("NewClo_Sexy_m", int.Parse(item.SelectSingleNode("NewClo_Sexy_m").InnerText));    //남 신상
            PlayerPrefs.SetInt("NewHair_Cool_m", int.Parse(item.SelectSingleNode("NewHair_Cool_m").InnerText));    //남 신상
            PlayerPrefs.SetInt("NewHair_Cute_m", int.Parse(item.SelectSingleNode("NewHair_Cute_m").InnerText));    //남 신상
            PlayerPrefs.SetInt("NewHair_Pretty_m", int.Parse(item.SelectSingleNode("NewHair_Pretty_m").InnerText));    //남 신상
            PlayerPrefs.SetInt("NewHair_Sexy_m", int.Parse(item.SelectSingleNode("NewHair_Sexy_m").InnerText));    //남 신상

            PlayerPrefs.SetInt("NewClo_Cool_f", int.Parse(item.SelectSingleNode("NewClo_Cool_f").InnerText));    //여 신상
            PlayerPrefs.SetInt("NewClo_Cute_f", int.Parse(item.SelectSingleNode("NewClo_Cute_f").InnerText));    //여 신상
            PlayerPrefs.SetInt("NewClo_Pretty_f", int.Parse(item.SelectSingleNode("NewClo_Pretty_f").InnerText));    //여 신상
            PlayerPrefs.SetInt("NewClo_Sexy_f", int.Parse(item.SelectSingleNode("NewClo_Sexy_f").InnerText));    //여 신상
            PlayerPrefs.SetInt("NewHair_Cool_f", int.Parse(item.SelectSingleNode("NewHair_Cool_f").InnerText));    //여 신상
            PlayerPrefs.SetInt("NewHair_Cute_f", int.Parse(item.SelectSingleNode("NewHair_Cute_f").InnerText));    //여 신상
            PlayerPrefs.SetInt("NewHair_Pretty_f", int.Parse(item.SelectSingleNode("NewHair_Pretty_f").InnerText));    //여 신상
            PlayerPrefs.SetInt("NewHair_Sexy_f", int.Parse(item.SelectSingleNode("NewHair_Sexy_f").InnerText));    //여 신상

            // Three notice ints, each required.
            PlayerPrefs.SetInt("InvenNotice_m", int.Parse(item.SelectSingleNode("InvenNotice_m").InnerText));    //신상 멤버 
            PlayerPrefs.SetInt("InvenNotice_f", int.Parse(item.SelectSingleNode("InvenNotice_f").InnerText));    //신상 멤버 
            PlayerPrefs.SetInt("S_InvenNotice", int.Parse(item.SelectSingleNode("S_InvenNotice").InnerText));    //신상 멤버 
            GPGSTest_Text.text = "라-15";


            // Training values by type: ints for the _Lv keys and floats for the _pt keys.
            PlayerPrefs.SetInt("Reco_T_Lv", int.Parse(item.SelectSingleNode("Reco_T_Lv").InnerText));
            PlayerPrefs.SetInt("Prac_T_Lv", int.Parse(item.SelectSingleNode("Prac_T_Lv").InnerText));
            PlayerPrefs.SetInt("Vera_T_Lv", int.Parse(item.SelectSingleNode("Vera_T_Lv").InnerText));
            PlayerPrefs.SetInt("Act_T_Lv", int.Parse(item.SelectSingleNode("Act_T_Lv").InnerText));
            PlayerPrefs.SetInt("Write_T_Lv", int.Parse(item.SelectSingleNode("Write_T_Lv").InnerText));
            PlayerPrefs.SetInt("Comp_T_Lv", int.Parse(item.SelectSingleNode("Comp_T_Lv").InnerText));

            PlayerPrefs.SetFloat("Reco_T_pt", float.Parse(item.SelectSingleNode("Reco_T_pt").InnerText));
            PlayerPrefs.SetFloat("Prac_T_pt", float.Parse(item.SelectSingleNode("Prac_T_pt").InnerText));
            PlayerPrefs.SetFloat("Vera_T_pt", float.Parse(item.SelectSingleNode("Vera_T_pt").InnerText));
            PlayerPrefs.SetFloat("Act_T_pt", float.Parse(item.SelectSingleNode("Act_T_pt").InnerText));
            PlayerPrefs.SetFloat("Write_T_pt", float.Parse(item.SelectSingleNode("Write_T_pt").InnerText));
            PlayerPrefs.SetFloat("Comp_T_pt", float.Parse(item.SelectSingleNode("Comp_T_pt").InnerText));

            GPGSTest_Text.text = "라-16";
            // Equipment level ints, each required.
            PlayerPrefs.SetInt("beverage_lv", int.Parse(item.SelectSingleNode("beverage_lv").InnerText));
            PlayerPrefs.SetInt("venT_lv", int.Parse(item.SelectSingleNode("venT_lv").InnerText));
            PlayerPrefs.SetInt("vocalT_lv", int.Parse(item.SelectSingleNode("vocalT_lv").InnerText));
            PlayerPrefs.SetInt("danceT_lv", int.Parse(item.SelectSingleNode("danceT_lv").InnerText));
            PlayerPrefs.SetInt("enterT_lv", int.Parse(item.SelectSingleNode("enterT_lv").InnerText));
            PlayerPrefs.SetInt("actingT_lv", int.Parse(item.SelectSingleNode("actingT_lv").InnerText));
            PlayerPrefs.SetInt("lyrT_lv", int.Parse(item.SelectSingleNode("lyrT_lv").InnerText));
            PlayerPrefs.SetInt("comT_lv", int.Parse(item.SelectSingleNode("comT_lv").InnerText));

            

            // The block below is gated by FirstOnce alone. If FirstOnce exists, every key in the
            // block must exist too; if it is absent, none of them is touched and their old values
            // remain.
            if (item.SelectSingleNode("FirstOnce")!=null)
            {
                PlayerPrefs.SetInt("FirstOnce", int.Parse(item.SelectSingleNode("FirstOnce").InnerText));
                PlayerPrefs.SetInt("F100event", int.Parse(item.SelectSingleNode("F100event").InnerText));
                PlayerPrefs.SetInt("SHAP1000GEM", int.Parse(item.SelectSingleNode("SHAP1000GEM").InnerText));
                PlayerPrefs.SetInt("buff_body", int.Parse(item.SelectSingleNode("buff_body").InnerText));
                PlayerPrefs.SetInt("buff_speed", int.Parse(item.SelectSingleNode("buff_speed").InnerText));
                PlayerPrefs.SetInt("buff_auto", int.Parse(item.SelectSingleNode("buff_auto").InnerText));
                PlayerPrefs.SetInt("buff_exp", int.Parse(item.SelectSingleNode("buff_exp").InnerText));
                PlayerPrefs.SetInt("buff_income", int.Parse(item.SelectSingleNode("buff_income").InnerText));
                PlayerPrefs.SetInt("buff_ads", int.Parse(item.SelectSingleNode("buff_ads").InnerText));
                PlayerPrefs.SetInt("buff_pack_1", int.Parse(item.SelectSingleNode("buff_pack_1").InnerText));
                PlayerPrefs.SetInt("LIV51", int.Parse(item.SelectSingleNode("LIV51").InnerText));
                PlayerPrefs.SetInt("LIV251", int.Parse(item.SelectSingleNode("LIV251").InnerText));
                PlayerPrefs.SetInt("LIV1251", int.Parse(item.SelectSingleNode("LIV1251").InnerText));
                PlayerPrefs.SetInt("ALONE51", int.Parse(item.SelectSingleNode("ALONE51").InnerText));
                PlayerPrefs.SetInt("ALONE251", int.Parse(item.SelectSingleNode("ALONE251").InnerText));
                PlayerPrefs.SetInt("ALONE1251", int.Parse(item.SelectSingleNode("ALONE1251").InnerText));
                PlayerPrefs.SetInt("ALONE7251", int.Parse(item.SelectSingleNode("ALONE7251").InnerText));
                PlayerPrefs.SetInt("ALONE9251", int.Parse(item.SelectSingleNode("ALONE9251").InnerText));
                PlayerPrefs.SetInt("ALONE19251", int.Parse(item.SelectSingleNode("ALONE19251").InnerText));
                PlayerPrefs.SetInt("ALONE75251", int.Parse(item.SelectSingleNode("ALONE75251").InnerText));
                PlayerPrefs.SetInt("ALONE95251", int.Parse(item.SelectSingleNode("ALONE95251").InnerText));
                PlayerPrefs.SetInt("bethebest", int.Parse(item.SelectSingleNode("bethebest").InnerText));
                PlayerPrefs.SetInt("NewItemPackage", int.Parse(item.SelectSingleNode("NewItemPackage").InnerText));
                PlayerPrefs.SetInt("PMLOUNSEY", int.Parse(item.SelectSingleNode("PMLOUNSEY").InnerText));
                PlayerPrefs.SetInt("GSSETSIX", int.Parse(item.SelectSingleNode("GSSETSIX").InnerText));
                PlayerPrefs.SetInt("HOJUN_7", int.Parse(item.SelectSingleNode("HOJUN_7").InnerText));
                PlayerPrefs.SetInt("GSSETRA", int.Parse(item.SelectSingleNode("GSSETRA").InnerText));
                PlayerPrefs.SetInt("GSSETRBA", int.Parse(item.SelectSingleNode("GSSETRBA").InnerText));
                PlayerPrefs.SetInt("GSSETRSsS", int.Parse(item.SelectSingleNode("GSSETRSsS").InnerText));
                PlayerPrefs.SetInt("aa", int.Parse(item.SelectSingleNode("aa").InnerText));
                PlayerPrefs.SetInt("GSSETRSsS3", int.Parse(item.SelectSingleNode("GSSETRSsS3").InnerText));
                PlayerPrefs.SetInt("CONGRATSDD", int.Parse(item.SelectSingleNode("CONGRATSDD").InnerText));
                PlayerPrefs.SetInt("GSSETRSsSPP", int.Parse(item.SelectSingleNode("GSSETRSsSPP").InnerText));
                PlayerPrefs.SetInt("THANKTARA", int.Parse(item.SelectSingleNode("THANKTARA").InnerText));
                PlayerPrefs.SetInt("asDestroy", int.Parse(item.SelectSingleNode("asDestroy").InnerText));
                PlayerPrefs.SetInt("csDestroy", int.Parse(item.SelectSingleNode("csDestroy").InnerText));
                PlayerPrefs.SetInt("sDestroy", int.Parse(item.SelectSingleNode("sDestroy").InnerText));
                PlayerPrefs.SetInt("checkintreset", int.Parse(item.SelectSingleNode("checkintreset").InnerText));
                PlayerPrefs.SetInt("asDestroyAG", int.Parse(item.SelectSingleNode("asDestroyAG").InnerText));
                PlayerPrefs.SetInt("csDestroyAG", int.Parse(item.SelectSingleNode("csDestroyAG").InnerText));
                PlayerPrefs.SetInt("sDestroyAG", int.Parse(item.SelectSingleNode("sDestroyAG").InnerText));
                PlayerPrefs.SetInt("checkintresetAG", int.Parse(item.SelectSingleNode("checkintresetAG").InnerText));
            }
            // Style values for 25 indices, eight hair keys and eight clothing keys under W_ and M_
            // prefixes per index, 400 values in all. Only the first key is checked, so a partial
            // set throws partway through.
            if (item.SelectSingleNode("W_HAIR_COOL0") != null)
            {
                for (int e = 0; e < 25; e++)
                {
                    PlayerPrefs.SetInt("W_HAIR_COOL" + e, int.Parse(item.SelectSingleNode("W_HAIR_COOL" + e).InnerText));
                    PlayerPrefs.SetInt("W_HAIR_CUTE" + e, int.Parse(item.SelectSingleNode("W_HAIR_CUTE" + e).InnerText));
                    PlayerPrefs.SetInt("W_HAIR_PRETTY" + e, int.Parse(item.SelectSingleNode("W_HAIR_PRETTY" + e).InnerText));
                    PlayerPrefs.SetInt("W_HAIR_SEXY" + e, int.Parse(item.SelectSingleNode("W_HAIR_SEXY" + e).InnerText));
                    PlayerPrefs.SetInt("M_HAIR_COOL" + e, int.Parse(item.SelectSingleNode("M_HAIR_COOL" + e).InnerText));
                    PlayerPrefs.SetInt("M_HAIR_CUTE" + e, int.Parse(item.SelectSingleNode("M_HAIR_CUTE" + e).InnerText));
                    PlayerPrefs.SetInt("M_HAIR_PRETTY" + e, int.Parse(item.SelectSingleNode("M_HAIR_PRETTY" + e).InnerText));
                    PlayerPrefs.SetInt("M_HAIR_SEXY" + e, int.Parse(item.SelectSingleNode("M_HAIR_SEXY" + e).InnerText));

                    PlayerPrefs.SetInt("W_CLO_COOL" + e, int.Parse(item.SelectSingleNode("W_CLO_COOL" + e).InnerText));
                    PlayerPrefs.SetInt("W_CLO_CUTE" + e, int.Parse(item.SelectSingleNode("W_CLO_CUTE" + e).InnerText));
                    PlayerPrefs.SetInt("W_CLO_PRETTY" + e, int.Parse(item.SelectSingleNode("W_CLO_PRETTY" + e).InnerText));
                    PlayerPrefs.SetInt("W_CLO_SEXY" + e, int.Parse(item.SelectSingleNode("W_CLO_SEXY" + e).InnerText));
                    PlayerPrefs.SetInt("M_CLO_COOL" + e, int.Parse(item.SelectSingleNode("M_CLO_COOL" + e).InnerText));
                    PlayerPrefs.SetInt("M_CLO_CUTE" + e, int.Parse(item.SelectSingleNode("M_CLO_CUTE" + e).InnerText));
                    PlayerPrefs.SetInt("M_CLO_PRETTY" + e, int.Parse(item.SelectSingleNode("M_CLO_PRETTY" + e).InnerText));
                    PlayerPrefs.SetInt("M_CLO_SEXY" + e, int.Parse(item.SelectSingleNode("M_CLO_SEXY" + e).InnerText));
                }


            }
            // Optional single value; when it is missing, the existing key is kept.
            if (item.SelectSingleNode("hairband_i")!=null)
            {
                PlayerPrefs.SetInt("hairband_i", int.Parse(item.SelectSingleNode("hairband_i").InnerText));    //헤어밴드 착용여부
            }
            // The Mail_11 check gates the extended mail range, 11 to 30; without it, those keys
            // keep their old values.
            if (item.SelectSingleNode("Mail_11") != null)
            {
                for (int e = 11; e < 31; e++)
                {
                    PlayerPrefs.SetInt("Mail_" + e, int.Parse(item.SelectSingleNode("Mail_" + e).InnerText));    //메일 숫자
                }
            }

            GPGSTest_Text.text = "라-17";
        }
    }

    public void CreateAndSave_Change()
    {
        // Copies per-member data and list data from each CreatAndDelete element. Every count it
        // loops on is read from PlayerPrefs, which Save_GD_Xml has just overwritten, so the XML
        // must hold a node for each index those counts imply. A missing node throws
        // NullReferenceException.
        XmlNodeList CreateAndDelete = xmlDoc.SelectNodes("dataroot/CreatAndDelete");

        foreach (XmlNode item in CreateAndDelete)
        {
            int NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");
            for (int i = 0; i < NumOfGroups; i++)
            {
                int NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + i);
                for (int j = 0; j < NumofIdols; j++)
                {
                    // These values are keyed by member number, not by slot: a member in group 0,
                    // slot 2, with number "14" reads IdolHair_Number14.
                    string member_numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j);
                    PlayerPrefs.SetString("IdolHair_Number" + member_numbers, item.SelectSingleNode("IdolHair_Number" + member_numbers).InnerText);
                    PlayerPrefs.SetString("IdolClo_Number" + member_numbers, item.SelectSingleNode("IdolClo_Number" + member_numbers).InnerText);
                    PlayerPrefs.SetString("IdolSpHair_Number" + member_numbers, item.SelectSingleNode("IdolSpHair_Number" + member_numbers).InnerText);
                    PlayerPrefs.SetString("IdolSpClo_Number" + member_numbers, item.SelectSingleNode("IdolSpClo_Number" + member_numbers).InnerText);
                    // Eight SNS values per member, ownership and level for each of four services,
                    // all parsed as ints.
                    PlayerPrefs.SetInt("SNS_have_Insta" + member_numbers, int.Parse(item.SelectSingleNode("SNS_have_Insta" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("SNS_have_Face" + member_numbers, int.Parse(item.SelectSingleNode("SNS_have_Face" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("SNS_have_Twi" + member_numbers, int.Parse(item.SelectSingleNode("SNS_have_Twi" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("SNS_have_You" + member_numbers, int.Parse(item.SelectSingleNode("SNS_have_You" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("SNS_Insta_Lv" + member_numbers, int.Parse(item.SelectSingleNode("SNS_Insta_Lv" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("SNS_Face_Lv" + member_numbers, int.Parse(item.SelectSingleNode("SNS_Face_Lv" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("SNS_Twi_Lv" + member_numbers, int.Parse(item.SelectSingleNode("SNS_Twi_Lv" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("SNS_You_Lv" + member_numbers, int.Parse(item.SelectSingleNode("SNS_You_Lv" + member_numbers).InnerText));

                    // Twelve training counters per member, two per skill, parsed as ints.
                    PlayerPrefs.SetInt("prac100man_" + member_numbers, int.Parse(item.SelectSingleNode("prac100man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("prac1man_" + member_numbers, int.Parse(item.SelectSingleNode("prac1man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("reco100man_" + member_numbers, int.Parse(item.SelectSingleNode("reco100man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("reco1man_" + member_numbers, int.Parse(item.SelectSingleNode("reco1man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("vera100man_" + member_numbers, int.Parse(item.SelectSingleNode("vera100man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("vera1man_" + member_numbers, int.Parse(item.SelectSingleNode("vera1man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("act100man_" + member_numbers, int.Parse(item.SelectSingleNode("act100man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("act1man_" + member_numbers, int.Parse(item.SelectSingleNode("act1man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("write100man_" + member_numbers, int.Parse(item.SelectSingleNode("write100man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("write1man_" + member_numbers, int.Parse(item.SelectSingleNode("write1man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("comp100man_" + member_numbers, int.Parse(item.SelectSingleNode("comp100man_" + member_numbers).InnerText));
                    PlayerPrefs.SetInt("comp1man_" + member_numbers, int.Parse(item.SelectSingleNode("comp1man_" + member_numbers).InnerText));

                }
            }
            // Trainee_Numbers_ written here is what Save_trainee_Xml uses to find each trainee's
            // record, and Trainee_Sex_ is copied alongside it.
            int NumofTrainees = PlayerPrefs.GetInt("NumofTrainees");   //연습생 숫자
            for (int i = 0; i < NumofTrainees; i++)
            {
                PlayerPrefs.SetString("Trainee_Numbers_" + i, item.SelectSingleNode("Trainee_Numbers_" + i).InnerText);    //연습생 인덱스별 번호
                PlayerPrefs.SetString("Trainee_Sex_" + i, item.SelectSingleNode("Trainee_Sex_" + i).InnerText);    //연습생 인덱스별 번호


            }




            //CompanyTropju
            int NumofTrophy = PlayerPrefs.GetInt("NumofTrophy");   //트로피 숫자
            // One TrophyInfo string per trophy, up to the NumofTrophy count written by
            // Save_GD_Xml.
            for (int i = 0; i < NumofTrophy; i++)
            {
                PlayerPrefs.SetString("TrophyInfo" + i, item.SelectSingleNode("TrophyInfo" + i).InnerText);    //트로피
            }

            //Concept controller
            int concept_count = PlayerPrefs.GetInt("concept_count");   //컨셉숫자
            // TopicList_ entries up to concept_count, parsed as ints.
            for (int n = 0; n < concept_count; n++)
            {
                PlayerPrefs.SetInt("TopicList_" + n, int.Parse(item.SelectSingleNode("TopicList_" + n).InnerText));
            }

            //인벤토리
            int NumOfHair = PlayerPrefs.GetInt("NumOfHair");   //나의 헤어숫자
            // Inventory lists: NumOfHair, NumOfClo, NumOfSHair and NumOfSClo from GameData set how
            // many MyHair_, MyClo_, MySHair_ and MySClo_ entries are read.
            for (int i = 0; i < NumOfHair; i++)
            {
                PlayerPrefs.SetInt("MyHair_" + i, int.Parse(item.SelectSingleNode("MyHair_" + i).InnerText));

            }
            int NumOfClo = PlayerPrefs.GetInt("NumOfClo");   //나의 옷숫자
            for (int i = 0; i < NumOfClo; i++)
            {
                PlayerPrefs.SetInt("MyClo_" + i, int.Parse(item.SelectSingleNode("MyClo_" + i).InnerText));
            }

            int NumOfSHair = PlayerPrefs.GetInt("NumOfSHair");   //나의 헤어숫자
            for (int i = 0; i < NumOfSHair; i++)
            {
                PlayerPrefs.SetInt("MySHair_" + i, int.Parse(item.SelectSingleNode("MySHair_" + i).InnerText));
            }
            int NumOfSClo = PlayerPrefs.GetInt("NumOfSClo");   //나의 옷숫자
            for (int i = 0; i < NumOfSClo; i++)
            {
                PlayerPrefs.SetInt("MySClo_" + i, int.Parse(item.SelectSingleNode("MySClo_" + i).InnerText));
            }
        }
    }




    /// <summary>
    /// Final step of a save: the progress popup is removed and replaced by notification 35 on
    /// success or 32 on failure.
    /// </summary>
    public void SavedGameWritten(GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus _status, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata _game)
    {
        if (_status == GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success)
        {

            Destroy(Noti);

            notification_controll.notifi_N = 35;
            Notification();

        }
        else
        {
            Destroy(Noti);
            notification_controll.notifi_N = 32;
            Notification();
        }
    }

    public void icloud_save()
    {

        // Reads the local save file into xmlDoc, calls CallTime.GetNetworkTime, then schedules
        // Save_GD_ios 0.1 s later. Invoke looks the method up by its name string, so renaming
        // Save_GD_ios breaks this call without a compile error.
        xmlDoc = new XmlDocument();
        xmlDoc.Load(Application.persistentDataPath + "/" + filename);
        CallTime.GetNetworkTime();
        Invoke("Save_GD_ios", 0.1f);

    }
    public void icloud_Load()
    {
        // Loads the local file into xmlDoc, runs Load_GD_ios at once, and schedules reload one
        // second later through Invoke by name.
        xmlDoc = new XmlDocument();
        xmlDoc.Load(Application.persistentDataPath + "/" + filename);
        Load_GD_ios();
        Invoke("reload", 1f);
    }
    public void reload()
    {


        // Reloads the active scene by build index; icloud_Load calls this through Invoke.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

    }

    public void Save_GD_ios()
    {
    }
    public void Load_GD_ios()
    {
        XmlNodeList GameData = xmlDoc.SelectNodes("dataroot/GameDataControll/GameData");
    }


}
