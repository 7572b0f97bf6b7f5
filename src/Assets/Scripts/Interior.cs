/*
 * Runs an interior-editing panel for the idol home. On start it localizes its labels and loads
 * saved wallpaper indices and room levels from PlayerPrefs into IDOLHOME's static fields. It then
 * unlocks room and wallpaper buttons by home level. The room handlers set the static NowSelectRoom
 * (0 living room, 1 bathroom, 2 to 6 bedrooms), and every later preview, apply and roommate step
 * reads that value. Wallpaper buttons only preview a choice, and btn_ApplyInterior saves it.
 * Roommates are stored per group under "RoomMate"+group+room+"_"+slot keys, where 1000 marks an
 * empty slot. They are mirrored in five static lists that btn_SelectIdol writes back to
 * PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Interior : MonoBehaviour {

    /// <summary>
    /// Start fills these labels from text_controll.data, each from a fixed row and the column for
    /// the current language.
    /// </summary>
    public UnityEngine.UI.Text interior_text;
    public UnityEngine.UI.Text living_Text;
    public UnityEngine.UI.Text bath_text;
    public UnityEngine.UI.Text room1_text;
    public UnityEngine.UI.Text room2_text;
    public UnityEngine.UI.Text room3_text;
    public UnityEngine.UI.Text room4_text;
    public UnityEngine.UI.Text roommate_text;
    public UnityEngine.UI.Text wallpaper_text;
    public UnityEngine.UI.Text furniture_text;
    public UnityEngine.UI.Text decorating_text;
    public UnityEngine.UI.Text deployment_text;
    /// <summary>
    /// Wall level labels 2 to 5 all use row 771 with " LV.n" appended, so wall_3 reads as that text
    /// followed by " LV.3".
    /// </summary>
    public UnityEngine.UI.Text wall_2;
    public UnityEngine.UI.Text wall_3;
    public UnityEngine.UI.Text wall_4;
    public UnityEngine.UI.Text wall_5;

    /// <summary>
    /// Indexed by NowSelectRoom values: 0 living room, 1 bathroom, 2 to 6 bedrooms. Start and the
    /// room handlers index it from 0 through 6, so it needs at least seven elements.
    /// </summary>
    public UnityEngine.GameObject[] room_btn = new UnityEngine.GameObject[6];
    /// <summary>
    /// Index 0 is never touched here; entries 1 to 4 are unlocked in Start by home-level
    /// thresholds.
    /// </summary>
    public UnityEngine.GameObject[] wallpaper_btn = new UnityEngine.GameObject[6];
    public UnityEngine.GameObject[] wallpaper_btn_lock = new UnityEngine.GameObject[6];

    /// <summary>
    /// Preview of the selected room's wallpaper. It is resized to the sprite's native size after
    /// every change.
    /// </summary>
    public UnityEngine.UI.Image Thumnail_Img;
    /// <summary>
    /// The two roommate slot buttons. They are greyed and made non-interactable for the living room
    /// and bathroom, and restored for bedrooms.
    /// </summary>
    public UnityEngine.UI.Image[] RoomMate_Obj;
    /// <summary>
    /// These arrays run parallel to each other, and their index is the roommate slot, 0 or 1.
    /// </summary>
    public UnityEngine.UI.Image[] RoomMate_Thumnail_Img;
    public UnityEngine.UI.Image[] RoomMate_Thumnail_SpImg;
    public GameObject[] RoomMate_Thumnail_Obj;
    public UnityEngine.UI.Text[] RoomMate_Thumnail_NameT;

    /// <summary>
    /// Idol number of the slot currently being drawn. It starts at 1000, the same value that marks
    /// an empty slot.
    /// </summary>
    int RoomMateNumber=1000;
    /// <summary>
    /// Static, so the selected room outlives this panel and is visible to other classes.
    /// </summary>
    public static int NowSelectRoom;
    /// <summary>
    /// Assigned only when NowSelectRoom is 2 to 6; for other rooms it keeps its previous value.
    /// </summary>
    int RoomMateListCount;
    string RoomMateName;
    /// <summary>
    /// Defaults to 0, so applying before any wallpaper button is pressed saves wallpaper 0 for the
    /// current room.
    /// </summary>
    int NowSelectWallpaper;

    /// <summary>
    /// Member count of the current group, read from "NumofIdols_"+group.
    /// </summary>
    int NumofIdols;
    public GameObject SelectIdol_panel;
    public GameObject SelectIdol_panel_parent;
    /// <summary>
    /// Idol_obj_r is the loaded prefab, used only for its scale. Idol_obj is the latest
    /// instantiated card, which SetRankImg styles.
    /// </summary>
    GameObject Idol_obj_r;
    GameObject Idol_obj;
    List<GameObject> Idols = new List<GameObject>();
    public static int SelectedRM_N;
    public static bool GetOutRoomMate_b;
    /// <summary>
    /// Fan count of the member whose card is being built. It is set just before SetRankImg reads
    /// it.
    /// </summary>
    long Fan_rate=0;

    /// <summary>
    /// Roommate idol numbers for NowSelectRoom 2 to 6, in that order. Room0_RM_N belongs to room 2,
    /// so the list suffix is always NowSelectRoom minus 2. When loaded from PlayerPrefs, each list
    /// holds at most two entries, in slot order.
    /// </summary>
    public static List<int> Room0_RM_N = new List<int>();
    public static List<int> Room1_RM_N = new List<int>();
    public static List<int> Room2_RM_N = new List<int>();
    public static List<int> Room3_RM_N = new List<int>();
    public static List<int> Room4_RM_N = new List<int>();

    // Start is called before the first frame update
    void Start()
    {
        // The language column is read before CustomProcess_2 runs, and CustomProcess_2 runs before
        // any text_controll.data row is indexed below.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        // Formatting with "{0}" only turns the table entry into the label string.
        interior_text.text = string.Format("{0}",text_controll.data[1435][setting_controll.lang_int]);
        living_Text.text = string.Format("{0}", text_controll.data[1429][setting_controll.lang_int]);
        bath_text.text = string.Format("{0}", text_controll.data[1431][setting_controll.lang_int]);
        // All four bedroom labels share row 1432 and differ only in the appended digit.
        room1_text.text = string.Format("{0}1", text_controll.data[1432][setting_controll.lang_int]);
        room2_text.text = string.Format("{0}2", text_controll.data[1432][setting_controll.lang_int]);
        room3_text.text = string.Format("{0}3", text_controll.data[1432][setting_controll.lang_int]);
        room4_text.text = string.Format("{0}4", text_controll.data[1432][setting_controll.lang_int]);
        roommate_text.text = string.Format("{0}", text_controll.data[1436][setting_controll.lang_int]);
        wallpaper_text.text = string.Format("{0}", text_controll.data[1437][setting_controll.lang_int]);
        furniture_text.text = string.Format("{0}", text_controll.data[1438][setting_controll.lang_int]);
        decorating_text.text = string.Format("{0}", text_controll.data[1449][setting_controll.lang_int]);
        deployment_text.text = string.Format("{0}", text_controll.data[1424][setting_controll.lang_int]);
        wall_2.text = string.Format("{0} LV.2", text_controll.data[771][setting_controll.lang_int]);
        wall_3.text = string.Format("{0} LV.3", text_controll.data[771][setting_controll.lang_int]);
        wall_4.text = string.Format("{0} LV.4", text_controll.data[771][setting_controll.lang_int]);
        wall_5.text = string.Format("{0} LV.5", text_controll.data[771][setting_controll.lang_int]);

        // Wallpaper indices default to 0 on first run; these same keys are written by
        // btn_ApplyInterior.
        IDOLHOME.Living_N = PlayerPrefs.GetInt("Living_N", 0);
        IDOLHOME.Toilet_N = PlayerPrefs.GetInt("Toilet_N", 0);
        IDOLHOME.Room0_N = PlayerPrefs.GetInt("Room0_N", 0);
        IDOLHOME.Room1_N = PlayerPrefs.GetInt("Room1_N", 0);
        IDOLHOME.Room2_N = PlayerPrefs.GetInt("Room2_N", 0);
        IDOLHOME.Room3_N = PlayerPrefs.GetInt("Room3_N", 0);
        IDOLHOME.Room4_N = PlayerPrefs.GetInt("Room4_N", 0);

        // Levels default to 1; only home_lv is used in this class, for the unlock checks below.
        IDOLHOME.home_lv = PlayerPrefs.GetInt("home_lv",1);
        IDOLHOME.living_lv = PlayerPrefs.GetInt("living_lv", 1);
        IDOLHOME.kitchen_lv = PlayerPrefs.GetInt("kitchen_lv", 1);
        IDOLHOME.bathroom_lv = PlayerPrefs.GetInt("bathroom_lv", 1);
        IDOLHOME.room1_lv = PlayerPrefs.GetInt("room1_lv", 1);
        IDOLHOME.room2_lv = PlayerPrefs.GetInt("room2_lv", 1);
        IDOLHOME.room3_lv = PlayerPrefs.GetInt("room3_lv", 1);
        IDOLHOME.room4_lv = PlayerPrefs.GetInt("room4_lv", 1);
        IDOLHOME.room5_lv = PlayerPrefs.GetInt("room5_lv", 1);

        // Every room button first gets the unselected sprite "_35_5", and then the living room
        // button gets the selected sprite "_35", matching btn_living_room, which Start calls
        // later.
        for (int i = 0; i < room_btn.Length; i++){
            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
        }
        room_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        // Button indices 3 to 6 start disabled. Index 2, the first bedroom, is never disabled
        // here.
        room_btn[3].GetComponent<Button>().enabled = false;
        room_btn[4].GetComponent<Button>().enabled = false;
        room_btn[5].GetComponent<Button>().enabled = false;
        room_btn[6].GetComponent<Button>().enabled = false;

        // The level blocks are cumulative, since each one repeats the unlocks of the lower ones.
        // At home_lv 60 the 25 and 50 blocks run: room buttons 3 and 4 and wallpapers 1 and 2 are
        // unlocked, while room buttons 5 and 6 and wallpapers 3 and 4 stay locked.
        if (IDOLHOME.home_lv >= 25)
        {
            room_btn[3].GetComponent<Button>().enabled = true;
            // Only unlocked buttons are tinted white. Locked ones keep whatever colour the scene
            // gives them.
            room_btn[3].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[1].SetActive(false);
            wallpaper_btn[1].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (IDOLHOME.home_lv >= 50)
        {
            room_btn[3].GetComponent<Button>().enabled = true;
            room_btn[3].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            room_btn[4].GetComponent<Button>().enabled = true;
            room_btn[4].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[1].SetActive(false);
            wallpaper_btn[1].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[2].SetActive(false);
            wallpaper_btn[2].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (IDOLHOME.home_lv >= 75)
        {
            room_btn[3].GetComponent<Button>().enabled = true;
            room_btn[3].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            room_btn[4].GetComponent<Button>().enabled = true;
            room_btn[4].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            room_btn[5].GetComponent<Button>().enabled = true;
            room_btn[5].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[1].SetActive(false);
            wallpaper_btn[1].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[2].SetActive(false);
            wallpaper_btn[2].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[3].SetActive(false);
            wallpaper_btn[3].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        if (IDOLHOME.home_lv >= 100)
        {
            room_btn[3].GetComponent<Button>().enabled = true;
            room_btn[3].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            room_btn[4].GetComponent<Button>().enabled = true;
            room_btn[4].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            room_btn[5].GetComponent<Button>().enabled = true;
            room_btn[5].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            room_btn[6].GetComponent<Button>().enabled = true;
            room_btn[6].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[1].SetActive(false);
            wallpaper_btn[1].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[2].SetActive(false);
            wallpaper_btn[2].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[3].SetActive(false);
            wallpaper_btn[3].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            wallpaper_btn_lock[4].SetActive(false);
            wallpaper_btn[4].GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        // The lists are rebuilt before thumbnails are drawn. SetRoomMateThumnail then uses
        // whatever NowSelectRoom was left from earlier. After that, btn_living_room resets the
        // room to 0 and hides the slots, and finally the member cards are created.
        SetRoomMateThumnails_1();
        SetRoomMateThumnail();
        btn_living_room();
        InstantSelectIdols_RoomMate();
    }
    /// <summary>
    /// Rebuilds the five static lists from PlayerPrefs, covering rooms 2 to 6 with two slots each.
    /// A slot holding 1000 or more is skipped. If only slot 1 of a room is filled, that room's list
    /// gets a single entry at index 0.
    /// </summary>
    public void SetRoomMateThumnails_1(){
        Room0_RM_N.Clear();
        Room1_RM_N.Clear();
        Room2_RM_N.Clear();
        Room3_RM_N.Clear();
        Room4_RM_N.Clear();
        for (int b = 2; b < 7; b++){
            for (int i = 0; i < 2; i++){
                // Group and room numbers are joined with no separator. For group 0, room 3 and
                // slot 1 the key is "RoomMate03_1", and a missing key returns 1000, which is
                // treated as empty.
                int n= PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                if(n<1000){
                    if(b==2){
                        Room0_RM_N.Add(n);
                    }
                    if(b==3){
                        Room1_RM_N.Add(n);
                    }
                    if(b==4){
                        Room2_RM_N.Add(n);
                    }
                    if(b==5){
                        Room3_RM_N.Add(n);
                    }
                    if(b==6){
                        Room4_RM_N.Add(n);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Used for the living room and bathroom, which take no roommates.
    /// </summary>
    public void RoomMateGray(){
        RoomMate_Obj[0].color = Color.gray;
        RoomMate_Obj[1].color = Color.gray;
        RoomMate_Obj[0].GetComponent<Button>().interactable = false;
        RoomMate_Obj[1].GetComponent<Button>().interactable = false;
    }

    /// <summary>
    /// Used by the bedroom handlers, so the two slots can be clicked again.
    /// </summary>
    public void RoomMateWhite(){
        RoomMate_Obj[0].color = Color.white;
        RoomMate_Obj[1].color = Color.white;
        RoomMate_Obj[0].GetComponent<Button>().interactable = true;
        RoomMate_Obj[1].GetComponent<Button>().interactable = true;
    }
    /// <summary>
    /// Hides both slots, then shows and fills one slot per entry in the selected bedroom's list.
    /// Slot i shows list entry i, so a one-entry list shows only slot 0.
    /// </summary>
    public void SetRoomMateThumnail()
    {
        RoomMate_Thumnail_Obj[0].SetActive(false);
        RoomMate_Thumnail_Obj[1].SetActive(false);
        if(NowSelectRoom==2){
            RoomMateListCount = Room0_RM_N.Count;
        }
        if(NowSelectRoom==3){
            RoomMateListCount = Room1_RM_N.Count;
        }
        if(NowSelectRoom==4){
            RoomMateListCount = Room2_RM_N.Count;
        }
        if(NowSelectRoom==5){
            RoomMateListCount = Room3_RM_N.Count;
        }
        if(NowSelectRoom==6){
            RoomMateListCount = Room4_RM_N.Count;
        }
        // The loop bound comes from RoomMateListCount, which was set from the list of the selected
        // room just above.
        for (int i = 0; i < RoomMateListCount; i++){
            RoomMate_Thumnail_Obj[i].SetActive(true);
            if(NowSelectRoom==2){
                RoomMateNumber = Room0_RM_N[i];
            }
            if(NowSelectRoom==3){
                RoomMateNumber = Room1_RM_N[i];
            }
            if(NowSelectRoom==4){
                RoomMateNumber = Room2_RM_N[i];
            }
            if(NowSelectRoom==5){
                RoomMateNumber = Room3_RM_N[i];
            }
            if(NowSelectRoom==6){
                RoomMateNumber = Room4_RM_N[i];
            }
            
            // If the idol's saved hair equals its base hair from MainPlayerprefs.BCD_Basic_Hair,
            // the trainee hair folder is used with the base name. Otherwise the "NewHair" name is
            // loaded from the idol hair folder. Both use the "_b" variant.
            string basicHair = MainPlayerprefs.BCD_Basic_Hair[RoomMateNumber];
            string newHair=PlayerPrefs.GetString("NewHair"+RoomMateNumber);
            string idolHair = PlayerPrefs.GetString("IdolHair" + RoomMateNumber);
            // The special hair overlay has three cases. "Sh_co_3" plays through an animator
            // controller, and any other non-empty name is a static sprite. An empty value turns
            // the animator off and shows the transparent sprite.
            string spHair = PlayerPrefs.GetString("IdolSpHair" + RoomMateNumber, "");
            if(basicHair==idolHair){
                RoomMate_Thumnail_Img[i].sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" +basicHair+ "_b");
            }else{
                RoomMate_Thumnail_Img[i].sprite =Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + newHair + "_b");
            }
            if(spHair.Length>0){
                if(spHair=="Sh_co_3"){
                    RoomMate_Thumnail_SpImg[i].GetComponent<Animator>().enabled = true;
                    RoomMate_Thumnail_SpImg[i].GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + spHair);
                }else{
                    RoomMate_Thumnail_SpImg[i].GetComponent<Animator>().enabled = false;
                    RoomMate_Thumnail_SpImg[i].sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + spHair + "_b");
                }
            }else{
                RoomMate_Thumnail_SpImg[i].GetComponent<Animator>().enabled = false;
                RoomMate_Thumnail_SpImg[i].sprite = Resources.Load<Sprite>("Character/Transperant");
            }
            // A custom stage name wins if it is non-empty. Otherwise the name key is picked by
            // lang_int "1" to "9". Any other language value leaves RoomMateName as it was from the
            // previous slot.
            string stageName=PlayerPrefs.GetString("Me_Idol_stagename" + RoomMateNumber);
            if (stageName.Length > 0)
            {
                RoomMateName = PlayerPrefs.GetString("Me_Idol_stagename" + RoomMateNumber);
            }
            else
            {
                if(setting_controll.lang_int=="1")
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_kr");
                if (setting_controll.lang_int == "2")
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_eng");
                if (setting_controll.lang_int == "3")
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_port");
                if (setting_controll.lang_int == "4")
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_jp");
                if (setting_controll.lang_int == "5")
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_ch");
                if (setting_controll.lang_int == "6")
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_ch_b");
                if (setting_controll.lang_int == "7")
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_tl");
                if (setting_controll.lang_int == "8")
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_ind");
                if (setting_controll.lang_int == "9")
                    RoomMateName = PlayerPrefs.GetString("BCD_N_" + RoomMateNumber + "_stagename_esp");
            }
            RoomMate_Thumnail_NameT[i].text = RoomMateName;
        }
    }

    /// <summary>
    /// Room 0: greys the roommate slots, highlights button 0, shows the saved living-room wallpaper
    /// and hides both thumbnails.
    /// </summary>
    public void btn_living_room()
    {
        RoomMateGray();
        NowSelectRoom = 0;
        for (int i = 0; i < room_btn.Length; i++)
        {
            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[0].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        Thumnail_Img.sprite = Resources.Load<Sprite>("Home/living_" + IDOLHOME.Living_N);
        Thumnail_Img.SetNativeSize();
        RoomMate_Thumnail_Obj[0].SetActive(false);
        RoomMate_Thumnail_Obj[1].SetActive(false);
    }
    /// <summary>
    /// Room 1 works like the living room but uses Toilet_N and the "toilet_" sprites.
    /// </summary>
    public void btn_bathroom_room()
    {
        RoomMateGray();
        NowSelectRoom = 1;
        for (int i = 0; i < room_btn.Length; i++)
        {
            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[1].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        Thumnail_Img.sprite = Resources.Load<Sprite>("Home/toilet_" + IDOLHOME.Toilet_N);
        Thumnail_Img.SetNativeSize();
        RoomMate_Thumnail_Obj[0].SetActive(false);
        RoomMate_Thumnail_Obj[1].SetActive(false);
    }
    /// <summary>
    /// The button number, room index and list name are offset from each other. btn_room1 sets room
    /// 2, which uses Room0_N and Room0_RM_N. btn_room3 sets room 4, which uses Room2_N and
    /// Room2_RM_N.
    /// </summary>
    public void btn_room1()
    {
        RoomMateWhite();
        NowSelectRoom = 2;
        for (int i = 0; i < room_btn.Length; i++)
        {

            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[2].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room0_N);
        Thumnail_Img.SetNativeSize();
        SetRoomMateThumnail();//이걸해야 바로반영됨
    }

    public void btn_room2()
    {
        RoomMateWhite();
        NowSelectRoom = 3;
        for (int i = 0; i < room_btn.Length; i++)
        {
            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[3].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room1_N);
        Thumnail_Img.SetNativeSize();
        SetRoomMateThumnail();//이걸해야 바로반영됨
    }
    public void btn_room3()
    {
        RoomMateWhite();
        NowSelectRoom = 4;
        for (int i = 0; i < room_btn.Length; i++)
        {
            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[4].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room2_N);
        Thumnail_Img.SetNativeSize();
        SetRoomMateThumnail();//이걸해야 바로반영됨
    }
    public void btn_room4()
    {
        RoomMateWhite();
        NowSelectRoom = 5;
        for (int i = 0; i < room_btn.Length; i++)
        {
            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[5].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room3_N);
        Thumnail_Img.SetNativeSize();
        SetRoomMateThumnail();//이걸해야 바로반영됨
    }
    public void btn_room5()
    {
        RoomMateWhite();
        NowSelectRoom = 6;
        for (int i = 0; i < room_btn.Length; i++)
        {
            room_btn[i].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35_5");
            room_btn[6].GetComponent<Image>().sprite = Resources.Load<Sprite>("_35");
        }
        Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + IDOLHOME.Room4_N);
        Thumnail_Img.SetNativeSize();
        SetRoomMateThumnail();//이걸해야 바로반영됨
    }
    /// <summary>
    /// The wallpaper buttons only record the choice and preview it. Nothing is saved until
    /// btn_ApplyInterior.
    /// </summary>
    public void btn_Wallpaper_0()
    {
        NowSelectWallpaper = 0;
        SetThumnail_TryImg();
    }
    public void btn_Wallpaper_1()
    {
        NowSelectWallpaper = 1;
        SetThumnail_TryImg();
    }
    public void btn_Wallpaper_2()
    {
        NowSelectWallpaper = 2;
        SetThumnail_TryImg();
    }
    public void btn_Wallpaper_3()
    {
        NowSelectWallpaper = 3;
        SetThumnail_TryImg();
    }
    public void btn_Wallpaper_4()
    {
        NowSelectWallpaper = 4;
        SetThumnail_TryImg();
    }
    /// <summary>
    /// Living room and bathroom have their own sprite series, but all five bedrooms share "room_".
    /// Room 4 with wallpaper 2 therefore loads "Home/room_2".
    /// </summary>
    public void SetThumnail_TryImg(){
        if (NowSelectRoom == 0)
        {
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/living_" + NowSelectWallpaper);
        }
        if (NowSelectRoom == 1)
        {
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/toilet_" + NowSelectWallpaper);
        }
        if (NowSelectRoom == 2)
        {
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + NowSelectWallpaper);
        }
        if (NowSelectRoom == 3)
        {
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + NowSelectWallpaper);
        }
        if (NowSelectRoom == 4)
        {
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + NowSelectWallpaper);
        }
        if (NowSelectRoom == 5)
        {
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + NowSelectWallpaper);
        }
        if (NowSelectRoom == 6)
        {
            Thumnail_Img.sprite = Resources.Load<Sprite>("Home/room_" + NowSelectWallpaper);
        }
        Thumnail_Img.SetNativeSize();
    }
    /// <summary>
    /// Writes NowSelectWallpaper to the key of the selected room only; the room-to-key mapping is
    /// the same as in Start.
    /// </summary>
    public void btn_ApplyInterior()
    {
        if (NowSelectRoom == 0)
        {
            PlayerPrefs.SetInt("Living_N", NowSelectWallpaper);
        }
        if (NowSelectRoom == 1)
        {
            PlayerPrefs.SetInt("Toilet_N", NowSelectWallpaper);
        }
        if (NowSelectRoom == 2)
        {
            PlayerPrefs.SetInt("Room0_N", NowSelectWallpaper);
        }
        if (NowSelectRoom == 3)
        {
            PlayerPrefs.SetInt("Room1_N", NowSelectWallpaper);
        }
        if (NowSelectRoom == 4)
        {
            PlayerPrefs.SetInt("Room2_N", NowSelectWallpaper);
        }
        if (NowSelectRoom == 5)
        {
            PlayerPrefs.SetInt("Room3_N", NowSelectWallpaper);
        }
        if (NowSelectRoom == 6)
        {
            PlayerPrefs.SetInt("Room4_N", NowSelectWallpaper);
        }
        // All seven indices are reloaded, not just the changed one, so IDOLHOME's static fields
        // match PlayerPrefs afterwards.
        IDOLHOME.Living_N = PlayerPrefs.GetInt("Living_N", 0);
        IDOLHOME.Toilet_N = PlayerPrefs.GetInt("Toilet_N", 0);
        IDOLHOME.Room0_N = PlayerPrefs.GetInt("Room0_N", 0);
        IDOLHOME.Room1_N = PlayerPrefs.GetInt("Room1_N", 0);
        IDOLHOME.Room2_N = PlayerPrefs.GetInt("Room2_N", 0);
        IDOLHOME.Room3_N = PlayerPrefs.GetInt("Room3_N", 0);
        IDOLHOME.Room4_N = PlayerPrefs.GetInt("Room4_N", 0);
        // When no live "IDOLHOME(Clone)" exists, the new value is only saved and the statics are
        // updated.
        if (GameObject.Find("IDOLHOME(Clone)"))
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetInterior();
    }

    
    /// <summary>
    /// Creates one RoomMate_member card under SelectIdol_panel_parent for each group member, taking
    /// idol numbers from setIdolsinOffice.Idol_Numbers. Idols is cleared, but existing children of
    /// the parent are not removed.
    /// </summary>
    public void InstantSelectIdols_RoomMate()
    {
        Idols.Clear();
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        for (int i = 0; i < NumofIdols; i++)
        {
            Idol_obj_r = (GameObject)Resources.Load("Prefab/IDOLHOME/RoomMate_member");
            Idol_obj = (GameObject)Instantiate(Resources.Load("Prefab/IDOLHOME/RoomMate_member"));
            // Each name encodes the card index and the idol number; card 2 for idol 57 is named
            // "RoomMate/2/57".
            Idol_obj.name = "RoomMate/" + i + "/" + setIdolsinOffice.Idol_Numbers[i];
            Idol_obj.transform.SetParent(SelectIdol_panel_parent.transform);
            Idol_obj.transform.localScale = Idol_obj_r.transform.localScale;
            // Cards sit in one row 321 units apart, starting at x = -1476, so card 5 lands at x =
            // 129.
            Idol_obj.transform.localPosition = new Vector3(-1476 + ((321) * i), 0, 0);
            Idols.Add(Idol_obj);
            // The fan count is stored as a string, parsed as a float and then truncated to long. A
            // missing or non-numeric value makes float.Parse throw a FormatException.
            Fan_rate = (long)float.Parse(PlayerPrefs.GetString("Char_N_" + setIdolsinOffice.Idol_Numbers[i] + "_fan"));
            // Must come after Fan_rate and Idol_obj are set in the same iteration, because
            // SetRankImg styles whatever Idol_obj holds.
            SetRankImg();
        }
    }
    /// <summary>
    /// Resets RoomMate_member.SelectedTimes and reloads the five lists from PlayerPrefs, which
    /// drops any list edits that were never saved. It then refreshes every card through SetIdolImg
    /// and shows the panel.
    /// </summary>
    public void Btn_OpenSelectIdol()
    {
        RoomMate_member.SelectedTimes = 0;
        Room0_RM_N.Clear();
        Room1_RM_N.Clear();
        Room2_RM_N.Clear();
        Room3_RM_N.Clear();
        Room4_RM_N.Clear();
        for (int b = 2; b < 7; b++){
            for (int i = 0; i < 2; i++){
                int n= PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                if(n<1000){
                    if(b==2){
                        Room0_RM_N.Add(n);
                    }
                    if(b==3){
                        Room1_RM_N.Add(n);
                    }
                    if(b==4){
                        Room2_RM_N.Add(n);
                    }
                    if(b==5){
                        Room3_RM_N.Add(n);
                    }
                    if(b==6){
                        Room4_RM_N.Add(n);
                    }
                }
            }
        }

        // Every child of the parent is expected to carry a RoomMate_member component.
        foreach (Transform child in SelectIdol_panel_parent.transform)
        {
            child.GetComponent<RoomMate_member>().SetIdolImg();
        }
        SelectIdol_panel.SetActive(true);
    }
    /// <summary>
    /// Saves the selected bedroom's list into its two slots, then removes each of its idols from
    /// every other bedroom's list and slot. The result is that an idol lives in only one room. For
    /// example, if room 3 now holds idol 7 and room 5 slot 0 also holds 7, Room3_RM_N loses 7 and
    /// "RoomMate"+group+"5_0" becomes 1000.
    /// </summary>
    public void btn_SelectIdol()
    {
        if (NowSelectRoom == 2)
        {
            for (int i = 0; i < 2; i++)
            {
                // Both slots are cleared first, so a shorter list leaves no stale value. With one
                // entry, slot 1 ends as 1000.
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, 1000);
            }
            for (int i = 0; i < Room0_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room0_RM_N[i]);
            }
            // The scan also reaches the selected room's own slots, but no branch handles that room
            // number, so those matches are only logged.
            for (int b = 2; b < 7; b++){
                for (int i = 0; i < 2; i++){
                    int n= PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                    for (int j = 0; j < Room0_RM_N.Count; j++){
                        if(Room0_RM_N[j]==n){
                            if(b==3){
                                Room1_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==4){
                                Room2_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==5){
                                Room3_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==6){
                                Room4_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            // This log also fires for matches in the selected room itself.
                            Debug.Log("a="+b+"b"+i+"OtherRoomMateN="+n);
                        }
                    }
                }
            }
            
        }
        if (NowSelectRoom == 3)
        {
            for (int i = 0; i < 2; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, 1000);
            }
            for (int i = 0; i < Room1_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room1_RM_N[i]);
            }
            for (int b = 2; b < 7; b++){
                for (int i = 0; i < 2; i++){
                    int n= PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                    
                    for (int j = 0; j < Room1_RM_N.Count; j++){
                        if(Room1_RM_N[j]==n){
                            if(b==2){
                                Room0_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==4){
                                Room2_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==5){
                                Room3_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==6){
                                Room4_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            Debug.Log("a="+b+"b"+i+"OtherRoomMateN="+n);
                        }
                    }
                }
            }
        }
        if (NowSelectRoom == 4)
        {
            for (int i = 0; i < 2; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, 1000);
                
            }
            // Here the scan is nested in the write loop, so it repeats once per entry. Each pass
            // compares against the whole list and only sets slots to 1000, so the outcome is the
            // same as in the other branches.
            for (int i = 0; i < Room2_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room2_RM_N[i]);
                for (int b = 2; b < 7; b++){
                    for (int ii = 0; ii < 2; ii++){
                        int n= PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + ii,1000);
                        for (int j = 0; j < Room2_RM_N.Count; j++){
                            if(Room2_RM_N[j]==n){
                                if(b==2){
                                    Room0_RM_N.Remove(n);
                                    PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + ii,1000);
                                }
                                if(b==3){
                                    Room1_RM_N.Remove(n);
                                    PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + ii,1000);
                                }
                                if(b==5){
                                    Room3_RM_N.Remove(n);
                                    PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + ii,1000);
                                }
                                if(b==6){
                                    Room4_RM_N.Remove(n);
                                    PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + ii,1000);
                                }
                                Debug.Log("a="+b+"b"+ii+"OtherRoomMateN="+n);
                            }
                        }
                    }
                }
                
            }
        }
        if (NowSelectRoom == 5)
        {
            for (int i = 0; i < 2; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, 1000);
                
            }
            for (int i = 0; i < Room3_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room3_RM_N[i]);
            }
            for (int b = 2; b < 7; b++){
                for (int i = 0; i < 2; i++){
                    int n= PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                    for (int j = 0; j < Room3_RM_N.Count; j++){
                        if(Room3_RM_N[j]==n){
                            if(b==2){
                                Room0_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==3){
                                Room1_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==4){
                                Room2_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==6){
                                Room4_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            Debug.Log("a="+b+"b"+i+"OtherRoomMateN="+n);
                        }
                    }
                }
            }
        }
        if (NowSelectRoom == 6)
        {
            for (int i = 0; i < 2; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, 1000);
            }
            for (int i = 0; i < Room4_RM_N.Count; i++)
            {
                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + NowSelectRoom + "_" + i, Room4_RM_N[i]);
            }
            for (int b = 2; b < 7; b++){
                for (int i = 0; i < 2; i++){
                    int n= PlayerPrefs.GetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                    
                    for (int j = 0; j < Room4_RM_N.Count; j++){
                        if(Room4_RM_N[j]==n){
                            if(b==2){
                                Room0_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==3){
                                Room1_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==4){
                                Room2_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            if(b==5){
                                Room3_RM_N.Remove(n);
                                PlayerPrefs.SetInt("RoomMate" + IdolGroup.NowGroup_N + b + "_" + i,1000);
                            }
                            Debug.Log("a="+b+"b"+i+"OtherRoomMateN="+n);
                        }
                    }
                }
            }
        }
        // After saving, a live IDOLHOME clone reloads its roommates. The panel is then closed and
        // the thumbnails are redrawn.
        if (GameObject.Find("IDOLHOME(Clone)"))
        {
            GameObject.Find("IDOLHOME(Clone)").GetComponent<IDOLHOME>().SetRoomMateThumnails_1();
        }
        btn_exit_SelectIdol_panel();
    }


    /// <summary>
    /// Redraws from the static lists as they stand, not from PlayerPrefs.
    /// </summary>
    public void btn_exit_SelectIdol_panel()
    {
        SelectIdol_panel.SetActive(false);
        SetRoomMateThumnail();
    }
    
    /// <summary>
    /// Only the panel's object is destroyed; the static fields keep their values for the next
    /// panel.
    /// </summary>
    public void btn_exit()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Picks one rank style from fan-count ranges that do not overlap. Below 1000 it uses "_70_f",
    /// from 1000 "_70_d", from 30000 "_70_c", from 200000 "_70_b" and from 3000000 "_70_a". From
    /// 20000000 the animated S style is used, SS from 200000000 and P from 2000000000. For example,
    /// 45000 gives "_70_c", and a negative count falls into the first range.
    /// </summary>
    public void SetRankImg()
    {
        if (Fan_rate < 1000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_f");
        }
        if (Fan_rate >= 1000 && Fan_rate < 30000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_d");
        }
        if (Fan_rate >= 30000 && Fan_rate < 200000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_c");
        }
        if (Fan_rate >= 200000 && Fan_rate < 3000000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_b");
        }
        if (Fan_rate >= 3000000 && Fan_rate < 20000000)
        {
            Idol_obj.GetComponent<Animator>().enabled = false;
            Idol_obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("_70_a");
        }
        if (Fan_rate >= 20000000 && Fan_rate < 200000000)
        {
            // In the animated ranges the sprite is not set here; the animator is enabled and given
            // the matching controller instead.
            Idol_obj.GetComponent<Animator>().enabled = true;
            Idol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_S");
        }
        if (Fan_rate >= 200000000 && Fan_rate < 2000000000)
        {
            Idol_obj.GetComponent<Animator>().enabled = true;
            Idol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_SS");
        }
        if (Fan_rate >= 2000000000)
        {
            Idol_obj.GetComponent<Animator>().enabled = true;
            Idol_obj.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animation/Manage_member_backImg_P");
        }
    }
}
