/*
 * Redeems typed coupon codes: btn_okey compares the panel's text with a fixed set of literal codes
 * and, on a match, edits saved state in PlayerPrefs and static fields of other controllers, then
 * usually closes the panel and shows a notification. One-time codes keep an int flag that moves
 * from 0 to 1 and is saved and reloaded through coupon_check_set and coupon_check_get, which Awake
 * also runs before any input. Trainee codes fill gacha_controll's static result fields and call
 * CheckResult, which raises an owned character's stats through PlusSameData and CalculRank or adds
 * a new trainee with ResultIdolAdd. Other helpers grant special hair, rewrite item data and remove
 * a group with Expulsion, shifting later groups' keys down one index.
 */
using System.Xml;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using UnityEngine.SceneManagement;


public class coupon_controll : MonoBehaviour
{
    /// <summary>
    /// Text that btn_okey compares against every code by exact, case-sensitive string equality, so
    /// a trailing space makes a code fail to match; Awake clears it so the panel opens empty.
    /// </summary>
    public UnityEngine.UI.Text Coupon_Number;
    /// <summary>
    /// Static, so every instance shares one flag; it is persisted under the key "test_coupon"
    /// together with the per-instance flags.
    /// </summary>
    public static int test_coupon=0;
    int CP_SpHair_0=0;
    int CP_SpHair_1=0;
    int CP_SpHair_2=0;
    int CP_SpHair_3=0;
    int CP_SpHair_4=0;
    int CP_SpHair_5=0;
    int CP_SpHair_6=0;
    int CP_SpHair_7=0;
    int CP_SpHair_8=0;
    int CP_SpHair_9=0;
    int CP_SpClo_0=0;
    int CP_SpClo_1=0;
    int CP_SpClo_2=0;
    int CP_SpClo_3=0;
    int CP_SpClo_4=0;
    int CP_SpClo_5=0;
    int CP_SpClo_6=0;
    int CP_SpClo_7=0;
    int CP_SpClo_8=0;
    int CP_SpClo_9=0;
    /// <summary>
    /// The ints from here down to buff_ads_delet are per-coupon flags that btn_okey moves from 0 to
    /// 1 on first redemption; most are written by coupon_check_set and reloaded by
    /// coupon_check_get, and a missing key reads back as 0, so on a fresh save each such coupon
    /// counts as unused.
    /// </summary>
    int HPMAXRESET=0;
    int buff_body=0;
    int buff_speed=0;
    int buff_auto=0;
    int buff_exp=0;
    int buff_income=0;
    int buff_ads=0;
    int buff_pack_1=0;
    int NewItemPackage=0;
    int ALONE51=0;
    int ALONE251=0;
    int ALONE1251=0;
    int ALONE7251=0;
    int ALONE9251=0;
    int ALONE19251=0;
    int ALONE75251=0;
    int ALONE95251=0;
    int LIV51=0;
    int LIV251=0;
    int LIV1251=0;
    int F100event=0;
    int SHAP1000GEM=0;
    int RTEVENTGEM=0;
    int bethebest=0;
    int PMLOUNSEY=0;
    int GSSETSIX=0;
    int HOJUN_7=0;
    int SSOSORRYBUG=0;
    int GSSETRSsS=0;
    int GSSETRA=0;
    int GSSETRBA=0;
    int GSSETRCB=0;
    int GSSETRSsS3=0;
    int GSSETRSsSPP=0;
    int CONGRATSDD=0;
    int THANKTARA=0;
    int FIXITEM=0;
    int GETIDOLSX=0;
    int asDestroy=0;
    int sDestroy=0;
    int csDestroy=0;
    int checkintreset=0;
    int asDestroyAG=0;
    int sDestroyAG=0;
    int csDestroyAG=0;
    int checkintresetAG=0;
    int buff_auto_delet=0;
    int buff_speed_delet=0;
    int buff_all_delet=0;
    int buff_ads_delet=0;
    public GameObject _parent;
    /// <summary>
    /// _child is the instance created by the notification helpers and _child2 the prefab asset
    /// whose local position and scale it copies; each call to Notifi_3, Notifi_4, Notifi_5 or
    /// Notifi_ overwrites both.
    /// </summary>
    public GameObject _child;
    public GameObject _child2;

    /// <summary>
    /// Filled by LoadFile from the Resources XML asset; nodes holds the Coupon elements selected
    /// from it.
    /// </summary>
    private TextAsset textAsset=null;
    private XmlDocument xmlDoc=null;
    private XmlNodeList nodes=null;
    private string CouponN;
    private string com_lv_Text;
    /// <summary>
    /// Static text built by the casting-list code in btn_okey: stored casting entries separated by
    /// '/', reset to null before each build.
    /// </summary>
    public static string CastingList;

       /// <summary>
       /// Card is the SanginResultCard instance made by InstantCard, and Card_r the prefab it takes
       /// its scale from.
       /// </summary>
       GameObject Card;
       GameObject Card_r;

    /// <summary>
    /// Carries a fan total from PlusSameData to CalculRank; as a float it cannot hold every integer
    /// above 16,777,216 exactly, so large totals are rounded before CalculRank casts them to long.
    /// </summary>
    private float fan_f;
    /// <summary>
    /// Notification instance and prefab used only by CannotCasting, kept apart from _child and
    /// _child2.
    /// </summary>
    private GameObject Noti;
    private GameObject Noti_r;
    private GameObject parent;

    void Awake()
    {

        // Cleared before the flags load so a reopened panel never starts with the previous entry.
        Coupon_Number.text = string.Empty;

        // Loads every saved coupon flag in Awake, before Start and before any button press, so
        // btn_okey tests the stored state rather than the field initializers.
        coupon_check_get();
    }

    /// <summary>
    /// Cached in Start; SetInvenNotice calls through it, so that path needs Start to have run
    /// first.
    /// </summary>
    Main_controll _Main_controll;

    // Use this for initialization
    public void Start()
    {
        // Falls back to 30 when no limit was ever stored; the trainee coupons compare against this
        // value and the limit codes in btn_okey overwrite it.
        manage_Trainee.TraineeMaxint = PlayerPrefs.GetInt("TraineeMaxint",30);

        // Main_panel must exist in the scene when Start runs, or GetComponent is called on null
        // and throws.
        _Main_controll = GameObject.Find("Main_panel").GetComponent<Main_controll>();
        LoadFile();
    }

    public void LoadFile()
    {
        // Loads the asset at Resources/Xml/Coupon; if it is missing, Resources.Load returns null
        // and reading .text throws.
        textAsset = (TextAsset)Resources.Load("Xml/Coupon");
        xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(textAsset.text);
        // Keeps only Coupon elements directly under the dataroot element; an asset without any
        // gives an empty list rather than null.
        nodes = xmlDoc.SelectNodes("dataroot/Coupon");
    }
    /// <summary>
    /// Separator used by CheckHairType and CheckCloType to split item IDs.
    /// </summary>
    char sp ='_';
    int ResultHair_N;
    /// <summary>
    /// The clothing index used by CheckClo and the methods it calls; the hair path reads
    /// Sangin_Item_Box.ResultHair_N instead of an instance field.
    /// </summary>
    int ResultClo_N;
    /// <summary>
    /// Hold the stat strings last computed by PlusHairData and PlusCloData, each the stored value
    /// plus the base value from MainPlayerprefs.
    /// </summary>
    public string result_hair_cool;
    public string result_hair_cute;
    public string result_hair_pretty;
    public string result_hair_sexy;
    public string result_clo_cool;
    public string result_clo_cute;
    public string result_clo_pretty;
    public string result_clo_sexy;

    /// <summary>
    /// Mirror the saved NewSpHair and NewSpClo keys after CheckHairType or CheckCloType sets them
    /// to 1.
    /// </summary>
    public int NewSHair;
    public int NewSClo;

