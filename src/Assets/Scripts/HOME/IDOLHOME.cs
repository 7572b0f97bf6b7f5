/*
 * Draws a home scene from saved progress. Start copies room sprite indices and level values out of
 * PlayerPrefs into static fields, then runs idol_home_check, SetIDOLHOME, SetInterior and
 * SetRoomMateThumnails_1 in that order. SetIDOLHOME turns home_lv into the tier HOME_N, which
 * picks the background and how many room images are shown. SetInterior must come after it because
 * it reads HOME_N to place the van, and it maps each room level onto one of twenty furniture
 * sprites. The roommate pass blanks every thumbnail slot, reads saved roommate numbers per room
 * and slot, and hands each found one to SetRoomMateThumnails_2 through the shared room_N and
 * slot_N fields; MemberResetBtn and SetFalseTeacherImg hide selection markers and teacher icons
 * found by object name.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every setup method writes straight into the Inspector-assigned Image fields and arrays, so each
/// of them must be wired before Start runs or the first access to a missing one fails.
/// </summary>
public class IDOLHOME : MonoBehaviour
{
    /// <summary>
    /// Replaced in SetIDOLHOME with Home/home_0 to Home/home_4 according to HOME_N.
    /// </summary>
    public Image BackGround_img;

    // fixed params
    public static int HOME_N;
    /// <summary>
    /// Sprite indices per area, read in Start with default 0 and used in SetInterior as the number
    /// after Home/living_, Home/toilet_ and Home/room_. HOME_N above is not loaded from PlayerPrefs
    /// but derived by SetIDOLHOME. Being static, all of these are shared by every instance,
    /// readable from other classes, and keep their values after this object is destroyed.
    /// </summary>
    public static int Living_N;
    public static int Toilet_N;
    public static int Room0_N;
    public static int Room1_N;
    public static int Room2_N;
    public static int Room3_N;
    public static int Room4_N;

    /// <summary>
    /// Assigned only in Start, by finding Main_panel, and used only by MemberResetBtn, so that
    /// handler relies on Start having run.
    /// </summary>
    Main_controll _Main_controll;


    // params need to save
    public Image living_Img;
    /// <summary>
    /// Room1_Img to Room4_Img are also switched on or off by SetIDOLHOME, while Room0_Img,
    /// living_Img and Toilet_Img are never hidden here.
    /// </summary>
    public Image Toilet_Img;
    public Image Room0_Img;
    public Image Room1_Img;
    public Image Room2_Img;
    public Image Room3_Img;
    public Image Room4_Img;
    /// <summary>
    /// Furniture images, one per area. The room ones are shifted by one against the level names:
    /// Fur_Room0_Img follows room1_lv, Fur_Room1_Img follows room2_lv, up to Fur_Room4_Img
    /// following room5_lv.
    /// </summary>
    public Image Fur_living_Img;
    public Image Fur_kitchen_Img;
    public Image Fur_Toilet_Img;
    public Image Fur_Room0_Img;
    public Image Fur_Room1_Img;
    public Image Fur_Room2_Img;
    public Image Fur_Room3_Img;
    public Image Fur_Room4_Img;
    /// <summary>
    /// SetInterior sets its sprite from office_controll.Ven_N, resizes it to the sprite's native
    /// size and moves it for the current HOME_N.
    /// </summary>
    public Image ven_Img;

    /// <summary>
    /// Hair thumbnail slots for rooms 0 to 4. Each array is indexed with 0 and 1, so it needs at
    /// least two elements; SetRoomMateThumnails_2 picks the array from room_N (2 selects RM_0, 6
    /// selects RM_4) and the element from slot_N.
    /// </summary>
    public Image[] RM_0;
    public Image[] RM_1;
    public Image[] RM_2;
    public Image[] RM_3;
    public Image[] RM_4;

    /// <summary>
    /// Second thumbnail layer with the same layout, for the extra hair. Every element needs an
    /// Animator component, because the Animator of every slot is disabled in SetRoomMateThumnails_1
    /// and may be enabled again in SetRoomMateThumnails_2.
    /// </summary>
    public Image[] RM_Sp0;
    public Image[] RM_Sp1;
    public Image[] RM_Sp2;
    public Image[] RM_Sp3;
    public Image[] RM_Sp4;

    /// <summary>
    /// Scroll content whose height idol_home_check sets from the BUFF_AD flag.
    /// </summary>
    public GameObject scroll_list;


    // etc
    public static int living_lv; // living room
    /// <summary>
    /// Levels loaded in Start with default 1. home_lv drives the HOME_N tier; the others pick
    /// furniture sprites in bands of five. Other classes can change these statics, but the images
    /// only follow after SetIDOLHOME or SetInterior runs again.
    /// </summary>
    public static int kitchen_lv; // kitchen
    public static int bathroom_lv; // bathroom
    public static int room1_lv; // room 1
    public static int room2_lv; // room 2
    public static int room3_lv; // room 3
    public static int room4_lv; // room 4
    public static int room5_lv; // room 5
    public static int home_lv;
    
    /// <summary>
    /// Loop counters kept as fields rather than locals because SetRoomMateThumnails_2 reads them to
    /// know which array and slot to fill. When the loop in SetRoomMateThumnails_1 finishes, room_N
    /// holds 7 and slot_N holds 2.
    /// </summary>
    int room_N, slot_N;
    /// <summary>
    /// Roommate number chosen in SetRoomMateThumnails_2; it indexes MainPlayerprefs.BCD_Basic_Hair
    /// and is appended to the hair PlayerPrefs keys.
    /// </summary>
    int IDOL_N;

    /// <summary>
    /// Reads BUFF_AD from PlayerPrefs, which gives 0 when the key is absent, into the static
    /// shop_controll.BUFF_AD, then sizes scroll_list from it.
    /// </summary>
    public void idol_home_check()
    {
        shop_controll.BUFF_AD = PlayerPrefs.GetInt("BUFF_AD"); // 광고제거

        // With the flag at 0 the content is 2512.3 tall. With any nonzero value it grows by 349.4
        // to 2861.7 and Home_List moves to y 1682.4, but only when an active object named
        // IDOLHOME(Clone) exists, the name Unity gives an instantiated copy of a prefab called
        // IDOLHOME. A nonzero flag with no such object leaves both size and position untouched.
        if (shop_controll.BUFF_AD == 0)
        {            
            scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7F, 2512.3F);
        }
        else if (GameObject.Find("IDOLHOME(Clone)"))
        {
            scroll_list.GetComponent<RectTransform>().sizeDelta = new Vector2(2396.7F, 2861.7F);
            // Home_List must exist and be active, because GameObject.Find ignores inactive objects
            // and returns null, and the chained call would then throw.
            GameObject.Find("Home_List").GetComponent<Transform>().localPosition = new Vector3(0, 1682.4F, 0);
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Main_panel must be active when Start runs, for the same GameObject.Find reason.
        _Main_controll = GameObject.Find("Main_panel").GetComponent<Main_controll>();

        // Missing keys give 0, so a fresh save loads the _0 sprites for every area.
        Living_N = PlayerPrefs.GetInt("Living_N", 0); // 거실 조명
        Toilet_N = PlayerPrefs.GetInt("Toilet_N", 0); // 욕실 조명
        Room0_N = PlayerPrefs.GetInt("Room0_N", 0); // 개인 숙소1 조명
        Room1_N = PlayerPrefs.GetInt("Room1_N", 0); // 개인 숙소2 조명
        Room2_N = PlayerPrefs.GetInt("Room2_N", 0); // 개인 숙소3 조명
        Room3_N = PlayerPrefs.GetInt("Room3_N", 0); // 개인 숙소4 조명
        Room4_N = PlayerPrefs.GetInt("Room4_N", 0); // 개인 숙소5 조명

        // Missing keys give 1, which lands in the lowest band everywhere: HOME_N 0 and furniture
        // index 0.
        home_lv = PlayerPrefs.GetInt("home_lv", 1);
        living_lv = PlayerPrefs.GetInt("living_lv", 1); // 거실 조명 폭
        kitchen_lv = PlayerPrefs.GetInt("kitchen_lv", 1); // 주방 조명 폭
        bathroom_lv = PlayerPrefs.GetInt("bathroom_lv", 1); // 욕실 조명 폭
        room1_lv = PlayerPrefs.GetInt("room1_lv", 1); // 개인 숙소1 조명 폭
        room2_lv = PlayerPrefs.GetInt("room2_lv", 1); // 개인 숙소2 조명 폭
        room3_lv = PlayerPrefs.GetInt("room3_lv", 1); // 개인 숙소3 조명 폭
        room4_lv = PlayerPrefs.GetInt("room4_lv", 1); // 개인 숙소4 조명 폭
        room5_lv = PlayerPrefs.GetInt("room5_lv", 1); // 개인 숙소5 조명 폭
        
        // Order matters: SetIDOLHOME computes HOME_N, and SetInterior reads it to place the van.
        // idol_home_check and the roommate pass do not read what the other calls set.
        idol_home_check();
        SetIDOLHOME();
        SetInterior();
        SetRoomMateThumnails_1();
    }
    /// <summary>
    /// Converts home_lv into a tier of width 25 and applies it. Example: home_lv 60 fails the first
    /// two tests, passes 50 to 74 and gives HOME_N 2, so home_2 is loaded and Room3_Img and
    /// Room4_Img are hidden. Values below 25, including 0 and negatives, give 0; 100 and above give
    /// 4. The ranges do not overlap, so exactly one assignment runs.
    /// </summary>
    public void SetIDOLHOME()
    {
        if (home_lv < 25) HOME_N = 0;
        if (home_lv >= 25 && home_lv < 50) HOME_N = 1;
        if (home_lv >= 50 && home_lv < 75) HOME_N = 2;
        if (home_lv >= 75 && home_lv < 100) HOME_N = 3;
        if (home_lv >= 100) HOME_N = 4;
        
        // Resources.Load returns null when no sprite exists at Home/home_ plus the tier, leaving
        // the image without a sprite.
        BackGround_img.sprite = Resources.Load<Sprite>("Home/home_" + HOME_N);

        // All four are switched on first. Without this, a room hidden at a lower tier would stay
        // hidden when the method runs again at a higher tier. The tier blocks below then hide the
        // rooms above the tier, so for tier N the images Room1 to RoomN stay visible, none at tier
        // 0 and all four at tier 4.
        Room1_Img.gameObject.SetActive(true);
        Room2_Img.gameObject.SetActive(true);
        Room3_Img.gameObject.SetActive(true);
        Room4_Img.gameObject.SetActive(true);

        if (HOME_N == 0) 
        {
            Room1_Img.gameObject.SetActive(false);
            Room2_Img.gameObject.SetActive(false);
            Room3_Img.gameObject.SetActive(false);
            Room4_Img.gameObject.SetActive(false);
        }
        if (HOME_N == 1)
        {
            Room2_Img.gameObject.SetActive(false);
            Room3_Img.gameObject.SetActive(false);
            Room4_Img.gameObject.SetActive(false);
        }
        if (HOME_N == 2)
        {
            Room3_Img.gameObject.SetActive(false);
            Room4_Img.gameObject.SetActive(false);
        }
        if (HOME_N == 3) 
        {            
            Room4_Img.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Loads the area sprites, the van and the furniture from the static fields and places the van.
    /// It reads HOME_N without recomputing it, so SetIDOLHOME must have run first. Each furniture
    /// block compares a level against bands of five: a level L from 5 to 99 selects index L / 5 in
    /// integer division, anything below 5 selects 0, and 95 to 100 selects 19.
    /// </summary>
    public void SetInterior()
    {
        // 거실방 불빛 셋팅
        living_Img.sprite = Resources.Load<Sprite>("Home/living_" + Living_N);

        // 욕실 불빛 셋팅
        Toilet_Img.sprite = Resources.Load<Sprite>("Home/toilet_" + Toilet_N);

        // 개인 숙소1 불빛 셋팅
        Room0_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room0_N);

        // 개인 숙소2 불빛 셋팅
        Room1_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room1_N);

        // 개인 숙소3 불빛 셋팅
        Room2_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room2_N);

        // 개인 숙소4 불빛 셋팅
        Room3_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room3_N);

        // 개인 숙소5 불빛 셋팅
        Room4_Img.sprite = Resources.Load<Sprite>("Home/room_" + Room4_N);

        // 밴 셋팅
        ven_Img.sprite = Resources.Load<Sprite>("Ven/vancar_" + office_controll.Ven_N);
        // SetNativeSize resizes the van's RectTransform to the loaded sprite's native size, so
        // different van sprites can end up with different sizes.
        ven_Img.SetNativeSize();

        // -------------------------------가구 셋팅
        // 거실
        #region
        if (living_lv < 5)
        {
            // Levels 0 to 4, and any negative value, give liv_0. Example for the whole chain:
            // living_lv 37 fails every test until 35 to 39 and loads liv_7, which equals 37 / 5.
            // The bands never overlap, so at most one branch runs.
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_0");
        }

        if (living_lv >= 5 && living_lv < 10)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_1");
        }

        if (living_lv >= 10 && living_lv < 15)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_2");
        }

        if (living_lv >= 15 && living_lv < 20)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_3");
        }

        if (living_lv >= 20 && living_lv < 25)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_4");
        }

        if (living_lv >= 25 && living_lv < 30)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_5");
        }

        if (living_lv >= 30 && living_lv < 35)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_6");
        }

        if (living_lv >= 35 && living_lv < 40)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_7");
        }

        if (living_lv >= 40 && living_lv < 45)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_8");
        }

        if (living_lv >= 45 && living_lv < 50)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_9");
        }

        if (living_lv >= 50 && living_lv < 55)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_10");
        }

        if (living_lv >= 55 && living_lv < 60)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_11");
        }

        if (living_lv >= 60 && living_lv < 65)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_12");
        }

        if (living_lv >= 65 && living_lv < 70)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_13");
        }

        if (living_lv >= 70 && living_lv < 75)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_14");
        }

        if (living_lv >= 75 && living_lv < 80)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_15");
        }

        if (living_lv >= 80 && living_lv < 85)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_16");
        }

        if (living_lv >= 85 && living_lv < 90)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_17");
        }

        if (living_lv >= 90 && living_lv < 95)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_18");
        }

        // The top band is closed at 100, so 95 to 100 all give liv_19. A level above 100 matches
        // no band, and the image keeps whatever sprite it had before.
        if (living_lv >= 95 && living_lv <= 100)
        {
            Fur_living_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/liv_19");
        }
        #endregion

        //부엌
        #region
        if (kitchen_lv < 5)
        {
            // Kitchen furniture uses the same twenty bands with the ki_ prefix on Fur_kitchen_Img,
            // including the same behaviour above 100.
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_0");
        }

        if (kitchen_lv >= 5 && kitchen_lv < 10)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_1");
        }

        if (kitchen_lv >= 10 && kitchen_lv < 15)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_2");
        }

        if (kitchen_lv >= 15 && kitchen_lv < 20)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_3");
        }

        if (kitchen_lv >= 20 && kitchen_lv < 25)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_4");
        }

        if (kitchen_lv >= 25 && kitchen_lv < 30)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_5");
        }

        if (kitchen_lv >= 30 && kitchen_lv < 35)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_6");
        }

        if (kitchen_lv >= 35 && kitchen_lv < 40)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_7");
        }

        if (kitchen_lv >= 40 && kitchen_lv < 45)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_8");
        }

        if (kitchen_lv >= 45 && kitchen_lv < 50)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_9");
        }

        if (kitchen_lv >= 50 && kitchen_lv < 55)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_10");
        }

        if (kitchen_lv >= 55 && kitchen_lv < 60)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_11");
        }

        if (kitchen_lv >= 60 && kitchen_lv < 65)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_12");
        }

        if (kitchen_lv >= 65 && kitchen_lv < 70)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_13");
        }

        if (kitchen_lv >= 70 && kitchen_lv < 75)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_14");
        }

        if (kitchen_lv >= 75 && kitchen_lv < 80)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_15");
        }

        if (kitchen_lv >= 80 && kitchen_lv < 85)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_16");
        }

        if (kitchen_lv >= 85 && kitchen_lv < 90)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_17");
        }

        if (kitchen_lv >= 90 && kitchen_lv < 95)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_18");
        }

        if (kitchen_lv >= 95 && kitchen_lv <= 100)
        {
            Fur_kitchen_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/ki_19");
        }
        #endregion

        // 욕실
        #region
        if (bathroom_lv < 5)
        {
            // Bathroom levels choose bath_0 to bath_19 for Fur_Toilet_Img by the same rule.
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_0");
        }

        if (bathroom_lv >= 5 && bathroom_lv < 10)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_1");
        }

        if (bathroom_lv >= 10 && bathroom_lv < 15)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_2");
        }

        if (bathroom_lv >= 15 && bathroom_lv < 20)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_3");
        }

        if (bathroom_lv >= 20 && bathroom_lv < 25)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_4");
        }

        if (bathroom_lv >= 25 && bathroom_lv < 30)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_5");
        }

        if (bathroom_lv >= 30 && bathroom_lv < 35)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_6");
        }

        if (bathroom_lv >= 35 && bathroom_lv < 40)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_7");
        }

        if (bathroom_lv >= 40 && bathroom_lv < 45)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_8");
        }

        if (bathroom_lv >= 45 && bathroom_lv < 50)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_9");
        }

        if (bathroom_lv >= 50 && bathroom_lv < 55)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_10");
        }

        if (bathroom_lv >= 55 && bathroom_lv < 60)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_11");
        }

        if (bathroom_lv >= 60 && bathroom_lv < 65)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_12");
        }

        if (bathroom_lv >= 65 && bathroom_lv < 70)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_13");
        }

        if (bathroom_lv >= 70 && bathroom_lv < 75)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_14");
        }

        if (bathroom_lv >= 75 && bathroom_lv < 80)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_15");
        }

        if (bathroom_lv >= 80 && bathroom_lv < 85)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_16");
        }

        if (bathroom_lv >= 85 && bathroom_lv < 90)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_17");
        }

        if (bathroom_lv >= 90 && bathroom_lv < 95)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_18");
        }

        if (bathroom_lv >= 95 && bathroom_lv <= 100)
        {
            Fur_Toilet_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/bath_19");
        }
        #endregion

        //room1
        #region
        if (room1_lv < 5)
        {
            // room1_lv feeds Fur_Room0_Img. All five room blocks share the Home/furniture/room_
            // sprites, so two rooms whose levels fall in the same band show the same furniture.
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0");
        }

        if (room1_lv >= 5 && room1_lv < 10)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1");
        }

        if (room1_lv >= 10 && room1_lv < 15)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2");
        }

        if (room1_lv >= 15 && room1_lv < 20)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3");
        }

        if (room1_lv >= 20 && room1_lv < 25)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4");
        }

        if (room1_lv >= 25 && room1_lv < 30)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5");
        }

        if (room1_lv >= 30 && room1_lv < 35)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6");
        }

        if (room1_lv >= 35 && room1_lv < 40)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7");
        }

        if (room1_lv >= 40 && room1_lv < 45)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8");
        }

        if (room1_lv >= 45 && room1_lv < 50)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9");
        }

        if (room1_lv >= 50 && room1_lv < 55)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10");
        }

        if (room1_lv >= 55 && room1_lv < 60)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11");
        }

        if (room1_lv >= 60 && room1_lv < 65)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12");
        }

        if (room1_lv >= 65 && room1_lv < 70)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13");
        }

        if (room1_lv >= 70 && room1_lv < 75)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14");
        }

        if (room1_lv >= 75 && room1_lv < 80)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15");
        }

        if (room1_lv >= 80 && room1_lv < 85)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16");
        }

        if (room1_lv >= 85 && room1_lv < 90)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17");
        }

        if (room1_lv >= 90 && room1_lv < 95)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18");
        }

        if (room1_lv >= 95 && room1_lv <= 100)
        {
            Fur_Room0_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19");
        }
        #endregion

        //room2
        #region
        if (room2_lv < 5)
        {
            // room2_lv feeds Fur_Room1_Img, again offset by one between the level name and the
            // image name.
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0");
        }

        if (room2_lv >= 5 && room2_lv < 10)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1");
        }

        if (room2_lv >= 10 && room2_lv < 15)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2");
        }

        if (room2_lv >= 15 && room2_lv < 20)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3");
        }

        if (room2_lv >= 20 && room2_lv < 25)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4");
        }

        if (room2_lv >= 25 && room2_lv < 30)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5");
        }

        if (room2_lv >= 30 && room2_lv < 35)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6");
        }

        if (room2_lv >= 35 && room2_lv < 40)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7");
        }

        if (room2_lv >= 40 && room2_lv < 45)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8");
        }

        if (room2_lv >= 45 && room2_lv < 50)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9");
        }

        if (room2_lv >= 50 && room2_lv < 55)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10");
        }

        if (room2_lv >= 55 && room2_lv < 60)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11");
        }

        if (room2_lv >= 60 && room2_lv < 65)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12");
        }

        if (room2_lv >= 65 && room2_lv < 70)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13");
        }

        if (room2_lv >= 70 && room2_lv < 75)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14");
        }

        if (room2_lv >= 75 && room2_lv < 80)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15");
        }

        if (room2_lv >= 80 && room2_lv < 85)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16");
        }

        if (room2_lv >= 85 && room2_lv < 90)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17");
        }

        if (room2_lv >= 90 && room2_lv < 95)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18");
        }

        if (room2_lv >= 95 && room2_lv <= 100)
        {
            Fur_Room1_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19");
        }
        #endregion

        //room3
        #region
        if (room3_lv < 5)
        {
            // room3_lv feeds Fur_Room2_Img.
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0");
        }

        if (room3_lv >= 5 && room3_lv < 10)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1");
        }

        if (room3_lv >= 10 && room3_lv < 15)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2");
        }

        if (room3_lv >= 15 && room3_lv < 20)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3");
        }

        if (room3_lv >= 20 && room3_lv < 25)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4");
        }

        if (room3_lv >= 25 && room3_lv < 30)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5");
        }

        if (room3_lv >= 30 && room3_lv < 35)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6");
        }

        if (room3_lv >= 35 && room3_lv < 40)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7");
        }

        if (room3_lv >= 40 && room3_lv < 45)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8");
        }

        if (room3_lv >= 45 && room3_lv < 50)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9");
        }

        if (room3_lv >= 50 && room3_lv < 55) 
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10");
        }

        if (room3_lv >= 55 && room3_lv < 60)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11");
        }

        if (room3_lv >= 60 && room3_lv < 65)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12");
        }

        if (room3_lv >= 65 && room3_lv < 70)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13");
        }

        if (room3_lv >= 70 && room3_lv < 75)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14");
        }

        if (room3_lv >= 75 && room3_lv < 80)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15");
        }

        if (room3_lv >= 80 && room3_lv < 85)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16");
        }

        if (room3_lv >= 85 && room3_lv < 90)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17");
        }

        if (room3_lv >= 90 && room3_lv < 95) 
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18");
        }

        if (room3_lv >= 95 && room3_lv <= 100)
        {
            Fur_Room2_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19");
        }
        #endregion

        //room4
        #region
        if (room4_lv < 5)
        {
            // room4_lv feeds Fur_Room3_Img.
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0");
        }

        if (room4_lv >= 5 && room4_lv < 10)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1");
        }

        if (room4_lv >= 10 && room4_lv < 15)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2");
        }

        if (room4_lv >= 15 && room4_lv < 20)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3");
        }

        if (room4_lv >= 20 && room4_lv < 25)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4");
        }

        if (room4_lv >= 25 && room4_lv < 30)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5");
        }

        if (room4_lv >= 30 && room4_lv < 35)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6");
        }

        if (room4_lv >= 35 && room4_lv < 40)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7");
        }

        if (room4_lv >= 40 && room4_lv < 45)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8");
        }

        if (room4_lv >= 45 && room4_lv < 50)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9");
        }

        if (room4_lv >= 50 && room4_lv < 55)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10");
        }

        if (room4_lv >= 55 && room4_lv < 60)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11");
        }

        if (room4_lv >= 60 && room4_lv < 65)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12");
        }

        if (room4_lv >= 65 && room4_lv < 70) 
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13");
        }

        if (room4_lv >= 70 && room4_lv < 75)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14");
        }

        if (room4_lv >= 75 && room4_lv < 80) 
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15");
        }

        if (room4_lv >= 80 && room4_lv < 85)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16");
        }

        if (room4_lv >= 85 && room4_lv < 90)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17");
        }

        if (room4_lv >= 90 && room4_lv < 95)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18");
        }

        if (room4_lv >= 95 && room4_lv <= 100)
        {
            Fur_Room3_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19");
        }
        #endregion

        //room5
        #region
        if (room5_lv < 5)
        {
            // room5_lv feeds Fur_Room4_Img. Furniture is chosen for all five rooms whatever HOME_N
            // is; only Room1_Img to Room4_Img are switched by tier, in SetIDOLHOME.
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_0");
        }

        if (room5_lv >= 5 && room5_lv < 10)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_1");
        }

        if (room5_lv >= 10 && room5_lv < 15)
        {
             Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_2");
        }

        if (room5_lv >= 15 && room5_lv < 20)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_3");
        }

        if (room5_lv >= 20 && room5_lv < 25)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_4");
        }

        if (room5_lv >= 25 && room5_lv < 30)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_5");
        }

        if (room5_lv >= 30 && room5_lv < 35)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_6");
        }

        if (room5_lv >= 35 && room5_lv < 40)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_7");
        }

        if (room5_lv >= 40 && room5_lv < 45)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_8");
        }

        if (room5_lv >= 45 && room5_lv < 50)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_9");
        }

        if (room5_lv >= 50 && room5_lv < 55)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_10");
        }

        if (room5_lv >= 55 && room5_lv < 60)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_11");
        }

        if (room5_lv >= 60 && room5_lv < 65)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_12");
        }

        if (room5_lv >= 65 && room5_lv < 70)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_13");
        }

        if (room5_lv >= 70 && room5_lv < 75)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_14");
        }

        if (room5_lv >= 75 && room5_lv < 80)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_15");
        }

        if (room5_lv >= 80 && room5_lv < 85)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_16");
        }

        if (room5_lv >= 85 && room5_lv < 90)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_17");
        }

        if (room5_lv >= 90 && room5_lv < 95)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_18");
        }

        if (room5_lv >= 95 && room5_lv <= 100)
        {
            Fur_Room4_Img.GetComponent<Image>().sprite = Resources.Load<Sprite>("Home/furniture/room_19");
        }
        #endregion

        // 각각의 집에서 밴 위치 셋팅
        if (HOME_N == 0) {
            // Each tier has its own van position in local coordinates. Tiers 0, 1 and 3 also
            // assign localRotation; tiers 2 and 4 only move the van, so any rotation it already
            // has is kept.
            ven_Img.transform.localPosition = new Vector3(-601F, -1222F, 0);
            ven_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
        }
        if (HOME_N == 1) {
            ven_Img.transform.localPosition = new Vector3(-1246F, -940F, 0);
            ven_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
        }
        // Tiers 2 and 4 use unbraced ifs, so only the position line depends on each test.
        if (HOME_N == 2)
            ven_Img.transform.localPosition = new Vector3(-951F, -1284F, 0);
        if (HOME_N == 3)
        {
            ven_Img.transform.localPosition = new Vector3(1082F, -1179F, 0);
            ven_Img.transform.localRotation = new Quaternion(0, 180, 0, 0);
        }
        // HOME_N 4 is the top tier, reached from home_lv 100 upward.
        if (HOME_N == 4)
            ven_Img.transform.localPosition = new Vector3(-976F, -1274F, 0);
    }

    /// <summary>
    /// Rebuilds every roommate thumbnail from saved data for the group in IdolGroup.NowGroup_N. It
    /// first blanks all twenty slots and clears the five Interior lists, so nothing from an earlier
    /// call remains. It then walks rooms 2 to 6 and slots 0 and 1 and calls SetRoomMateThumnails_2
    /// for each occupied slot.
    /// </summary>
    public void SetRoomMateThumnails_1() // 방 미리보기 셋팅 첫 로드할때
    {        
        // 방이 있던 없던 초기화
        RM_0[0].sprite = Resources.Load<Sprite>("Character/Transperant"); // 방0
        RM_0[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        RM_1[0].sprite = Resources.Load<Sprite>("Character/Transperant"); // 방1
        RM_1[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        RM_2[0].sprite = Resources.Load<Sprite>("Character/Transperant"); // 방2
        RM_2[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        RM_3[0].sprite = Resources.Load<Sprite>("Character/Transperant"); // 방3
        RM_3[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        RM_4[0].sprite = Resources.Load<Sprite>("Character/Transperant"); // 방4
        RM_4[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        // The extra hair layer is blanked too, because SetRoomMateThumnails_2 writes only the
        // slots that hold a roommate, and empty slots keep this sprite.
        RM_Sp0[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp0[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        RM_Sp1[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp1[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        RM_Sp2[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp2[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        RM_Sp3[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp3[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        RM_Sp4[0].sprite = Resources.Load<Sprite>("Character/Transperant");
        RM_Sp4[1].sprite = Resources.Load<Sprite>("Character/Transperant");

        // Animators are switched off in all ten slots. SetRoomMateThumnails_2 turns one back on
        // only for the Sh_co_3 hair, so every other slot stays with its animator off.
        RM_Sp0[0].GetComponent<Animator>().enabled = false;
        RM_Sp0[1].GetComponent<Animator>().enabled = false;
        RM_Sp1[0].GetComponent<Animator>().enabled = false;
        RM_Sp1[1].GetComponent<Animator>().enabled = false;
        RM_Sp2[0].GetComponent<Animator>().enabled = false;
        RM_Sp2[1].GetComponent<Animator>().enabled = false;
        RM_Sp3[0].GetComponent<Animator>().enabled = false;
        RM_Sp3[1].GetComponent<Animator>().enabled = false;
        RM_Sp4[0].GetComponent<Animator>().enabled = false;
        RM_Sp4[1].GetComponent<Animator>().enabled = false;

        // These static lists are emptied here and refilled in the loop below. Room0_RM_N collects
        // the roommates of room_N 2, Room1_RM_N those of 3, and so on up to Room4_RM_N for 6.
        Interior.Room0_RM_N.Clear();
        Interior.Room1_RM_N.Clear();
        Interior.Room2_RM_N.Clear();
        Interior.Room3_RM_N.Clear();
        Interior.Room4_RM_N.Clear();

        // Saved room numbers run from 2 to 6 and map to arrays 0 to 4, so the array index is
        // room_N minus 2. The loop writes the fields room_N and slot_N, which
        // SetRoomMateThumnails_2 reads.
        for (room_N = 2; room_N < 7; room_N ++)
        {
            for (slot_N = 0; slot_N < 2; slot_N ++) // 해당방에 들어가는 메득수만큼 반복문
            {                
                // The key is built left to right as a string: group 3, room 4, slot 1 gives
                // RoomMate34_1. A missing key returns 1000, the marker for an empty slot, and any
                // value from 1000 up is skipped the same way.
                int RoomMate_N = PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + room_N + "_" + slot_N, 1000);

                // An occupied slot is appended to its room list before SetRoomMateThumnails_2
                // runs, because that method takes the last element of the list as the roommate.
                // The list position can differ from the slot: if slot 0 is empty and slot 1 holds
                // roommate 7, the list is [7], but the thumbnail goes to element 1, since drawing
                // uses slot_N.
                if (RoomMate_N < 1000)
                {
                     // At most one of these five tests matches per iteration. The stored number
                     // must be a valid index into MainPlayerprefs.BCD_Basic_Hair, which
                     // SetRoomMateThumnails_2 reads with it.
                     if (room_N == 2) // 방0의 0,1번지에 들어간사람 리스트에 넣기
                     {
                        Interior.Room0_RM_N.Add(RoomMate_N);
                        SetRoomMateThumnails_2(); 
                     }

                     if (room_N == 3) // 방1의 0,1번지에 들어간사람 리스트에 넣기
                     {
                        Interior.Room1_RM_N.Add(RoomMate_N);
                        SetRoomMateThumnails_2();
                     }
                     if (room_N == 4) // 방2의 0,1번지에 들어간사람 리스트에 넣기
                     {
                        Interior.Room2_RM_N.Add(RoomMate_N);
                        SetRoomMateThumnails_2(); 
                     }
                     if (room_N == 5) // 방3의 0,1번지에 들어간사람 리스트에 넣기
                     {
                        Interior.Room3_RM_N.Add(RoomMate_N);
                        SetRoomMateThumnails_2(); 
                     }
                     if (room_N == 6) // 방4의 0,1번지에 들어간사람 리스트에 넣기
                     {
                        Interior.Room4_RM_N.Add(RoomMate_N);
                        SetRoomMateThumnails_2();
                     }
                }
            }
        }
    }

    /// <summary>
    /// Draws one thumbnail for the room and slot held in room_N and slot_N. It takes the newest
    /// entry of the matching Interior list as IDOL_N, loads a base hair sprite into the slot and
    /// then sets the extra layer for the same slot. It is public but takes no arguments; with
    /// room_N at 7, as after the loop, no room branch matches, IDOL_N keeps its previous value and
    /// no image is written.
    /// </summary>
    public void SetRoomMateThumnails_2() // 방 미리보기 셋팅 첫 로드할때
    {
        // Called from the loop, the list for the current room always has at least one entry here,
        // because one was added just before the call.
        if (room_N == 2) {
            IDOL_N = Interior.Room0_RM_N[Interior.Room0_RM_N.Count - 1];
        }
        if (room_N == 3)
        {
            IDOL_N = Interior.Room1_RM_N[Interior.Room1_RM_N.Count - 1];
        }
        if (room_N == 4)
        {
            IDOL_N = Interior.Room2_RM_N[Interior.Room2_RM_N.Count - 1];
        }
        if (room_N == 5)
        {
            IDOL_N = Interior.Room3_RM_N[Interior.Room3_RM_N.Count - 1];
        }
        if (room_N == 6)
        {
            IDOL_N = Interior.Room4_RM_N[Interior.Room4_RM_N.Count - 1];
        }

        // Four hair names for the roommate: the base name from MainPlayerprefs.BCD_Basic_Hair and
        // three saved strings keyed by IDOL_N, for example NewHair7, IdolHair7 and IdolSpHair7 for
        // roommate 7.
        string Bcd_Basic_Hair = MainPlayerprefs.BCD_Basic_Hair[IDOL_N];
        string New_Hair = PlayerPrefs.GetString("NewHair" + IDOL_N);
        string Idol_Hair = PlayerPrefs.GetString("IdolHair" + IDOL_N);
        // A missing IdolSpHair key yields a zero-length value, which sends the slot to the
        // blanking branch at the end.
        string SpHair = PlayerPrefs.GetString("IdolSpHair" + IDOL_N, "");
        
        // When the saved IdolHair equals the base name, the thumbnail uses the base name under
        // Character/Trains/Train_hair/. Otherwise it uses the NewHair value under
        // Character/Idols/Idol_Hair/. The test reads IdolHair but the else branch draws NewHair,
        // so the two keys act as separate inputs. Both paths append _b to the name.
        if (Bcd_Basic_Hair == Idol_Hair) {
            if (room_N == 2) {
                RM_0[slot_N].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + Bcd_Basic_Hair + "_b");
            }
            if (room_N == 3)
            {
                RM_1[slot_N].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + Bcd_Basic_Hair + "_b");
            }
            if (room_N == 4)
            {
                RM_2[slot_N].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + Bcd_Basic_Hair + "_b");
            }
            if (room_N == 5)
            {
                RM_3[slot_N].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + Bcd_Basic_Hair + "_b");
            }

            if (room_N == 6)
            {
                RM_4[slot_N].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + Bcd_Basic_Hair + "_b");
            }
        }
        else {
            if (room_N == 2) {
                RM_0[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + New_Hair + "_b");
            }

            if (room_N == 3)
            {
                RM_1[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + New_Hair + "_b");
            }

            if (room_N == 4)
            {
                RM_2[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + New_Hair + "_b");
            }

            if (room_N == 5)
            {
                RM_3[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + New_Hair + "_b");
            }

            if (room_N == 6)
            {
                RM_4[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + New_Hair + "_b");
            }
        }

        // 애니, 샵
        if (SpHair.Length > 0) {
            // A non-empty extra hair is either Sh_co_3, the one style given an animator
            // controller, or a style shown as a static sprite.
            if (SpHair == "Sh_co_3"){

                // For Sh_co_3 the Animator is enabled and given the controller of the same name
                // from Character/Idols/Sp_Hair/Anim/. The Image sprite is not assigned in this
                // branch, so it still holds the transparent sprite from the reset in
                // SetRoomMateThumnails_1.
                if (room_N == 2)
                {
                    RM_Sp0[slot_N].GetComponent<Animator>().enabled = true;
                    RM_Sp0[slot_N].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHair);
                }
                if (room_N == 3)
                {
                    RM_Sp1[slot_N].GetComponent<Animator>().enabled = true;
                    RM_Sp1[slot_N].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHair);
                }
                if (room_N == 4)
                {
                    RM_Sp2[slot_N].GetComponent<Animator>().enabled = true;
                    RM_Sp2[slot_N].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHair);
                }
                if (room_N == 5)
                {
                    RM_Sp3[slot_N].GetComponent<Animator>().enabled = true;
                    RM_Sp3[slot_N].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHair);
                }
                if (room_N == 6)
                {
                    RM_Sp4[slot_N].GetComponent<Animator>().enabled = true;
                    RM_Sp4[slot_N].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHair);
                }
            }     
            else {
                // Any other extra hair disables the Animator, so a controller assigned earlier no
                // longer updates the image, and loads the static sprite from
                // Character/Idols/Sp_Hair/ with the _b suffix.
                if (room_N == 2)
                {
                    RM_Sp0[slot_N].GetComponent<Animator>().enabled = false;
                    RM_Sp0[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHair + "_b");
                }
                if (room_N == 3)
                {
                    RM_Sp1[slot_N].GetComponent<Animator>().enabled = false;
                    RM_Sp1[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHair + "_b");
                }
                if (room_N == 4)
                {
                    RM_Sp2[slot_N].GetComponent<Animator>().enabled = false;
                    RM_Sp2[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHair + "_b");
                }
                if (room_N == 5)
                {
                    RM_Sp3[slot_N].GetComponent<Animator>().enabled = false;
                    RM_Sp3[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHair + "_b");
                }

                if (room_N == 6)
                {
                    RM_Sp4[slot_N].GetComponent<Animator>().enabled = false;
                    RM_Sp4[slot_N].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHair + "_b");
                }
            }
        }
        else {
            // No extra hair: Animator off and the transparent sprite, the same state
            // SetRoomMateThumnails_1 gave every slot before its loop.
            if (room_N == 2)
            {
                RM_Sp0[slot_N].GetComponent<Animator>().enabled = false;
                RM_Sp0[slot_N].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            if (room_N == 3)
            {
                RM_Sp1[slot_N].GetComponent<Animator>().enabled = false;
                RM_Sp1[slot_N].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            if (room_N == 4)
            {
                RM_Sp2[slot_N].GetComponent<Animator>().enabled = false;
                RM_Sp2[slot_N].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            if (room_N == 5)
            {
                RM_Sp3[slot_N].GetComponent<Animator>().enabled = false;
                RM_Sp3[slot_N].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            if (room_N == 6)
            {
                RM_Sp4[slot_N].GetComponent<Animator>().enabled = false;
                RM_Sp4[slot_N].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
        }
    }

    /// <summary>
    /// Clears the current member selection. It destroys the object named Train_Btn only while
    /// Select_IdolInOffice.Me_Selected is set, then hides the HP bar through Main_controll, the
    /// arrow and name of every child of HOMEIdols_grp, and the teacher icons. When
    /// Tutorial_controll.Tutorial_N is 0 none of this runs.
    /// </summary>
    public void MemberResetBtn() // 오피스 멤버 선택 해제
    {
        if (Tutorial_controll.Tutorial_N != 0) // 튜토리얼 아닐때
        {
            if (Select_IdolInOffice.Me_Selected)
            {
                Select_IdolInOffice.Me_Selected = false; // 멤버선택 한 -> 안 함으로
                // The flag is cleared before the destroy. GameObject.Find sees only active
                // objects, so an inactive Train_Btn is not removed here.
                Destroy(GameObject.Find("Train_Btn")); // 메뉴바 닫고
            }

            // _Main_controll is assigned only in Start, so this call needs Start to have run on
            // this object.
            _Main_controll.SetFalseHPBtn(); // 체력바 닫기

            // Iterating a Transform visits its direct children only. Each child must carry
            // Select_IdolInOffice with Arrow and Name_t assigned, and HOMEIdols_grp must be active
            // for Find to return it.
            foreach (Transform idol in GameObject.Find("HOMEIdols_grp").transform)
            {
                idol.transform.GetComponent<Select_IdolInOffice>().Arrow.SetActive(false);
                idol.transform.GetComponent<Select_IdolInOffice>().Name_t.gameObject.SetActive(false);
            }

            // Teacher icons are hidden last, still inside the tutorial check.
            SetFalseTeacherImg();
        }
    }

    /// <summary>
    /// Hides the icon of each of six teacher objects looked up by name. A name with no active
    /// object is skipped, so any subset of the six may be present.
    /// </summary>
    public void SetFalseTeacherImg()
    {
        // 부른 강사 다 끄기
        if (GameObject.Find("Prac_teacher")) {
            // Find runs twice per name, once to test and once to fetch. Every teacher object found
            // must carry TeacherImage with Icon_obj assigned.
            GameObject.Find("Prac_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }

        if (GameObject.Find("Reco_teacher"))
        {
            GameObject.Find("Reco_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }

        if (GameObject.Find("Vera_teacher"))
        {
            GameObject.Find("Vera_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }

        if (GameObject.Find("Act_teacher"))
        {
            GameObject.Find("Act_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }

        if (GameObject.Find("Write_teacher"))
        {
            GameObject.Find("Write_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }

        if (GameObject.Find("Comp_teacher"))
        {
            GameObject.Find("Comp_teacher").GetComponent<TeacherImage>().Icon_obj.SetActive(false);
        }
    }
}