    /// <summary>
    /// Tests the entered text against each code with separate if statements rather than a chain, so
    /// every test runs and a code changes state only inside its own block. A one-time block checks
    /// its flag: at 0 it sets the flag, saves all flags with coupon_check_set, applies the reward,
    /// closes the panel with btn_exit and shows notification 5; a used flag shows notification 3
    /// instead. Text that matches no code reaches the last test and shows notification 4.
    /// </summary>
    public void btn_okey()
    {
        // Click sound for the OK press itself; btn_exit plays the same sound again when a block
        // closes the panel.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        //게임 내 재화&자산 획득
        if(Coupon_Number.text=="gem500adf")
        {
            // In this pattern the flag is set and saved before the reward is applied, all within
            // this one call.
            if(buff_auto_delet==0)
            {
                buff_auto_delet=1;
                coupon_check_set();
                // Adds to the static Money_controll.alone and then calls G_controll, as every
                // currency block does right after changing a balance.
                Money_controll.alone+=500;
                Money_controll.G_controll();
                // Besides the currency grant, this code sets the saved BUFF_AUTO key to 0.
                PlayerPrefs.SetInt("BUFF_AUTO", 0);
                // btn_exit asks Unity to destroy the panel object, but destruction is delayed
                // until the end of the current frame, so Coupon_Number.text is still readable for
                // the remaining tests in this call.
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="gem500bsa")
        {
            if(buff_speed_delet==0)
            {
                buff_speed_delet=1;
                coupon_check_set();
                Money_controll.alone+=500;
                Money_controll.G_controll();
                // Same shape as the block above, with BUFF_SPEED set to 0.
                PlayerPrefs.SetInt("BUFF_SPEED", 0);
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="gem500xcva")
        {
            if(buff_all_delet==0)
            {
                buff_all_delet=1;
                coupon_check_set();
                Money_controll.alone+=500;
                Money_controll.G_controll();
                // Sets all five saved buff keys to 0 in addition to the currency grant.
                PlayerPrefs.SetInt("BUFF_SPEED", 0);
                PlayerPrefs.SetInt("BUFF_AUTO", 0);
                PlayerPrefs.SetInt("BUFF_EXP", 0);
                PlayerPrefs.SetInt("BUFF_PROFIT", 0);
                PlayerPrefs.SetInt("BUFF_AD", 0);
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        else if(Coupon_Number.text=="gem500xcva")
        {
            if(buff_ads_delet==0)
            {
                buff_ads_delet=1;
                coupon_check_set();
                Money_controll.alone+=500;
                Money_controll.G_controll();
                PlayerPrefs.SetInt("BUFF_AD", 0);
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="F100event")
        {
            if(F100event==0)
            {
                F100event=1;
                coupon_check_set();
                // Amounts differ by code: 100 here, 1000 and 5000 in the next two blocks; each has
                // its own flag so each can be used once.
                Money_controll.alone+=100;
                Money_controll.G_controll();
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="SHAP1000GEM")
        {
            if(SHAP1000GEM==0)
            {
                SHAP1000GEM=1;
                coupon_check_set();
                Money_controll.alone+=1000;
                Money_controll.G_controll();
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="RTEVENTGEM")
        {
            if(RTEVENTGEM==0)
            {
                RTEVENTGEM=1;
                coupon_check_set();
                Money_controll.alone+=5000;
                Money_controll.G_controll();
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="BUFF101BODYA4zc")
        {
            if(buff_body==0)
            {
                buff_body=1;
                coupon_check_set();
                // Buff codes set the static field in shop_controll to 1 and save that same value
                // under the matching key.
                shop_controll.BUFF_HP =1;
                PlayerPrefs.SetInt("BUFF_HP", shop_controll.BUFF_HP);
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="BUFF102SPEEDBzxc3")
        {
            if(buff_speed==0)
            {
                buff_speed=1;
                coupon_check_set();
                shop_controll.BUFF_SPEED =1;
                PlayerPrefs.SetInt("BUFF_SPEED", shop_controll.BUFF_SPEED);
                btn_exit();
                Notifi_5();
                // After the speed buff, week_event_controll.Start on Main_panel is run again by
                // hand; the auto, income and package buffs do the same, while the body, exp and ad
                // buffs do not.
                GameObject.Find("Main_panel").GetComponent<week_event_controll>().Start();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="BUFF103AUTOCzx9")
        {
            if(buff_auto==0)
            {
                buff_auto=1;
                coupon_check_set();
                shop_controll.BUFF_AUTO =1;
                PlayerPrefs.SetInt("BUFF_AUTO", shop_controll.BUFF_AUTO);
                btn_exit();
                Notifi_5();
                GameObject.Find("Main_panel").GetComponent<week_event_controll>().Start();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="BUFF104EXPDx12")
        {
            if(buff_exp==0)
            {
                buff_exp=1;
                coupon_check_set();
                shop_controll.BUFF_EXP =1;
                PlayerPrefs.SetInt("BUFF_EXP", shop_controll.BUFF_EXP);
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="BUFF105INCOMEExcv43")
        {
            if(buff_income==0)
            {
                buff_income=1;
                coupon_check_set();
                shop_controll.BUFF_PROFIT =1;
                PlayerPrefs.SetInt("BUFF_PROFIT", shop_controll.BUFF_PROFIT);
                btn_exit();
                Notifi_5();
                GameObject.Find("Main_panel").GetComponent<week_event_controll>().Start();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="BUFF106ADSF1zxc23")
        {
            if(buff_ads==0)
            {
                // Before the flag is set, the banner ad is destroyed through the PlugIn_controller
                // on the PlugInCONT object, which must exist or the lookup throws.
                GameObject.Find("PlugInCONT").GetComponent<PlugIn_controller>().Destroy_BannerAds();
                buff_ads=1;
                coupon_check_set();
                shop_controll.BUFF_AD =1;
                PlayerPrefs.SetInt("BUFF_AD", shop_controll.BUFF_AD);
                btn_exit();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="BUFF107PACKG10zxc341")
        {
            if(buff_pack_1==0)
            {
                buff_pack_1=1;
                coupon_check_set();
                // One code sets three buffs at once, profit, auto and speed, each saved under its
                // own key.
                shop_controll.BUFF_PROFIT =1;
                PlayerPrefs.SetInt("BUFF_PROFIT", shop_controll.BUFF_PROFIT);
                shop_controll.BUFF_AUTO =1;
                PlayerPrefs.SetInt("BUFF_AUTO", shop_controll.BUFF_AUTO);
                shop_controll.BUFF_SPEED =1;
                PlayerPrefs.SetInt("BUFF_SPEED", shop_controll.BUFF_SPEED);
                btn_exit();
                Notifi_5();
                GameObject.Find("Main_panel").GetComponent<week_event_controll>().Start();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="LIV52xc341")
        {
            if(LIV51==0)
            {
                // Money_controll.living grows by literal amounts of 10^11, 10^14 and 10^16 in
                // these three blocks; here the grant runs before the flag is set and saved, the
                // reverse order of the buff blocks, with the same end state.
                Money_controll.living+=100000000000;
                Money_controll.G_controll();
                btn_exit();
                LIV51=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="LIV25zxc1231")
        {
            if(LIV251==0)
            {
                Money_controll.living+=100000000000000;
                Money_controll.G_controll();
                btn_exit();
                LIV251=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="LIV12345cvb4651")
        {
            if(LIV1251==0)
            {
                Money_controll.living+=10000000000000000;
                Money_controll.G_controll();
                btn_exit();
                LIV1251=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="ALONE52zxc341")
        {
            if(ALONE51==0)
            {
                // The eight blocks from here add 100, 500, 1000, 5000, 10000, 20000, 30000 and
                // 40000 to alone, each guarded by its own flag.
                Money_controll.alone+=100;
                Money_controll.G_controll();
                btn_exit();
                ALONE51=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="ALONE25xcv1231")
        {
            if(ALONE251==0)
            {
                Money_controll.alone+=500;
                Money_controll.G_controll();
                btn_exit();
                ALONE251=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="ALONE123454zxc651")
        {
            if(ALONE1251==0)
            {
                Money_controll.alone+=1000;
                Money_controll.G_controll();
                btn_exit();
                ALONE1251=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="ALONE712xcv3251")
        {
            if(ALONE7251==0)
            {
                Money_controll.alone+=5000;
                Money_controll.G_controll();
                btn_exit();
                ALONE7251=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="ALONE234zxc9251")
        {
            if(ALONE9251==0)
            {
                Money_controll.alone+=10000;
                Money_controll.G_controll();
                btn_exit();
                ALONE9251=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="ALONE19xcv234551")
        {
            if(ALONE19251==0)
            {
                Money_controll.alone+=20000;
                Money_controll.G_controll();
                btn_exit();
                ALONE19251=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="ALONE7zxc5251")
        {
            if(ALONE75251==0)
            {
                Money_controll.alone+=30000;
                Money_controll.G_controll();
                btn_exit();
                ALONE75251=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="ALONE952xcv51")
        {
            if(ALONE95251==0)
            {
                Money_controll.alone+=40000;
                Money_controll.G_controll();
                btn_exit();
                ALONE95251=1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="gemgem608")
        {
            // No flag guards this block, so the grant repeats on every use and no notification is
            // shown.
            Money_controll.alone+=10000;
            Money_controll.G_controll();
            btn_exit();
        }
        //여기까지
        if (Coupon_Number.text == "608factory1")
        {
            // Guarded by the static test_coupon, and the success message comes from
            // Main_controll.notifi_1 instead of Notifi_5.
            if (test_coupon == 0)
            {
                test_coupon = 1;
                coupon_check_set();

                Money_controll.living += 100000000000;
                Money_controll.G_controll();
                btn_exit();

                Main_controll.notifi_1();
            }
            else
            {
               Notifi_3();
            }
        }
        
        if(Coupon_Number.text=="asDestroy")
        {
            if (asDestroy == 0)
            {
                // The prefab asset goes into Main_controll._child2 only so its local scale can be
                // copied; the instance is placed under Main_panel at local origin. Both are static
                // fields on Main_controll, so this replaces whatever they held.
                Main_controll._child2 = (UnityEngine.GameObject)Resources.Load("Prefab/PRODU_RESULT");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/PRODU_RESULT"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = new Vector3(0f, 0f , 0f);
                Main_controll._child.transform.localScale=Main_controll._child2.transform.localScale;
                // Removes the active Album_sell(Clone) panel after the result prefab is placed.
                GameObject.Destroy(GameObject.Find("Album_sell(Clone)"));
                btn_exit();
                Notifi_5();
                asDestroy=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="csDestroy")
        {
            if (csDestroy == 0)
            {
                Main_controll._child2 = (UnityEngine.GameObject)Resources.Load("Prefab/CONCERT_RESULT");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/CONCERT_RESULT"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = new Vector3(0f, 0f , 0f);
                Main_controll._child.transform.localScale=Main_controll._child2.transform.localScale;
                GameObject.Destroy (GameObject.Find ("Concert_sell(Clone)"));
                // Also calls canvas_controll._info_check after removing the Concert_sell(Clone)
                // panel; the album variant above does not.
                canvas_controll._info_check();
                btn_exit();
                Notifi_5();
                csDestroy=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="sDestroy")
        {
            if (sDestroy == 0)
            {
                btn_exit();
                Notifi_5();
                sDestroy=1;
                coupon_check_set();
                // Resets two schedule counters, both the static fields and their saved keys, and
                // places no result prefab.
                schedule_controll_2.award_check =0;
                schedule_controll.what_week_int =0;
                PlayerPrefs.SetInt("award_check",schedule_controll_2.award_check);
                PlayerPrefs.SetInt("what_week_int",schedule_controll.what_week_int);
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="checkintreset")
        {
            if (checkintreset == 0)
            {
                // Only ProducingNow is saved; concert_notifi.concert_chcek_int is reset in memory
                // only.
                Producing_controll.ProducingNow = 0;
                concert_notifi.concert_chcek_int =0;
                PlayerPrefs.SetInt("ProducingNow", Producing_controll.ProducingNow);
                btn_exit();
                Notifi_5();
                checkintreset=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        //구버전 쿠폰 
        if(Coupon_Number.text=="asDestroyAG")
        {
            // asDestroyAG, csDestroyAG and checkintresetAG repeat the actions of the unsuffixed
            // blocks under separate flags, so each can be used once more on its own; sDestroyAG
            // places a schedule prefab instead.
            if (asDestroyAG == 0)
            {
                Main_controll._child2 = (UnityEngine.GameObject)Resources.Load("Prefab/PRODU_RESULT");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/PRODU_RESULT"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = new Vector3(0f, 0f , 0f);
                Main_controll._child.transform.localScale=Main_controll._child2.transform.localScale;
                GameObject.Destroy(GameObject.Find("Album_sell(Clone)"));
                btn_exit();
                Notifi_5();
                asDestroyAG=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="csDestroyAG")
        {
            if (csDestroyAG == 0)
            {
                Main_controll._child2 = (UnityEngine.GameObject)Resources.Load("Prefab/CONCERT_RESULT");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/CONCERT_RESULT"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition = new Vector3(0f, 0f , 0f);
                Main_controll._child.transform.localScale=Main_controll._child2.transform.localScale;
                GameObject.Destroy (GameObject.Find ("Concert_sell(Clone)"));
                canvas_controll._info_check();
                btn_exit();
                Notifi_5();
                csDestroyAG=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="sDestroyAG")
        {
            if (sDestroyAG == 0)
            {
                // Position and scale come from the SCHE_RESULT prefab while the instance is made
                // from SCHE_NOTIFI; the SCHEDULE(Clone) panel is then removed.
                Main_controll._child2 = (UnityEngine.GameObject)Resources.Load("Prefab/SCHE_RESULT");
                Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/SCHE_NOTIFI"));
                Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
                Main_controll._child.transform.localPosition =Main_controll._child2.transform.localPosition;
                Main_controll._child.transform.localScale=Main_controll._child2.transform.localScale;
                GameObject.Destroy (GameObject.Find ("SCHEDULE(Clone)"));
                btn_exit();
                Notifi_5();
                sDestroyAG=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        if(Coupon_Number.text=="checkintresetAG")
        {
            if (checkintresetAG == 0)
            {
                Producing_controll.ProducingNow = 0;
                concert_notifi.concert_chcek_int =0;
                PlayerPrefs.SetInt("ProducingNow", Producing_controll.ProducingNow);
                btn_exit();
                Notifi_5();
                checkintresetAG=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        //히든 -------------

        if (Coupon_Number.text=="CHRMAX")
        {
            // Sets the saved HP and HPmax of every member of every group to 100, then reloads the
            // scene.
            if (HPMAXRESET == 0)
            {

                int _NumOfGroups;
                // No default is given, so a save without the key reads as 0 groups and the loop
                // does nothing.
                _NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

                for (int i = 0; i < _NumOfGroups; i++)
                {

                    int _numofIdols;
                    // For example, two groups of 3 and 4 members touch 7 member IDs and write 14
                    // keys.
                    _numofIdols = PlayerPrefs.GetInt("NumofIdols_" + i, 0);
                    for (int j = 0; j < _numofIdols; j++)
                    {
                        
                        string IdolNumbers_;
                        // The stored member ID string is used directly as the key suffix.
                        IdolNumbers_ = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j);
                        
                        PlayerPrefs.SetFloat("Me_Idol_HP_" + IdolNumbers_, 100);
                        PlayerPrefs.SetFloat("Me_Idol_HPmax_" + IdolNumbers_, 100);
                    }
                }
                btn_exit();
                Notifi_5();
                HPMAXRESET = 1;
                coupon_check_set();
                // The reload is requested after the HP keys are written; Unity completes LoadScene
                // in the next frame, so the rest of this call still runs.
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            }
            else
            {
               Notifi_3();
            }
            
        }
        if (Coupon_Number.text == "MGARKOEUP")
        {
            // Repeatable: writes both the group count and the group limit as 2, requests a reload
            // and returns at once, so the unknown-code test at the end is never reached for this
            // code.
            PlayerPrefs.SetInt("NumOfGroups", 2);
            PlayerPrefs.SetInt("Group_N_limit", 2);
            btn_exit();
            Notifi_5();
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            return;
        }
        if (Coupon_Number.text == "MGARKOEUP_")
        {
            // Same as the block above with 1 in place of 2.
            PlayerPrefs.SetInt("NumOfGroups", 1);
            PlayerPrefs.SetInt("Group_N_limit", 1);
            btn_exit();
            Notifi_5();
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            return;
        }
        //히든2 ----------
        //bethebest
        if (Coupon_Number.text == "bethebest")
        {
            if(bethebest==0)
            {
                // One-time grant of 1500 to alone.
                Money_controll.alone += 1500;
                Money_controll.G_controll();
                btn_exit();
                Notifi_5();
                bethebest=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        if (Coupon_Number.text == "COMLV1ass0")
        {
             // The level codes set Company_Lv to a fixed value (10 to 70, or 9 in the last one)
             // and reset Company_Exp to 0, saving both; they neither close the panel nor show a
             // notification, and need an INFO object carrying a Company_controll for the text
             // refresh.
             Company_controll.Company_Lv=10;
             Company_controll.Company_Exp = 0;

            PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
            PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);
             GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
        }
        if (Coupon_Number.text == "COMLV2dfg0")
        {
             Company_controll.Company_Lv=20;
             Company_controll.Company_Exp = 0;
            PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
            PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);
            GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
        }
        if (Coupon_Number.text == "COMLV3as0")
        {
             Company_controll.Company_Lv=30;
             Company_controll.Company_Exp = 0;
            PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
            PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);
             GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
        }
        if (Coupon_Number.text == "COMLV4qw0")
        {
             Company_controll.Company_Lv=40;
             Company_controll.Company_Exp = 0;
            PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
            PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);
             GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
        }
        if (Coupon_Number.text == "COMLVsdf50")
        {
             Company_controll.Company_Lv=50;
             Company_controll.Company_Exp = 0;
            PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
            PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);
             GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
        }
        if (Coupon_Number.text == "COMLVasd60")
        {
             Company_controll.Company_Lv=60;
             Company_controll.Company_Exp = 0;
            PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
            PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);
             GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
        }
        if (Coupon_Number.text == "COMLV7fg0")
        {
             Company_controll.Company_Lv=70;
             Company_controll.Company_Exp = 0;
            PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
            PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);
             GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
        }
        if (Coupon_Number.text == "COMLVsdf9")
        {
             Company_controll.Company_Lv=9;
             Company_controll.Company_Exp = 0;
            PlayerPrefs.SetFloat("Company_Exp",Company_controll.Company_Exp);
            PlayerPrefs.SetInt("Company_Lv",Company_controll.Company_Lv);
             GameObject.Find("INFO").GetComponent<Company_controll>().SetText();
            // This code also writes AkYukDaeApear_ as 1 for every group index below
            // manage_company.NumOfGroups as it stands in memory, without reloading that count, and
            // leaves the static date_controll.AkYukDaeApear at the last value read back.
            for (int GroupNumber = 0; GroupNumber < manage_company.NumOfGroups; GroupNumber++)
            {
                PlayerPrefs.SetInt("AkYukDaeApear_" + GroupNumber, 1);
                date_controll.AkYukDaeApear = PlayerPrefs.GetInt("AkYukDaeApear_" + GroupNumber);
            }
        }
        //히든3 ----------
        if(Coupon_Number.text=="NIETWasdasgEMPACK")
        {
            if(NewItemPackage==0)
            {
                // Calls GetItemPackage on a cash_sell_itempackage component that must sit on this
                // same GameObject.
                GetComponent<cash_sell_itempackage>().GetItemPackage();
                btn_exit();
                Notifi_5();
                NewItemPackage=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        if (Coupon_Number.text == "PMLOUNSEY")
        {
            if(PMLOUNSEY==0)
            {
                // Assigns rather than adds: living becomes exactly 100000000 whatever it was.
                Money_controll.living = 100000000;
                Money_controll.G_controll();
                btn_exit();
                Notifi_5();
                PMLOUNSEY=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        //트레이니 S
        if (Coupon_Number.text == "GSSsdasdETSIXawda")
        {
            // The trainee count is re-read from PlayerPrefs so the room check uses saved state.
            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            // Needs room for all six: with the default limit of 30, 24 trainees pass (24 + 6 = 30)
            // and 25 fail. The capacity test comes before the used-flag test, so a full roster
            // shows notification 11 even for an already used code.
            if (manage_Trainee.NumofTrainees + 6 <= manage_Trainee.TraineeMaxint)
            {
            
            if(GSSETSIX==0)
            {
                for(int x=0;x<6;x++)
                {
                    // IDs 140 to 145 in order, rank ss; 143, 144 and 145 are marked female and 140
                    // to 142 male. CheckResult raises stats for any ID already owned and adds the
                    // rest as trainees.
                    gacha_controll.Result_Numbers_i=140+x;
                    gacha_controll.Result_Rank="ss";
                    if(gacha_controll.Result_Numbers_i>=143)
                    {
                        gacha_controll.Result_Sex="f";
                    }
                    else
                    {
                        gacha_controll.Result_Sex="m";
                    }
                    CheckResult();
                }

                btn_exit();
                Notifi_5();
                GSSETSIX=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
            }
            else
            {
                CannotCasting();
            }
        }
        //히든 6 ----------
        if (Coupon_Number.text == "HOasdssdfdJUN_7")
        {
            // No capacity check here. ID 142 is passed seven times: if it is not yet owned, the
            // first call adds it as a trainee and the six later calls find it and raise its stats;
            // if it is owned, all seven raise its stats.
            if(HOJUN_7==0)
            {
                for(int x=0;x<7;x++)
                {
                    gacha_controll.Result_Rank="ss";
                    gacha_controll.Result_Numbers_i=142;
                    gacha_controll.Result_Sex="m";
                    CheckResult();
                }
                    btn_exit();
                    Notifi_5();
                    HOJUN_7=1;
                    coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        //히든 1 ----------
        if(Coupon_Number.text=="GSSsdfETcvbRSsS3")
        {
            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            // These single-draw codes need room for one more trainee, NumofTrainees strictly below
            // the limit, and as above the room test runs before the used-flag test.
            if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
            {
            if (GSSETRSsS3 == 0)
            {
                // Random.Range with int arguments excludes the upper bound, so the ID is one of
                // 140 to 145; 143 and above are marked female.
                gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(140, 146);

                gacha_controll.Result_Rank = "ss";
                if( gacha_controll.Result_Numbers_i>= 143)
                {
                   gacha_controll.Result_Sex="f";
                }
                else
                {
                   gacha_controll.Result_Sex="m";
                }
                CheckResult();
                // Shows the trainee result card instead of a notification; SetResultCard needs a
                // SETTING(Clone) object in the scene.
                SetResultCard();
                btn_exit();

                GSSETRSsS3 = 1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
            }
            else
            {
                CannotCasting();
            }
        }
        //히든 2 ----------
        if(Coupon_Number.text=="GSSasdEcvbTRSsS")
        {
            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
            {
            if (GSSETRSsS == 0)
            {
                // Draws from 130 to 139 with rank s; 135 and above are marked female.
                gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(130, 140);

                gacha_controll.Result_Rank = "s";
                if( gacha_controll.Result_Numbers_i>= 135)
                {
                    gacha_controll.Result_Sex="f";
                }
                else
                {
                    gacha_controll.Result_Sex="m";
                }
                CheckResult();
                SetResultCard();
                btn_exit();

                GSSETRSsS = 1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
            }
            else
            {
                CannotCasting();
            }
        }
        //히든 4 ----------
        if(Coupon_Number.text=="GSSETRSdcvbfgsSPP")
        {
            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
            {
            if (GSSETRSsSPP == 0)
            {

                // Fixed ID 133; since 133 is not above 134, the sex is always m.
                gacha_controll.Result_Numbers_i = 133;

                    gacha_controll.Result_Rank = "s";
                    if( gacha_controll.Result_Numbers_i> 134)
                    {
                       gacha_controll.Result_Sex="f";
                    }
                    else
                    {
                       gacha_controll.Result_Sex="m";
                    }
                    CheckResult();
                    SetResultCard();
                    btn_exit();

                GSSETRSsSPP = 1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
            }
            else
            {
                CannotCasting();
            }
        }
        //히든 5 ----------
        if(Coupon_Number.text=="GSSEcvbTRA")
        {
            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
            {
            if (GSSETRA == 0)
            {
                // Draws from 110 to 129 with rank a; 120 and above are marked female.
                gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(110, 130);

                gacha_controll.Result_Rank = "a";
                if( gacha_controll.Result_Numbers_i>= 120)
                {
                   gacha_controll.Result_Sex="f";
                }
                else
                {
                   gacha_controll.Result_Sex="m";
                }
                CheckResult();
                SetResultCard();
                btn_exit();

                GSSETRA = 1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
            }
            else
            {
                CannotCasting();
            }
        }

        //히든 7 ----------
        if(Coupon_Number.text=="GSSEcvbTRBA")
        {
            manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

            if (manage_Trainee.NumofTrainees < manage_Trainee.TraineeMaxint)
            {
            if (GSSETRBA == 0)
            {
                // Draws from 90 to 109 with rank b; 100 and above are marked female.
                gacha_controll.Result_Numbers_i = UnityEngine.Random.Range(90, 110);
                gacha_controll.Result_Rank = "b";
                if( gacha_controll.Result_Numbers_i>= 100)
                {
                   gacha_controll.Result_Sex="f";
                }
                else
                {
                   gacha_controll.Result_Sex="m";
                }
                CheckResult();
                SetResultCard();
                btn_exit();

                GSSETRBA = 1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
            }
            else
            {
                CannotCasting();
            }
        }
        //소/중/대/끝 한도 쿠폰 ----------
        if(Coupon_Number.text=="TMAXA30")
        {
            // Each limit code writes a matching pair of PlusTimes and TraineeMaxint: 0 with 30, 4
            // with 50, 8 with 70, 12 with 90, 18 with 120 and 23 with 145. None is guarded by a
            // flag, and a lower value is written even if the current limit is higher.
            PlayerPrefs.SetInt("PlusTimes", 0);
            manage_Trainee.TraineeMaxint = 30;
            PlayerPrefs.SetInt("TraineeMaxint", 30);
            btn_exit();
            Notifi_5();
        }
        if (Coupon_Number.text == "TMAXB50")
        {
            PlayerPrefs.SetInt("PlusTimes", 4);
            manage_Trainee.TraineeMaxint = 50;
            PlayerPrefs.SetInt("TraineeMaxint", 50);
            btn_exit();
            Notifi_5();
        }
        if (Coupon_Number.text == "TMAXC70")
        {
            PlayerPrefs.SetInt("PlusTimes", 8);
            manage_Trainee.TraineeMaxint = 70;
            PlayerPrefs.SetInt("TraineeMaxint", 70);
            btn_exit();
            Notifi_5();
        }
        if (Coupon_Number.text == "TMAXD90")
        {
            PlayerPrefs.SetInt("PlusTimes", 12);
            manage_Trainee.TraineeMaxint = 90;
            PlayerPrefs.SetInt("TraineeMaxint", 90);
            btn_exit();
            Notifi_5();
        }
        if (Coupon_Number.text == "TMAXE120")
        {
            PlayerPrefs.SetInt("PlusTimes", 18);
            manage_Trainee.TraineeMaxint = 120;
            PlayerPrefs.SetInt("TraineeMaxint", 120);
            btn_exit();
            Notifi_5();
        }
        if (Coupon_Number.text == "TMAXF145")
        {
            PlayerPrefs.SetInt("PlusTimes", 23);
            manage_Trainee.TraineeMaxint = 145;
            PlayerPrefs.SetInt("TraineeMaxint", 145);
            btn_exit();
            Notifi_5();
        }
        //히든 3 ----------
        if (Coupon_Number.text == "GETIDOLSX")
        {
            // Makes 147 CheckResult calls with no capacity check: IDs 130 to 136 once each, ten
            // calls each for IDs 110, 111, 112, 113, 115 and 127, and forty each for 97 and 108.
            // Only the first call for an unowned ID adds a trainee; the repeats raise that
            // character's stats.
            if(GETIDOLSX==0)
            {
                for(int x=0;x<7;x++)
                {
                    gacha_controll.Result_Numbers_i=130+x;
                    gacha_controll.Result_Rank="s";
                    // For these integer IDs, > 134 is the same as >= 135, so 135 and 136 are
                    // marked female.
                    if(gacha_controll.Result_Numbers_i>134)
                    {
                        gacha_controll.Result_Sex="f";
                    }
                    else
                    {
                        gacha_controll.Result_Sex="m";
                    }
                    CheckResult();
                }
                for(int x=0;x<10;x++)
                {
                    gacha_controll.Result_Numbers_i=110;
                    gacha_controll.Result_Rank="a";
                    gacha_controll.Result_Sex="m";
                    CheckResult();
                }
                for(int x=0;x<10;x++)
                {
                    gacha_controll.Result_Numbers_i=111;
                    gacha_controll.Result_Rank="a";
                    gacha_controll.Result_Sex="m";
                    CheckResult();
                }
                for(int x=0;x<10;x++)
                {
                    gacha_controll.Result_Numbers_i=112;
                    gacha_controll.Result_Rank="a";
                    gacha_controll.Result_Sex="m";
                    CheckResult();
                }
                for(int x=0;x<10;x++)
                {
                    gacha_controll.Result_Numbers_i=113;
                    gacha_controll.Result_Rank="a";
                    gacha_controll.Result_Sex="m";
                    CheckResult();
                }
                for(int x=0;x<10;x++)
                {
                    gacha_controll.Result_Numbers_i=115;
                    gacha_controll.Result_Rank="a";
                    gacha_controll.Result_Sex="m";
                    CheckResult();
                }
                for(int x=0;x<10;x++)
                {
                    gacha_controll.Result_Numbers_i=127;
                    gacha_controll.Result_Rank="a";
                    gacha_controll.Result_Sex="f";
                    CheckResult();
                }
                for(int x=0;x<40;x++)
                {
                    gacha_controll.Result_Numbers_i=97;
                    gacha_controll.Result_Rank="b";
                    gacha_controll.Result_Sex="m";
                    CheckResult();
                }
                for(int x=0;x<40;x++)
                {
                    gacha_controll.Result_Numbers_i=108;
                    gacha_controll.Result_Rank="b";
                    gacha_controll.Result_Sex="f";
                    CheckResult();
                }
                // The flag for this code is saved and loaded under the key "aa" in
                // coupon_check_set and coupon_check_get, so both places must change together.
                GETIDOLSX = 1;
                coupon_check_set();
                Notifi_5();
                btn_exit();
            }
            else
            {
               Notifi_3();
            }
        }
        if (Coupon_Number.text == "CONGRATSDD")
        {
            if(CONGRATSDD==0)
            {
                // Selects special hair item 10 and routes it through CheckHair, which either adds
                // it to the inventory or raises its stats, then shows the SanginResultCard.
                Sangin_Item_Box.TypeHair =true;
                Sangin_Item_Box.ResultHair_N =10;
                CheckHair();
                InstantCard();
                btn_exit();
                CONGRATSDD=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        if (Coupon_Number.text == "THANKTARA")
        {
            if(THANKTARA==0)
            {
                Sangin_Item_Box.TypeHair =true;
                // Same as the block above with hair item 12.
                Sangin_Item_Box.ResultHair_N =12;
                CheckHair();
                InstantCard();
                btn_exit();
                THANKTARA=1;
                coupon_check_set();
            }
            else
            {
               Notifi_3();
            }
        }
        if (Coupon_Number.text == "FIXITEM")
        {
            if (FIXITEM == 0)
            {
                // Writes fixed stat strings for item indices 239, 244 and 245.
                SetItemsData();

                btn_exit();

                FIXITEM = 1;
                coupon_check_set();
                Notifi_5();
            }
            else
            {
               Notifi_3();
            }
        }
        //현역 아이돌 구성 쿠폰
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N", 0);
        // NowGroup_N is reloaded just before this for every code, matched or not, so the member
        // codes below act on the saved current group.
        if(Coupon_Number.text=="MEMBER3")
        {
            // Sets the group size and clears the slots from that index up; for example, the
            // five-member code keeps slots 0 to 4 and clears 5 to 9.
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 3);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 3, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 4, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 5, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 6, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 7, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 8, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 9, null);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if (Coupon_Number.text == "MEMBER4")
        {
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 4);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 4, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 5, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 6, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 7, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 8, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 9, null);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if (Coupon_Number.text == "MEMBER5")
        {
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 5);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 5, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 6, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 7, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 8, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 9, null);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if (Coupon_Number.text == "MEMBER6")
        {
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 6);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 6, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 7, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 8, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 9, null);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if (Coupon_Number.text == "MEMBER7")
        {
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 7);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 7, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 8, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 9, null);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if (Coupon_Number.text == "MEMBER8")
        {
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 8);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 8, null);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 9, null);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if (Coupon_Number.text == "MEMBER9")
        {
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 9);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 9, null);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if (Coupon_Number.text == "MEMBER10")
        {
            // The ten-member code sets the count to 10 and clears only slot 10.
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 10);
            PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + 10, null);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        //인벤토리
        if(Coupon_Number.text=="NEWHAIRERROR")
        {
            // The inventory codes write fixed counts, 236 for hair and clothing and 10 or 0 for
            // the special kinds; none is guarded by a flag.
            PlayerPrefs.SetInt("SavedNumof_Hair", 236);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if(Coupon_Number.text=="NEWCLOERROR")
        {
            PlayerPrefs.SetInt("SavedNumof_Clo", 236);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if(Coupon_Number.text=="NEWSPHAIRERROR")
        {
            PlayerPrefs.SetInt("SavedNumof_SpHair", 10);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if(Coupon_Number.text=="NEWSPCLOERROR")
        {
            PlayerPrefs.SetInt("SavedNumof_SpClo", 10);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if(Coupon_Number.text=="NEWSPHAIRERRORRESET")
        {
            PlayerPrefs.SetInt("SavedNumof_SpHair", 0);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if(Coupon_Number.text=="NEWSPCLOERRORRESET")
        {
            PlayerPrefs.SetInt("SavedNumof_SpClo", 0);
            btn_exit();
            coupon_check_set();
            Notifi_5();
        }
        if (Coupon_Number.text == "GETCASTINGNUM")
        {
            int castingCount;
            // A missing key gives 0, and then CastingList stays null.
            castingCount = PlayerPrefs.GetInt("numofCasting",0);
            CastingList=null;
            Debug.Log(castingCount);
            for(int x=0;x<castingCount;x++)
            {
                CastingList+=PlayerPrefs.GetString("CastedNumer"+x)+"/";
                // A newline is added after the entries at index 10, 20, 30 and so on, so the first
                // line holds eleven entries and later lines ten; with 25 entries the lines hold
                // 11, 10 and 4.
                if(x>0 && x % 10==0)
                {
                    CastingList+="\n";
                }
                
            }

            btn_exit();
            coupon_check_set();
            // Notifi_ sets no notification number itself, so 39 is assigned here first.
            notification_controll.notifi_N = 39;
            Notifi_();
        }
        
        if(Coupon_Number.text=="EXPULSIONGROUP0")
        {
            // The group codes choose group index 0, 1 or 2; Expulsion returns at once when that
            // index is not below the saved group count.
            ExpulsionCouponN = 0;
            Expulsion();
            btn_exit();
            Notifi_5();
        }
        if(Coupon_Number.text=="EXPULSIONGROUP1")
        {
            ExpulsionCouponN = 1;
            Expulsion();
            btn_exit();
            Notifi_5();
        }
        if(Coupon_Number.text=="EXPULSIONGROUP2")
        {
            ExpulsionCouponN = 2;
            Expulsion();
            btn_exit();
            Notifi_5();
        }
        else if(Coupon_Number.text=="EXPULSIONGROUP2")
        {
            ExpulsionCouponN = 2;
            Expulsion();
            btn_exit();
            Notifi_5();
        }
        if(Coupon_Number.text=="MemeberL10")
        {
            // Sets the saved member limit of the current group to 10; not guarded by a flag.
            PlayerPrefs.SetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 10);
            btn_exit();
            Notifi_5();
        }
        // Shows notification 4 when the text equals none of the listed codes. The list is kept by
        // hand, so a new code added above must also be added here or its use shows this message
        // too; the two group-count codes return before this point.
        if (Coupon_Number.text != "608factory1"
        && Coupon_Number.text != "gemgem608"
        && Coupon_Number.text != "asDestroy"
        && Coupon_Number.text != "csDestroy"
        && Coupon_Number.text != "sDestroy"
        && Coupon_Number.text != "BUFF101BODYA4zc"
        && Coupon_Number.text != "BUFF102SPEEDBzxc3"
        && Coupon_Number.text != "BUFF103AUTOCzx9"
        && Coupon_Number.text!= "BUFF104EXPDx12"
        && Coupon_Number.text != "BUFF105INCOMEExcv43"
        && Coupon_Number.text != "BUFF106ADSF1zxc23"
        && Coupon_Number.text != "SHAP1000GEM"
        && Coupon_Number.text != "BUFF107PACKG10zxc341"
        && Coupon_Number.text != "F100event"
        && Coupon_Number.text != "RTEVENTGEM"
        && Coupon_Number.text != "ALONE52zxc341"
        && Coupon_Number.text != "ALONE25xcv1231"
        && Coupon_Number.text != "ALONE123454zxc651"
        && Coupon_Number.text != "ALONE712xcv3251"
        && Coupon_Number.text != "ALONE234zxc9251"
        && Coupon_Number.text != "ALONE19xcv234551"
        && Coupon_Number.text != "ALONE7zxc5251"
        && Coupon_Number.text != "ALONE952xcv51"
        && Coupon_Number.text != "CHRMAX"
        && Coupon_Number.text != "bethebest"
        && Coupon_Number.text != "COMLV11"
        && Coupon_Number.text != "COMLV9"
        && Coupon_Number.text != "COMLV1ass0"
        && Coupon_Number.text != "COMLV2dfg0"
        && Coupon_Number.text != "COMLV3as0"
        && Coupon_Number.text != "COMLV4qw0"
        && Coupon_Number.text != "COMLVsdf50"
        && Coupon_Number.text != "COMLVasd60"
        && Coupon_Number.text != "COMLV7fg0"
        && Coupon_Number.text != "NIETWasdasgEMPACK"
        && Coupon_Number.text != "PMLOUNSEY"
        && Coupon_Number.text != "GSSsdETSIXawda"
        && Coupon_Number.text != "GSSsdasdETSIXawda"
        && Coupon_Number.text != "HOasdssdfdJUN_7"
        && Coupon_Number.text != "GSSsdfETcvbRSsS3"
        && Coupon_Number.text != "GSSasdEcvbTRSsS"
        && Coupon_Number.text != "GSSEcvbTRA"
        && Coupon_Number.text != "GSSEcvbTRBA"
        && Coupon_Number.text != "GSSETRSdcvbfgsSPP"
        && Coupon_Number.text != "COMLVsdf9"
        && Coupon_Number.text != "TMAXA30"
        && Coupon_Number.text != "TMAXB50"
        && Coupon_Number.text != "TMAXC70"
        && Coupon_Number.text != "TMAXD90"
        && Coupon_Number.text != "TMAXE120"
        && Coupon_Number.text != "TMAXF145"
        && Coupon_Number.text != "GETIDOLSX"
        && Coupon_Number.text != "GSSsdfETRSsS3"
        && Coupon_Number.text != "CONGRATSDD"
        && Coupon_Number.text != "GSSETRSsSPP"
        && Coupon_Number.text != "THANKTARA"
        && Coupon_Number.text != "checkintreset"
        && Coupon_Number.text != "FIXITEM"
        && Coupon_Number.text != "MEMBER3"
        && Coupon_Number.text != "MEMBER4"
        && Coupon_Number.text != "MEMBER5"
        && Coupon_Number.text != "MEMBER6"
        && Coupon_Number.text != "MEMBER7"
        && Coupon_Number.text != "MEMBER8"
        && Coupon_Number.text != "MEMBER9"
        && Coupon_Number.text != "MEMBER10"
        && Coupon_Number.text != "asDestroyAG"
        && Coupon_Number.text != "csDestroyAG"
        && Coupon_Number.text != "sDestroyAG"
        && Coupon_Number.text != "checkintresetAG"
        && Coupon_Number.text != "LIV52xc341"
        && Coupon_Number.text != "LIV25zxc1231"
        && Coupon_Number.text != "LIV12345cvb4651"
        && Coupon_Number.text != "NEWHAIRERROR"
        && Coupon_Number.text != "NEWCLOERROR"
        && Coupon_Number.text != "NEWSPHAIRERROR"
        && Coupon_Number.text != "NEWSPCLOERROR"
        && Coupon_Number.text != "NEWSPHAIRERRORRESET"
        && Coupon_Number.text != "NEWSPCLOERRORRESET"
        && Coupon_Number.text != "GETCASTINGNUM"
        && Coupon_Number.text != "gem500adf"
        && Coupon_Number.text != "gem500bsa"
        && Coupon_Number.text != "gem500xcva"
        && Coupon_Number.text != "gem500xcva"
        && Coupon_Number.text != "EXPULSIONGROUP0"
        && Coupon_Number.text != "EXPULSIONGROUP1"
        && Coupon_Number.text != "EXPULSIONGROUP2"
        && Coupon_Number.text != "MemeberL10"
        )
        {
            Notifi_4();
        }
    }

    /// <summary>
    /// Instantiates the ResultCard_trainee prefab under SETTING(Clone), copying the prefab's local
    /// position and scale, and stores prefab and instance in Main_controll's static _child2 and
    /// _child, replacing earlier values.
    /// </summary>
    public void SetResultCard()
    {
        Main_controll._child2 = (UnityEngine.GameObject)Resources.Load("Prefab/ResultCard_trainee");
        Main_controll._child = (GameObject)Instantiate(Resources.Load("Prefab/ResultCard_trainee"));
        Main_controll._child.transform.SetParent(GameObject.Find("SETTING(Clone)").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// The notification helpers differ only in the number written to notification_controll.notifi_N
    /// before the NOTIFICATION prefab is instantiated under Money_panel: 4 for an unknown code, 5
    /// for success, 3 for an already used code.
    /// </summary>
    public void Notifi_4()
    {
        notification_controll.notifi_N = 4;
        // The asset is loaded only to copy its local position and scale onto the instance, since
        // SetParent keeps world position by default.
        _child2 = (UnityEngine.GameObject)Resources.Load("Prefab/NOTIFICATION");
        _child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        _child.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }
    public void Notifi_5()
    {
        notification_controll.notifi_N = 5;
        _child2 = (UnityEngine.GameObject)Resources.Load("Prefab/NOTIFICATION");
        _child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        _child.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }
    public void Notifi_3()
    {
        notification_controll.notifi_N = 3;
        _child2 = (UnityEngine.GameObject)Resources.Load("Prefab/NOTIFICATION");
        _child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        _child.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }
    /// <summary>
    /// Leaves notifi_N as the caller set it; the casting-list code sets 39 before calling this.
    /// </summary>
    public void Notifi_()
    {
        
        _child2 = (UnityEngine.GameObject)Resources.Load("Prefab/NOTIFICATION");
        _child = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        _child.transform.SetParent(GameObject.Find("Money_panel").transform);
        _child.transform.localPosition = _child2.transform.localPosition;
        _child.transform.localScale = _child2.transform.localScale;
    }
    /// <summary>
    /// Writes every saved flag, not just the one that changed, then calls coupon_check_get so the
    /// fields hold exactly what was stored.
    /// </summary>
    public void coupon_check_set()
    {
       PlayerPrefs.SetInt("buff_auto_delet", buff_auto_delet);
       PlayerPrefs.SetInt("buff_speed_delet", buff_speed_delet);
       PlayerPrefs.SetInt("buff_all_delet", buff_all_delet);
       PlayerPrefs.SetInt("buff_ads_delet", buff_ads_delet);
       PlayerPrefs.SetInt("F100event", F100event);
       PlayerPrefs.SetInt("SHAP1000GEM", SHAP1000GEM);
       PlayerPrefs.SetInt("RTEVENTGEM", RTEVENTGEM);
       PlayerPrefs.SetInt("buff_body", buff_body);
       PlayerPrefs.SetInt("buff_speed", buff_speed);
       PlayerPrefs.SetInt("buff_auto", buff_auto);
       PlayerPrefs.SetInt("buff_exp", buff_exp);
       PlayerPrefs.SetInt("buff_income", buff_income);
       PlayerPrefs.SetInt("buff_ads", buff_ads);
       PlayerPrefs.SetInt("buff_pack_1", buff_pack_1);
       PlayerPrefs.SetInt("test_coupon", test_coupon);
       PlayerPrefs.SetInt("LIV51", LIV51);
       PlayerPrefs.SetInt("LIV251", LIV251);
       PlayerPrefs.SetInt("LIV1251", LIV1251);
       PlayerPrefs.SetInt("ALONE51", ALONE51);
       PlayerPrefs.SetInt("ALONE251", ALONE251);
       PlayerPrefs.SetInt("ALONE1251", ALONE1251);
       PlayerPrefs.SetInt("ALONE7251", ALONE7251);
       PlayerPrefs.SetInt("ALONE9251", ALONE9251);
       PlayerPrefs.SetInt("ALONE19251", ALONE19251);
       PlayerPrefs.SetInt("ALONE75251", ALONE75251);
       PlayerPrefs.SetInt("ALONE95251", ALONE95251);
       PlayerPrefs.SetInt("HPMAXRESET", HPMAXRESET);
       PlayerPrefs.SetInt("bethebest", bethebest);
       PlayerPrefs.SetInt("NewItemPackage", NewItemPackage);
       PlayerPrefs.SetInt("PMLOUNSEY", PMLOUNSEY);
       PlayerPrefs.SetInt("GSSETSIX", GSSETSIX);
       PlayerPrefs.SetInt("HOJUN_7", HOJUN_7);
       PlayerPrefs.SetInt("SSOSORRYBUG", SSOSORRYBUG);
       PlayerPrefs.SetInt("GSSETRA", GSSETRA);
       PlayerPrefs.SetInt("GSSETRBA", GSSETRBA);
       PlayerPrefs.SetInt("GSSETRSsS", GSSETRSsS);
       // Stored under "aa", matching the read in coupon_check_get.
       PlayerPrefs.SetInt("aa", GETIDOLSX);
       PlayerPrefs.SetInt("GSSETRSsS3", GSSETRSsS3);
       PlayerPrefs.SetInt("CONGRATSDD",CONGRATSDD);
       PlayerPrefs.SetInt("GSSETRSsSPP",GSSETRSsSPP);
       PlayerPrefs.SetInt("THANKTARA",THANKTARA);
       PlayerPrefs.SetInt("FIXITEM",FIXITEM);
       PlayerPrefs.SetInt("asDestroy",asDestroy);
       PlayerPrefs.SetInt("csDestroy",csDestroy);
       PlayerPrefs.SetInt("sDestroy",sDestroy);
       PlayerPrefs.SetInt("checkintreset",checkintreset);
       PlayerPrefs.SetInt("asDestroyAG",asDestroyAG);
       PlayerPrefs.SetInt("csDestroyAG",csDestroyAG);
       PlayerPrefs.SetInt("sDestroyAG",sDestroyAG);
       PlayerPrefs.SetInt("checkintresetAG",checkintresetAG);
        coupon_check_get();
    }
    /// <summary>
    /// GetInt without a default returns 0 for any missing key, so coupons never used load as 0.
    /// </summary>
    public void coupon_check_get()
    {
       buff_auto_delet = PlayerPrefs.GetInt("buff_auto_delet");
       buff_speed_delet = PlayerPrefs.GetInt("buff_speed_delet");
       buff_all_delet = PlayerPrefs.GetInt("buff_all_delet");
       buff_ads_delet = PlayerPrefs.GetInt("buff_ads_delet");
       SHAP1000GEM = PlayerPrefs.GetInt("SHAP1000GEM");
       RTEVENTGEM = PlayerPrefs.GetInt("RTEVENTGEM");
       F100event = PlayerPrefs.GetInt("F100event");
       buff_body = PlayerPrefs.GetInt("buff_body");
       buff_speed = PlayerPrefs.GetInt("buff_speed");
       buff_auto = PlayerPrefs.GetInt("buff_auto");
       buff_exp = PlayerPrefs.GetInt("buff_exp");
       buff_income = PlayerPrefs.GetInt("buff_income");
       buff_ads = PlayerPrefs.GetInt("buff_ads");
       buff_pack_1 = PlayerPrefs.GetInt("buff_pack_1");
       test_coupon = PlayerPrefs.GetInt("test_coupon");
       LIV51 = PlayerPrefs.GetInt("LIV51");
       LIV251 = PlayerPrefs.GetInt("LIV251");
       LIV1251 = PlayerPrefs.GetInt("LIV1251");
       ALONE51 = PlayerPrefs.GetInt("ALONE51");
       ALONE251 = PlayerPrefs.GetInt("ALONE251");
       ALONE1251 = PlayerPrefs.GetInt("ALONE1251");
       ALONE7251 = PlayerPrefs.GetInt("ALONE7251");
       ALONE9251 = PlayerPrefs.GetInt("ALONE9251");
       ALONE19251 = PlayerPrefs.GetInt("ALONE19251");
       ALONE75251 = PlayerPrefs.GetInt("ALONE75251");
       ALONE95251 = PlayerPrefs.GetInt("ALONE95251");
       HPMAXRESET = PlayerPrefs.GetInt("HPMAXRESET");
       bethebest = PlayerPrefs.GetInt("bethebest");
       NewItemPackage = PlayerPrefs.GetInt("NewItemPackage");
       PMLOUNSEY = PlayerPrefs.GetInt("PMLOUNSEY");
       GSSETSIX = PlayerPrefs.GetInt("GSSETSIX");
       HOJUN_7 = PlayerPrefs.GetInt("HOJUN_7");
       SSOSORRYBUG = PlayerPrefs.GetInt("SSOSORRYBUG");
       GSSETRA = PlayerPrefs.GetInt("GSSETRA");
       GSSETRBA = PlayerPrefs.GetInt("GSSETRBA");
       GSSETRSsS = PlayerPrefs.GetInt("GSSETRSsS");
       GSSETRSsS3 = PlayerPrefs.GetInt("GSSETRSsS3");
       GETIDOLSX = PlayerPrefs.GetInt("aa");
       CONGRATSDD=PlayerPrefs.GetInt("CONGRATSDD");
       GSSETRSsSPP=PlayerPrefs.GetInt("GSSETRSsSPP");
       THANKTARA=PlayerPrefs.GetInt("THANKTARA");
       FIXITEM=PlayerPrefs.GetInt("FIXITEM");
       asDestroy=PlayerPrefs.GetInt("asDestroy");
       csDestroy=PlayerPrefs.GetInt("csDestroy");
       sDestroy=PlayerPrefs.GetInt("sDestroy");
       checkintreset=PlayerPrefs.GetInt("checkintreset");
       asDestroyAG=PlayerPrefs.GetInt("asDestroyAG");
       csDestroyAG=PlayerPrefs.GetInt("csDestroyAG");
       sDestroyAG=PlayerPrefs.GetInt("sDestroyAG");
       checkintresetAG=PlayerPrefs.GetInt("checkintresetAG");
    }
    /// <summary>
    /// Plays the click sound and destroys the COUPON(Clone) panel; Unity removes it at the end of
    /// the frame, so code after this call in btn_okey keeps running.
    /// </summary>
    public void btn_exit()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        Destroy(GameObject.Find("COUPON(Clone)"));
    }
     /// <summary>
     /// Shows the SanginResultCard prefab under SETTING(Clone) at local origin with the prefab's
     /// scale; the special hair coupons call it after CheckHair.
     /// </summary>
     public void InstantCard()
        {
            Card_r = (UnityEngine.GameObject)Resources.Load("Prefab/Sangin/SanginResultCard");
            Card = (GameObject)Instantiate(Resources.Load("Prefab/Sangin/SanginResultCard"));
            Card.transform.SetParent(GameObject.Find("SETTING(Clone)").transform);
            Card.transform.localScale = Card_r.transform.localScale;
            Card.transform.localPosition=new Vector3(0,0,0);
        }

    /// <summary>
    /// Writes fixed values as strings for the four stats of hair index 239 and clothing indices
    /// 239, 244 and 245, in both the BHD_N or BAD_N keys and the matching Hair_N or Clo_N keys,
    /// plus an ID string for each item.
    /// </summary>
    public void SetItemsData()
    {
        //Actions set
        PlayerPrefs.SetString("BHD_N_" + 239 + "_cool", 0.ToString());
        PlayerPrefs.SetString("BHD_N_" + 239 + "_cute", 0.ToString());
        PlayerPrefs.SetString("BHD_N_" + 239 + "_pretty", 5.ToString());
        PlayerPrefs.SetString("BHD_N_" + 239 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_cool", 0.ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_cute", 0.ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_pretty", 5.ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Hair_N_" + 239 + "_HairID", "mh_s_30");

        PlayerPrefs.SetString("BAD_N_" + 239 + "_cool", 0.ToString());
        PlayerPrefs.SetString("BAD_N_" + 239 + "_cute", 0.ToString());
        PlayerPrefs.SetString("BAD_N_" + 239 + "_pretty", 5.ToString());
        PlayerPrefs.SetString("BAD_N_" + 239 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_cool", 0.ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_cute", 0.ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_pretty", 5.ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Clo_N_" + 239 + "_CloID", "mc_s_29");

        PlayerPrefs.SetString("BAD_N_" + 244 + "_cool", 0.ToString());
        PlayerPrefs.SetString("BAD_N_" + 244 + "_cute", 0.ToString());
        PlayerPrefs.SetString("BAD_N_" + 244 + "_pretty", 5.ToString());
        PlayerPrefs.SetString("BAD_N_" + 244 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_cool", 0.ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_cute", 0.ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_pretty", 5.ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Clo_N_" + 244 + "_CloID", "fc_s_30");

        // Index 245 uses a different split from 239 and 244: 5 in cool instead of pretty, with
        // sexy still 10.
        PlayerPrefs.SetString("BAD_N_" + 245 + "_cool", 5.ToString());
        PlayerPrefs.SetString("BAD_N_" + 245 + "_cute", 0.ToString());
        PlayerPrefs.SetString("BAD_N_" + 245 + "_pretty", 0.ToString());
        PlayerPrefs.SetString("BAD_N_" + 245 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_cool", 5.ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_cute", 0.ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_pretty", 0.ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_sexy", 10.ToString());
        PlayerPrefs.SetString("Clo_N_" + 245 + "_CloID", "fc_s_31");
    }
    /// <summary>
    /// Decides whether Sangin_Item_Box.ResultHair_N is already in the special hair inventory by
    /// scanning the MySHair_ keys: on a match it raises the item's stats with PlusHairData and
    /// stops, otherwise it appends the item with ResultNewHair. RandomShop.GotoResultSHair ends
    /// false only when a match was found, since every miss sets it true and a match breaks out
    /// right after setting it false.
    /// </summary>
    public void CheckHair()
    {
        Inventory.NumOfSHair = PlayerPrefs.GetInt("NumOfSHair", 0);

        // An empty inventory skips the scan and always adds the item.
        if (Inventory.NumOfSHair > 0)
        {
            for (int i = 0; i < Inventory.NumOfSHair; i++)
            {

                int result_HNum;
                result_HNum = PlayerPrefs.GetInt("MySHair_" + i);

                if (result_HNum == Sangin_Item_Box.ResultHair_N)
                {
                    RandomShop.GotoResultSHair = false;
                    PlusHairData();
                    break;
                }
                else
                {
                    RandomShop.GotoResultSHair = true;
                }
            }
            if (RandomShop.GotoResultSHair == true)
            {

                ResultNewHair();
            }

        }
        else
        {
            RandomShop.GotoResultSHair = true;
            ResultNewHair();
        }
    }
    /// <summary>
    /// Reads the four stored stat strings of the item, adds the base values from
    /// MainPlayerprefs.BSHD_ at the same index and stores the sums, also keeping them in the
    /// result_hair_ fields. Example: stored cool "12" with a base of 3 becomes "15". A stat key
    /// that was never written makes int.Parse throw a FormatException.
    /// </summary>
    public void PlusHairData()
    {
        string cool = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cool");
        string cute = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cute");
        string pretty = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_pretty");
        string sexy = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_sexy");

        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // Closes the coupon panel on this path as well.
        Destroy(GameObject.Find("COUPON(Clone)"));

        result_hair_cool = (int.Parse(cool) + MainPlayerprefs.BSHD_cool[Sangin_Item_Box.ResultHair_N]).ToString();
        result_hair_cute = (int.Parse(cute) + MainPlayerprefs.BSHD_cute[Sangin_Item_Box.ResultHair_N]).ToString();
        result_hair_pretty = (int.Parse(pretty) + MainPlayerprefs.BSHD_pretty[Sangin_Item_Box.ResultHair_N]).ToString();
        result_hair_sexy = (int.Parse(sexy) + MainPlayerprefs.BSHD_sexy[Sangin_Item_Box.ResultHair_N]).ToString();

        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cool", result_hair_cool);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_cute", result_hair_cute);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_pretty", result_hair_pretty);
        PlayerPrefs.SetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_sexy", result_hair_sexy);
    }
    /// <summary>
    /// Reads the item's ID and splits it at '_', then sets the saved NewSpHair flag to 1 and
    /// mirrors it into NewSHair.
    /// </summary>
    public void CheckHairType()
    {
        string hairId;
        hairId = PlayerPrefs.GetString("SHair_N_" + Sangin_Item_Box.ResultHair_N + "_HairID");

        string[] CharCuts = hairId.Split(sp);

        PlayerPrefs.SetInt("NewSpHair", 1);
        NewSHair = PlayerPrefs.GetInt("NewSpHair");
    }
    /// <summary>
    /// Appends the item at the next free index and saves the new count: with 3 items stored, the ID
    /// goes to MySHair_3 and NumOfSHair becomes 4.
    /// </summary>
    public void ResultNewHair()
    {
        PlayerPrefs.SetInt("MySHair_" + Inventory.NumOfSHair, Sangin_Item_Box.ResultHair_N);
        Inventory.NumOfSHair++;
        PlayerPrefs.SetInt("NumOfSHair", Inventory.NumOfSHair);

        CheckHairType();
    }

    /// <summary>
    /// Same scan as CheckHair for the special clothing inventory, keyed on the instance field
    /// ResultClo_N and the MySClo_ keys, with RandomShop.GotoResultSClo as the found flag.
    /// </summary>
    public void CheckClo()
    {
        Inventory.NumOfSClo = PlayerPrefs.GetInt("NumOfSClo", 0);

        if (Inventory.NumOfSClo > 0)
        {
            for (int i = 0; i < Inventory.NumOfSClo; i++)
            {
            
                int result_CNum;
                result_CNum = PlayerPrefs.GetInt("MySClo_" + i);

                if (result_CNum == ResultClo_N)
                {
                    RandomShop.GotoResultSClo = false;
                    PlusCloData();
                    break;
                }
                else
                {
                    RandomShop.GotoResultSClo = true;
                }
            }
            if (RandomShop.GotoResultSClo == true)
            {

                ResultNewClo();
            }

        }
        else
        {
            RandomShop.GotoResultSClo = true;
            ResultNewClo();
        }
    }
    /// <summary>
    /// Adds the MainPlayerprefs.BSAD_ base values to the four stored clothing stats; unlike
    /// PlusHairData it neither plays a sound nor closes the panel.
    /// </summary>
    public void PlusCloData()
    {
        string cool = PlayerPrefs.GetString("SClo_N_" + ResultClo_N + "_cool");
        string cute = PlayerPrefs.GetString("SClo_N_" + ResultClo_N + "_cute");
        string pretty = PlayerPrefs.GetString("SClo_N_" + ResultClo_N + "_pretty");
        string sexy = PlayerPrefs.GetString("SClo_N_" + ResultClo_N + "_sexy");

        result_clo_cool = (int.Parse(cool) + MainPlayerprefs.BSAD_cool[ResultClo_N]).ToString();
        result_clo_cute = (int.Parse(cute) + MainPlayerprefs.BSAD_cute[ResultClo_N]).ToString();
        result_clo_pretty = (int.Parse(pretty) + MainPlayerprefs.BSAD_pretty[ResultClo_N]).ToString();
        result_clo_sexy = (int.Parse(sexy) + MainPlayerprefs.BSAD_sexy[ResultClo_N]).ToString();

        PlayerPrefs.SetString("SClo_N_" + ResultClo_N + "_cool", result_clo_cool);
        PlayerPrefs.SetString("SClo_N_" + ResultClo_N + "_cute", result_clo_cute);
        PlayerPrefs.SetString("SClo_N_" + ResultClo_N + "_pretty", result_clo_pretty);
        PlayerPrefs.SetString("SClo_N_" + ResultClo_N + "_sexy", result_clo_sexy);
    }
    public void CheckCloType()
    {
        string cloId;
        cloId = PlayerPrefs.GetString("SClo_N_" + ResultClo_N + "_CloID");

        string[] CharCuts = cloId.Split(sp);

        PlayerPrefs.SetInt("NewSpClo", 1);
        NewSClo = PlayerPrefs.GetInt("NewSpClo");
    }
    /// <summary>
    /// Appends and counts like ResultNewHair, then also raises the inventory notice through
    /// SetInvenNotice, which the hair path does not do.
    /// </summary>
    public void ResultNewClo()
    {
        PlayerPrefs.SetInt("MySClo_" + Inventory.NumOfSClo, ResultClo_N);
        Inventory.NumOfSClo++;
        PlayerPrefs.SetInt("NumOfSClo", Inventory.NumOfSClo);
        CheckCloType();
        SetInvenNotice();
    }
    /// <summary>
    /// Saves S_InvenNotice as 1, mirrors it into RandomShop and has Main_controll update its
    /// notice; _Main_controll is only set in Start.
    /// </summary>
    public void SetInvenNotice()
    {
        PlayerPrefs.SetInt("S_InvenNotice", 1);
        RandomShop.S_InvenNotice = PlayerPrefs.GetInt("S_InvenNotice");
        _Main_controll.SetInvenNotice();
    }
    //******
    public void CheckResult()
    {
        //퀘스트
        QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat("TQ_0_traineePick_pt", 0);
        // CheckResult resolves one draw held in gacha_controll's static fields: it counts the pick
        // toward the trainee quest, then looks for the ID among group members and trainees, giving
        // an owned ID PlusSameData and a new one ResultIdolAdd. Every call counts for the quest,
        // duplicates included.
        QUEST.TQ_0_traineePick_pt++;
        PlayerPrefs.SetFloat("TQ_0_traineePick_pt", QUEST.TQ_0_traineePick_pt);
        // The count is read back after saving; the quest goal defaults to 10 when not stored.
        QUEST.TQ_0_traineePick_pt = PlayerPrefs.GetFloat("TQ_0_traineePick_pt", 0);
        QUEST.TQ_0_traineePick_max = PlayerPrefs.GetFloat("TQ_0_traineePick_max", 10);

        //퀘스트 수락한 트레이니 10명 선발
        if (QUEST.TQ_0_traineePick_pt >= QUEST.TQ_0_traineePick_max)
        {
            // Once the count reaches the goal, for example the 10th pick with the default, the
            // quest flag is saved and Main_controll on Main_panel shows its notice; this repeats
            // on each later pick while the count stays at or above the goal.
            PlayerPrefs.SetInt("Quest_Tq", 1);
            GameObject.Find("Main_panel").GetComponent<Main_controll>().SetQuestNotice();
        }

        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
        // Group data is reloaded from PlayerPrefs on each call, since the trainee coupons call
        // this many times in a row.
        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

        if (manage_company.NumOfGroups > 0)
        {
            for (int GNum = 0; GNum < manage_company.NumOfGroups; GNum++)
            {
            int numofIdolsN;
            numofIdolsN = PlayerPrefs.GetInt("NumofIdols_" + GNum);

                for (int INum = 0; INum < numofIdolsN; INum++)
                {
                    string result_M;
                    result_M = PlayerPrefs.GetString("Idol_Member_Numbers_" + GNum + "_" + INum);

                    // The int ID is turned into text and compared with the stored member string,
                    // so 142 matches "142".
                    if (gacha_controll.Result_Numbers_i.ToString() == result_M)
                    {
                        PlusSameData();
                        gacha_controll.GotoResult = false;
                        // A match in a group returns from the whole method, so the trainee list is
                        // not scanned and nothing is added.
                        return;
                    }
                    else
                    {
                       gacha_controll.GotoResult = true;
                    }
                }
            }
        }

        //트레이니
        manage_Trainee.NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);

        if (manage_Trainee.NumofTrainees > 0)
        {
            for (int i = 0; i < manage_Trainee.NumofTrainees; i++)
            {
                string result_M;
                result_M = PlayerPrefs.GetString("Trainee_Numbers_" + i);

                if (gacha_controll.Result_Numbers_i.ToString() == result_M)
                {
                    PlusSameData();
                    gacha_controll.GotoResult = false;
                    // On a trainee match the loop stops with GotoResult false; each earlier miss
                    // had set it true.
                    break;
                }
                else
                {
                   gacha_controll.GotoResult = true;
                }
            }
        }

        // With no trainees the loop above does not run, so the flag is set here; with no match in
        // a non-empty list the last miss already left it true.
        if (manage_Trainee.NumofTrainees == 0)
        {
           gacha_controll.GotoResult = true;
        }
        if (gacha_controll.GotoResult == true)
        {
            // Only an ID found in no group and no trainee slot reaches ResultIdolAdd.
            ResultIdolAdd();
        }

    }
    /// <summary>
    /// Adds one more copy of the base stats of the drawn ID to its stored stats. The six skill
    /// stats parse as long; fan parses as float and truncates to long, and its new sum goes into
    /// fan_f so CalculRank can set the rank before the stats are written back. Example: stored fan
    /// "1500.7" with a base fan of 600 gives 2100, rank D-, stored as "2100". A missing stat key
    /// makes the Parse calls throw.
    /// </summary>
    public void PlusSameData()
    {
        gacha_controll.GotoResult = false;

        string result_sing;
        string result_dance;
        string result_variety;
        string result_act;
        string result_write;
        string result_comp;
        string result_fan;

        result_sing = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_sing");
        result_dance = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_dance");
        result_variety = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_variety");
        result_act = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_act");
        result_write = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_write");
        result_comp = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_comp");
        result_fan = PlayerPrefs.GetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan");

        long HoldbCD_sing = long.Parse(result_sing);
        long HoldbCD_dance = long.Parse(result_dance);
        long HoldbCD_variety = long.Parse(result_variety);
        long HoldbCD_act = long.Parse(result_act);
        long HoldbCD_write = long.Parse(result_write);
        long HoldbCD_comp = long.Parse(result_comp);
        fan_f = float.Parse(result_fan);
        // Casting to long drops the fraction, so a stored fan of 1500.7 becomes 1500.
        long HoldBCD_fan = (long)fan_f;
        fan_f = HoldBCD_fan + MainPlayerprefs.BCD_fan[gacha_controll.Result_Numbers_i];

        // Runs after fan_f holds the new total and before the stats are saved; CalculRank only
        // reads fan_f.
        CalculRank();

        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_sing", (HoldbCD_sing + MainPlayerprefs.BCD_sing[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_dance", (HoldbCD_dance + MainPlayerprefs.BCD_dance[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_variety", (HoldbCD_variety + MainPlayerprefs.BCD_variety[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_act", (HoldbCD_act + MainPlayerprefs.BCD_act[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_write", (HoldbCD_write + MainPlayerprefs.BCD_write[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_comp", (HoldbCD_comp + MainPlayerprefs.BCD_comp[gacha_controll.Result_Numbers_i]).ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan", (HoldBCD_fan + MainPlayerprefs.BCD_fan[gacha_controll.Result_Numbers_i]).ToString());
    }
    /// <summary>
    /// Sets resultcard_trainee.OwnRank from the fan total in fan_f. Each letter band is split into
    /// minus, plain and plus parts, and the inner ranges cover each outer range without gaps, so
    /// exactly one inner test matches. For example 7500 falls in the D band (1000 to 29999) and
    /// then in 5000 to 9999, giving "D". A negative total matches no band and leaves OwnRank
    /// unchanged.
    /// </summary>
    public void CalculRank()
    {
         long NewFan1 = (long)fan_f;
         //F
          if(NewFan1 >=         0 &&    NewFan1<   1000)
          {
            // F band: below 100 is F-, 100 to 499 is F, 500 to 999 is F+.
            if(NewFan1 >=         0 &&    NewFan1<   100)
            {
             resultcard_trainee.OwnRank = "F-";
            }
            if(NewFan1 >=         100 &&    NewFan1<   500)
            {
             resultcard_trainee.OwnRank = "F";
            }
            if(NewFan1 >=         500 &&    NewFan1<   1000)
            {
             resultcard_trainee.OwnRank = "F+";
            }
          }
          //D
          if(NewFan1 >=     1000 &&    NewFan1<   30000)
          {
            // D band: 1000 to 4999 is D-, 5000 to 9999 is D, 10000 to 29999 is D+.
            if(NewFan1 >=     1000 &&    NewFan1<   5000)
            {
             resultcard_trainee.OwnRank = "D-";
            }
            if(NewFan1 >=     5000 &&    NewFan1<   10000)
            {
             resultcard_trainee.OwnRank = "D";
            }
            if(NewFan1 >=    10000 &&   NewFan1<   30000)
            {
             resultcard_trainee.OwnRank = "D+";
            }
          }
          //C
          if(NewFan1 >=        30000 &&    NewFan1<   200000)
          {
            // C band: 30000 to 49999 is C-, 50000 to 99999 is C, 100000 to 199999 is C+.
            if(NewFan1 >=        30000 &&    NewFan1<   50000)
            {
             resultcard_trainee.OwnRank = "C-";
            }
            if(NewFan1 >=        50000 &&    NewFan1<   100000)
            {
             resultcard_trainee.OwnRank = "C";
            }
            if(NewFan1 >=   100000 &&    NewFan1<   200000)
            {
             resultcard_trainee.OwnRank = "C+";
            }
          }
          //B
          if(NewFan1 >=      200000 &&    NewFan1<   3000000)
          {
            // B band: 200000 to 499999 is B-, 500000 to 999999 is B, 1000000 to 2999999 is B+.
            if(NewFan1 >=      200000 &&    NewFan1<   500000)
            {
             resultcard_trainee.OwnRank = "B-";
            }
            if(NewFan1 >=      500000 &&    NewFan1<   1000000)
            {
             resultcard_trainee.OwnRank = "B";
            }
            if(NewFan1 >=    1000000 &&    NewFan1<   3000000)
            {
             resultcard_trainee.OwnRank = "B+";
            }
          }
          //A
          if(NewFan1 >=     3000000 &&    NewFan1<   20000000)
          {
            // A band: 3 million up to 5 million is A-, then A up to 10 million, then A+ up to 20
            // million.
            if(NewFan1 >=     3000000 &&    NewFan1<   5000000)
            {
              resultcard_trainee.OwnRank = "A-";
            }
            if(NewFan1 >=     5000000 &&    NewFan1<   10000000)
            {
             resultcard_trainee.OwnRank = "A";
            }
            if(NewFan1 >=   10000000 &&    NewFan1<   20000000)
            {
              resultcard_trainee.OwnRank = "A+";
            }
          }
          //S
          if(NewFan1 >=    20000000 &&    NewFan1<   200000000)
          {
            // S band: 20 million up to 50 million is S-, then S up to 100 million, then S+ up to
            // 200 million.
            if(NewFan1 >=   20000000 &&    NewFan1<   50000000)
            {
             resultcard_trainee.OwnRank = "S-";
            }
            if(NewFan1 >=   50000000 &&    NewFan1<   100000000)
            {
             resultcard_trainee.OwnRank = "S";
            }
            if(NewFan1 >=  100000000 &&    NewFan1<   200000000)
            {
             resultcard_trainee.OwnRank = "S+";
            }
          }
          //SS
          if(NewFan1 >=      200000000 &&    NewFan1<   2000000000)
          {
            // SS band: 200 million up to 500 million is SS-, then SS up to 1 billion, then SS+ up
            // to 2 billion.
            if(NewFan1 >=    200000000 &&    NewFan1<   500000000)
            {
             resultcard_trainee.OwnRank = "SS-";
            }
            if(NewFan1 >=    500000000 &&    NewFan1<   1000000000)
            {
             resultcard_trainee.OwnRank = "SS";
            }
            if(NewFan1 >=   1000000000 &&    NewFan1<   2000000000)
            {
             resultcard_trainee.OwnRank = "SS+";
            }
          }
          //P
          if(   NewFan1 >=   2000000000)
          {
            // P band has no upper bound: P- from 2 billion, P from 5 billion, P+ from 10 billion
            // up; these literals exceed the int range and are compared as long.
            if(NewFan1 >=    2000000000 &&    NewFan1<   5000000000)
            {
             resultcard_trainee.OwnRank = "P-";
            }
            if(NewFan1 >=    5000000000 &&    NewFan1<   10000000000)
            {
             resultcard_trainee.OwnRank = "P";
            }
            if(NewFan1 >=   10000000000)
            {
             resultcard_trainee.OwnRank = "P+";
            }
          }

    }


    /// <summary>
    /// Appends the drawn ID as a new trainee and seeds its saved record from the base tables in
    /// MainPlayerprefs: six skill stats and fan as strings, HP, HPmax and passion at 100, age, and
    /// basic hair and clothing, while special items, item numbers, SNS flags and two event flags
    /// are cleared. It does not check the trainee limit; callers do. Example: with 4 trainees the
    /// count becomes 5 and the ID and sex go under index 4.
    /// </summary>
    public void ResultIdolAdd()
    {
        //퀘스트
        QuestCheck();

        gacha_controll.GotoResult = true;
        manage_Trainee.NumofTrainees++;
        PlayerPrefs.SetInt("NumofTrainees", manage_Trainee.NumofTrainees);

        // The new trainee's index is the count minus one, so the count must be raised before these
        // two writes.
        PlayerPrefs.SetString("Trainee_Numbers_" + (manage_Trainee.NumofTrainees - 1), gacha_controll.Result_Numbers_i.ToString());
        PlayerPrefs.SetString("Trainee_Sex_" + (manage_Trainee.NumofTrainees - 1), gacha_controll.Result_Sex);
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_sing", MainPlayerprefs.BCD_sing[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_dance", MainPlayerprefs.BCD_dance[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_variety", MainPlayerprefs.BCD_variety[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_act", MainPlayerprefs.BCD_act[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_write", MainPlayerprefs.BCD_write[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_comp", MainPlayerprefs.BCD_comp[gacha_controll.Result_Numbers_i].ToString());
        PlayerPrefs.SetString("Char_N_" + gacha_controll.Result_Numbers_i + "_fan", MainPlayerprefs.BCD_fan[gacha_controll.Result_Numbers_i].ToString());

        PlayerPrefs.SetFloat("Me_Idol_HP_" + gacha_controll.Result_Numbers_i, 100);
        PlayerPrefs.SetFloat("Me_Idol_HPmax_" + gacha_controll.Result_Numbers_i, 100);
        PlayerPrefs.SetFloat("Me_Idol_Passion_" + gacha_controll.Result_Numbers_i, 100);
        PlayerPrefs.SetInt("Me_Idol_age_" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_age[gacha_controll.Result_Numbers_i]);

        PlayerPrefs.SetString("IdolSpHair" + gacha_controll.Result_Numbers_i, null);
        PlayerPrefs.SetString("IdolSpClo" + gacha_controll.Result_Numbers_i, null);

        PlayerPrefs.SetString("IdolHair" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_Basic_Hair[gacha_controll.Result_Numbers_i]);
        PlayerPrefs.SetString("IdolClo" + gacha_controll.Result_Numbers_i, MainPlayerprefs.BCD_Basic_Clo[gacha_controll.Result_Numbers_i]);

        PlayerPrefs.SetString("IdolHair_Number" + gacha_controll.Result_Numbers_i, null);
        PlayerPrefs.SetString("IdolClo_Number" + gacha_controll.Result_Numbers_i, null);
        PlayerPrefs.SetString("IdolSpHair_Number" + gacha_controll.Result_Numbers_i, null);
        PlayerPrefs.SetString("IdolSpClo_Number" + gacha_controll.Result_Numbers_i, null);

        PlayerPrefs.SetInt("SNS_have_Insta" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("SNS_have_Face" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("SNS_have_Twi" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("SNS_have_You" + gacha_controll.Result_Numbers_i, 0);

        PlayerPrefs.SetInt("EventVera_s" + gacha_controll.Result_Numbers_i, 0);
        PlayerPrefs.SetInt("EventVera_s_b" + gacha_controll.Result_Numbers_i, 0);

        int _Achieve_1 = PlayerPrefs.GetInt("GPGS_Achieve_1", 0);
        int New_Casting = PlayerPrefs.GetInt("GPGS_Casting_N" + gacha_controll.Result_Numbers_i, 0);

        // The achievement counter rises only the first time an ID is ever cast, because the per-ID
        // GPGS_Casting_N key stays 1 afterwards; casting the same character again later adds
        // nothing.
        if (New_Casting == 0)
        {
            GPGS_controll.GPGS_Achieve_1 = _Achieve_1 + 1;
            PlayerPrefs.SetInt("GPGS_Achieve_1", GPGS_controll.GPGS_Achieve_1);
            PlayerPrefs.SetInt("GPGS_Casting_N" + gacha_controll.Result_Numbers_i, 1);
            GPGS_controll.Achieve_casting();
        }




    }
    /// <summary>
    /// Marks the ID in Quest_Idol_N_ as obtained; ResultIdolAdd calls this before anything else.
    /// </summary>
    public void QuestCheck()
    {
        PlayerPrefs.SetInt("Quest_Idol_N_" + gacha_controll.Result_Numbers_i, 1);
    }
    /// <summary>
    /// Shows notification 11 through the separate Noti fields when the trainee roster has no room.
    /// </summary>
    public void CannotCasting()
    {
        notification_controll.notifi_N = 11;
        Noti_r = (UnityEngine.GameObject)Resources.Load("Prefab/NOTIFICATION");
        Noti = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION"));
        Noti.transform.SetParent(GameObject.Find("Money_panel").transform);
        Noti.transform.localPosition = Noti_r.transform.localPosition;
        Noti.transform.localScale = Noti_r.transform.localScale;

    }
    /// <summary>
    /// Group index chosen by the removal codes in btn_okey before they call Expulsion.
    /// </summary>
    private int ExpulsionCouponN;
    /// <summary>
    /// Fields rather than locals, reused as loop counters in Expulsion.
    /// </summary>
    private int groupIndex, slotIndex;
    /// <summary>
    /// Removes the group at ExpulsionCouponN. It logs the removal to the company history, reads
    /// every per-group saved key into parallel lists, and either shifts later groups down one index
    /// or, for the last group, clears its keys. Member slots, limits and counts then move down the
    /// same way; finally the group count drops by one, the current group resets to 0 and producing
    /// state is cleared.
    /// </summary>
    public void Expulsion()
    {
        // An index at or beyond the saved group count stops here with no change; with 2 groups,
        // index 2 returns at once.
        if (ExpulsionCouponN >= PlayerPrefs.GetInt("NumOfGroups")) return;   // no such group

        //역사 등록
         manage_company. Static_CompanyOperateP_setting();
        string CompanyHistoryData;
        string GName_;
        // The history string defaults to "." and gains one line per removal, in the form
        // period:name=3.
        CompanyHistoryData =  PlayerPrefs.GetString("CompanyHistory_st", ".");
        GName_ = PlayerPrefs.GetString("GroupName_" + ExpulsionCouponN); 
        PlayerPrefs.SetString("CompanyHistory_st",CompanyHistoryData+"\n"+manage_company.CompanyOperatingPeriod+":"+GName_+"=3" );

        manage_company.NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

        // NowGroup_N is set to the removed index for the steps below and reset to 0 at the end.
        IdolGroup.NowGroup_N = ExpulsionCouponN;

        // One list per saved per-group key; each gets one entry per group in index order, so all
        // lists stay aligned.
        List<int> Eventfestival_1 = new List<int>();
        List<int> Eventfestival_b_1 = new List<int>();
        List<int> EventVera_1 = new List<int>();
        List<int> EventVera_b_1 = new List<int>();
        List<int> EventHomeMaster_1 = new List<int>();
        List<int> EventHomMaster_b_1 = new List<int>();
        List<int> ContractYear_1 = new List<int>();
        List<int> ContractCheck_1 = new List<int>();
        List<int> year_1 = new List<int>();
        List<int> month_1 = new List<int>();
        List<int> NumofTitle_1 = new List<int>();
        List<string> GroupName_1 = new List<string>();
        List<string> Group_Gender_1 = new List<string>();
        List<string> FanClubName_1 = new List<string>();
        List<string> ResultStick_ID_1 = new List<string>();
        List<string> GroupTitleNumber_1 = new List<string>();
        List<string> all_RS_1 = new List<string>();
        List<string> Group_TotalProfit_1 = new List<string>();
        List<float> new_all_RS_1 = new List<float>();
        List<float> new_all_MS_1 = new List<float>();
        List<float> new_all_YV_1 = new List<float>();
        List<int> SanginApear_1 = new List<int>();
        List<int> AkYukDaeApear_1 = new List<int>();
        List<int> album_N1_1 = new List<int>();
        List<int> Sche_Made_1 = new List<int>();
        List<int> ConcertTimes_1 = new List<int>();

        for (int i = 0; i < manage_company.NumOfGroups; i++)
        {

            GroupName_1.Add(PlayerPrefs.GetString("GroupName_" + i));
            Eventfestival_1.Add(PlayerPrefs.GetInt("Eventfestival" + i));
            Eventfestival_b_1.Add(PlayerPrefs.GetInt("Eventfestival_b" + i));

            EventVera_1.Add(PlayerPrefs.GetInt("EventVera" + i));
            EventVera_b_1.Add(PlayerPrefs.GetInt("EventVera_b" + i));

            EventHomeMaster_1.Add(PlayerPrefs.GetInt("EventHomeMaster" + i));
            EventHomMaster_b_1.Add(PlayerPrefs.GetInt("EventHomMaster_b" + i));

            ContractYear_1.Add(PlayerPrefs.GetInt("ContractYear" + i));
            ContractCheck_1.Add(PlayerPrefs.GetInt("ContractCheck" + i));

            year_1.Add(PlayerPrefs.GetInt("year_" + i));
            month_1.Add(PlayerPrefs.GetInt("month_" + i));

            NumofTitle_1.Add(PlayerPrefs.GetInt("NumofTitle" + i, 0));

            Group_Gender_1.Add(PlayerPrefs.GetString("Group_Gender_" + i));

            FanClubName_1.Add(PlayerPrefs.GetString("FanClubName_" + i));

            ResultStick_ID_1.Add(PlayerPrefs.GetString("ResultStick_ID_" + i));

            GroupTitleNumber_1.Add(PlayerPrefs.GetString("GroupTitleNumber" + i));

            all_RS_1.Add(PlayerPrefs.GetString("all_RS_" + i));

            Group_TotalProfit_1.Add(PlayerPrefs.GetString("Group_TotalProfit_" + i));

            new_all_RS_1.Add(PlayerPrefs.GetFloat("new_all_RS_" + i));

            new_all_MS_1.Add(PlayerPrefs.GetFloat("new_all_MS_" + i));

            new_all_YV_1.Add(PlayerPrefs.GetFloat("new_all_YV_" + i));

            SanginApear_1.Add(PlayerPrefs.GetInt("SanginApear_" + i));

            AkYukDaeApear_1.Add(PlayerPrefs.GetInt("AkYukDaeApear_" + i));

            album_N1_1.Add(PlayerPrefs.GetInt("album_N" + i));

            Sche_Made_1.Add(PlayerPrefs.GetInt("Sche_Made_" + i));

            ConcertTimes_1.Add(PlayerPrefs.GetInt("ConcertTimes_" + i));

        }

        // Not the last group: the same index is removed from every list and each remaining entry
        // is written back at its new position, moving every later group down one. For example,
        // removing group 0 of 3 writes old group 1 to index 0 and old group 2 to index 1; this
        // branch does not rewrite index 2.
        if (IdolGroup.NowGroup_N < manage_company.NumOfGroups - 1)
        {
            //덕지덕지 누르기
            GroupName_1.RemoveAt(IdolGroup.NowGroup_N);

            Group_Gender_1.RemoveAt(IdolGroup.NowGroup_N);
            FanClubName_1.RemoveAt(IdolGroup.NowGroup_N);

            ResultStick_ID_1.RemoveAt(IdolGroup.NowGroup_N);

            EventVera_1.RemoveAt(IdolGroup.NowGroup_N);
            EventVera_b_1.RemoveAt(IdolGroup.NowGroup_N);
            EventHomeMaster_1.RemoveAt(IdolGroup.NowGroup_N);
            EventHomMaster_b_1.RemoveAt(IdolGroup.NowGroup_N);
            ContractYear_1.RemoveAt(IdolGroup.NowGroup_N);
            ContractCheck_1.RemoveAt(IdolGroup.NowGroup_N);

            year_1.RemoveAt(IdolGroup.NowGroup_N);
            month_1.RemoveAt(IdolGroup.NowGroup_N);
            NumofTitle_1.RemoveAt(IdolGroup.NowGroup_N);

            GroupTitleNumber_1.RemoveAt(IdolGroup.NowGroup_N);

            all_RS_1.RemoveAt(IdolGroup.NowGroup_N);

            Group_TotalProfit_1.RemoveAt(IdolGroup.NowGroup_N);

            new_all_RS_1.RemoveAt(IdolGroup.NowGroup_N);

            new_all_MS_1.RemoveAt(IdolGroup.NowGroup_N);

            new_all_YV_1.RemoveAt(IdolGroup.NowGroup_N);

            SanginApear_1.RemoveAt(IdolGroup.NowGroup_N);

            AkYukDaeApear_1.RemoveAt(IdolGroup.NowGroup_N);

            album_N1_1.RemoveAt(IdolGroup.NowGroup_N);

            Sche_Made_1.RemoveAt(IdolGroup.NowGroup_N);

            ConcertTimes_1.RemoveAt(IdolGroup.NowGroup_N);

            Eventfestival_1.RemoveAt(IdolGroup.NowGroup_N);
            Eventfestival_b_1.RemoveAt(IdolGroup.NowGroup_N);

            // Any list's Count gives the new group count, since all lists lost exactly one entry.
            for (int i = 0; i < Eventfestival_b_1.Count; i++)
            {

                PlayerPrefs.SetInt("Eventfestival_b" + i, Eventfestival_b_1[i]);
                PlayerPrefs.SetInt("Eventfestival" + i, Eventfestival_1[i]);



                PlayerPrefs.SetString("GroupName_" + i, GroupName_1[i]);

                PlayerPrefs.SetString("Group_Gender_" + i, Group_Gender_1[i]);

                PlayerPrefs.SetString("FanClubName_" + i, FanClubName_1[i]);

                PlayerPrefs.SetString("ResultStick_ID_" + i, ResultStick_ID_1[i]);

                PlayerPrefs.SetInt("EventVera" + i, EventVera_1[i]);

                PlayerPrefs.SetInt("EventVera_b" + i, EventVera_b_1[i]);
                PlayerPrefs.SetInt("EventHomeMaster" + i, EventHomeMaster_1[i]);

                PlayerPrefs.SetInt("EventHomMaster_b" + i, EventHomMaster_b_1[i]);


                PlayerPrefs.SetInt("ContractYear" + i, ContractYear_1[i]);

                PlayerPrefs.SetInt("ContractCheck" + i, ContractCheck_1[i]);

                PlayerPrefs.SetInt("year_" + i, year_1[i]);

                PlayerPrefs.SetInt("month_" + i, month_1[i]);

                PlayerPrefs.SetInt("NumofTitle" + i, NumofTitle_1[i]);

                PlayerPrefs.SetString("GroupTitleNumber" + i, GroupTitleNumber_1[i]);

                PlayerPrefs.SetString("all_RS_" + i, all_RS_1[i]);

                PlayerPrefs.SetString("Group_TotalProfit_" + i, Group_TotalProfit_1[i]);

                PlayerPrefs.SetFloat("new_all_RS_" + i, new_all_RS_1[i]);

                PlayerPrefs.SetFloat("new_all_MS_" + i, new_all_MS_1[i]);

                PlayerPrefs.SetFloat("new_all_YV_" + i, new_all_YV_1[i]);

                PlayerPrefs.SetInt("SanginApear_" + i, SanginApear_1[i]);

                PlayerPrefs.SetInt("AkYukDaeApear_" + i, AkYukDaeApear_1[i]);

                PlayerPrefs.SetInt("album_N" + i, album_N1_1[i]);

                PlayerPrefs.SetInt("Sche_Made_" + i, Sche_Made_1[i]);

                PlayerPrefs.SetInt("ConcertTimes_" + i, ConcertTimes_1[i]);
            }
        }

        // The last group needs no shifting, so its keys are cleared to null or 0.
        if (IdolGroup.NowGroup_N == manage_company.NumOfGroups - 1)
        {
            PlayerPrefs.SetString("GroupName_" + IdolGroup.NowGroup_N, null);

            PlayerPrefs.SetInt("Eventfestival" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("Eventfestival_b" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("EventVera" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("EventVera_b" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("EventHomeMaster" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("EventHomMaster_b" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("ContractYear" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("ContractCheck" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("year_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("month_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("NumofTitle" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetString("Group_Gender_" + IdolGroup.NowGroup_N, null);

            PlayerPrefs.SetString("FanClubName_" + IdolGroup.NowGroup_N, null);

            PlayerPrefs.SetString("ResultStick_ID_" + IdolGroup.NowGroup_N, null);

            PlayerPrefs.SetString("GroupTitleNumber" + IdolGroup.NowGroup_N, null);

            PlayerPrefs.SetString("all_RS_" + IdolGroup.NowGroup_N, null);

            PlayerPrefs.SetString("Group_TotalProfit_" + IdolGroup.NowGroup_N, null);

            PlayerPrefs.SetFloat("new_all_RS_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetFloat("new_all_MS_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetFloat("new_all_YV_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("SanginApear_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("AkYukDaeApear_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("album_N" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);

            PlayerPrefs.SetInt("ConcertTimes_" + IdolGroup.NowGroup_N, 0);
        }

        // Member count of the removed group, read before any member keys change.
        int _NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        if (IdolGroup.NowGroup_N < manage_company.NumOfGroups - 1)
        {
            for (int slot = 0; slot < _NumofIdols; slot++)
            {
                // Clears the removed group's occupied slots and zeroes its member count and limit,
                // so the loop below sees it as empty.
                PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + slot, null);
            }

            PlayerPrefs.SetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 0);
            PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 0);

            // Cascades members down one group: at each index from the removed one upward, any of
            // the ten slots 0 to 9 that reads back empty takes the same slot from the next group,
            // which is then cleared.
            for (groupIndex = IdolGroup.NowGroup_N; groupIndex < manage_company.NumOfGroups; groupIndex++)
            {
                for (slotIndex = 0; slotIndex < 10; slotIndex++)
                {
                    string memberNumber = PlayerPrefs.GetString("Idol_Member_Numbers_" + groupIndex + "_" + slotIndex);
                    if (memberNumber == string.Empty)
                    {
                        memberNumber = PlayerPrefs.GetString("Idol_Member_Numbers_" + (groupIndex + 1) + "_" + slotIndex);

                        PlayerPrefs.SetString("Idol_Member_Numbers_" + groupIndex + "_" + slotIndex, memberNumber);
                        PlayerPrefs.SetString("Idol_Member_Numbers_" + (groupIndex + 1) + "_" + slotIndex, null);
                    }
                }

                int idolCount = PlayerPrefs.GetInt("NumofIdols_" + groupIndex);
                int memberLimit = PlayerPrefs.GetInt("Memeber_N_limit_" + groupIndex);

                // Limit and count move down the same way when they read 0. Example with counts 4,
                // 5 and 3, removing group 0: group 0 takes 5 and group 1 becomes 0, then group 1
                // takes 3 and group 2 becomes 0, then group 2 reads the absent group 3 and stays
                // 0, giving 5, 3 and 0.
                if (memberLimit == 0)
                {
                    memberLimit = PlayerPrefs.GetInt("Memeber_N_limit_" + (groupIndex + 1));

                    PlayerPrefs.SetInt("Memeber_N_limit_" + groupIndex, memberLimit);
                    PlayerPrefs.SetInt("Memeber_N_limit_" + (groupIndex + 1), 0);
                }
                if (idolCount == 0)
                {
                    idolCount = PlayerPrefs.GetInt("NumofIdols_" + (groupIndex + 1));

                    PlayerPrefs.SetInt("NumofIdols_" + groupIndex, idolCount);
                    PlayerPrefs.SetInt("NumofIdols_" + (groupIndex + 1), 0);
                }
            }
        }
        // For the last group the slots are cleared, with its limit and count zeroed inside the
        // same loop.
        if (IdolGroup.NowGroup_N == manage_company.NumOfGroups - 1)
        {
            for (slotIndex = 0; slotIndex < _NumofIdols; slotIndex++)
            {
                PlayerPrefs.SetString("Idol_Member_Numbers_" + IdolGroup.NowGroup_N + "_" + slotIndex, null);
                PlayerPrefs.SetInt("Memeber_N_limit_" + IdolGroup.NowGroup_N, 0);
                PlayerPrefs.SetInt("NumofIdols_" + IdolGroup.NowGroup_N, 0);
            }
        }

        //다시 초기화
        manage_company. NumOfGroups--;
        // The lowered count is saved and read back, so memory and PlayerPrefs hold the same value.
        PlayerPrefs.SetInt("NumOfGroups", manage_company.NumOfGroups);
        manage_company. NumOfGroups = PlayerPrefs.GetInt("NumOfGroups");

        // The current group resets to 0, and that group's Sche_Made_ key is set to 0.
        PlayerPrefs.SetInt("NowGroup_N", 0);
        IdolGroup.NowGroup_N = PlayerPrefs.GetInt("NowGroup_N");
        PlayerPrefs.SetInt("Sche_Made_" + IdolGroup.NowGroup_N, 0);
        // Idol_Numbers_List is replaced by a new array sized to the new group count.
        manage_company.Idol_Numbers_List = new string[manage_company.NumOfGroups];

        date_controll.date_update();

        // Producing state is reset as in the checkintreset code, then Main_controll on Main_panel
        // is told to refresh it.
        Producing_controll.ProducingNow = 0;
        concert_notifi.concert_chcek_int =0;
        PlayerPrefs.SetInt("ProducingNow", Producing_controll.ProducingNow);
        Producing_controll.ProducingNow = PlayerPrefs.GetInt("ProducingNow");

        GameObject.Find("Main_panel").GetComponent<Main_controll>().SetProducingNow();

        // A GameObject converts to false when Find returns null, so the album panel is destroyed
        // only if one is active.
        if(GameObject.Find("Album_sell(Clone)"))
        {
            GameObject.Destroy(GameObject.Find("Album_sell(Clone)"));
        }
        
    }
}
