/*
 * Drives one idol entry in an inventory list: it reads that idol's saved hair, clothing and
 * special-part IDs and stage name from PlayerPrefs, draws the matching sprites, and toggles a
 * try-on preview when the entry is clicked. The GameObject name, split on '/', supplies a tag, a
 * slot index that is compared with the currently worn index, and the idol number used in every
 * PlayerPrefs key. Start loads the language and then runs SetData before SetImg, because SetImg
 * reads the IDs that SetData fills. On selection, SelectIdol first resets every sibling tagged
 * Idol_obj and then previews on this entry, so only one of those entries shows the check and red
 * line at a time. The static Inventory flags decide whether hair, clothes, special hair or special
 * clothes is the part being handled.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;


public class Inventory_member : MonoBehaviour
{
    /// <summary>
    /// Layers of the idol figure that the SetImg, SetBasic and SetTest methods redraw. Every place
    /// that sets Leg1 gives Leg2 the same "_d" sprite, alongside the "_a" sprite on Clo.
    /// </summary>
    public Image Head;
    public Image Clo;
    public Image Leg1;
    public Image Leg2;
    public Image Check;
    public Image SpHair;
    public Image SpClo;

    public GameObject RedLine;
    /// <summary>
    /// Index 0 is the unselected check sprite and index 1 the selected one. SelectIdol compares
    /// Check.sprite against these two entries to learn the current state, so the array needs at
    /// least two elements.
    /// </summary>
    public Sprite[] Check_sp;

    public Text Name_t;

    /// <summary>
    /// Saved worn IDs. SetImg compares them with the basic IDs to decide which resource folder to
    /// load from.
    /// </summary>
    private string HairID;
    private string CloID;

    /// <summary>
    /// Special-part IDs, read with a default of "" so that an idol with nothing saved takes the
    /// transparent branch in SetImg.
    /// </summary>
    private string SpHairID;
    private string SpCloID;

    private char sp = '/';
    /// <summary>
    /// Parts of the object name. For a name such as "Idol_obj/3/7", [0] is the tag "Idol_obj", [1]
    /// is "3", which is compared with the worn index, and [2] is "7", which builds keys like
    /// "IdolHair7".
    /// </summary>
    string[] Name_N;
    string Idol_name_Kr;
    string Idol_name_Eng;

    /// <summary>
    /// Default IDs for this idol, looked up by idol number. When a saved ID equals one of these,
    /// the sprite comes from the Trains folders.
    /// </summary>
    string BasicHairID;
    string BasicCloID;

    /// <summary>
    /// Only SetImg uses these, as the sprite ID when the saved ID differs from the basic one.
    /// </summary>
    string NewHairID;
    string NewCloID;

    /// <summary>
    /// Static, so every entry shares the same value. They are not set here; SelectIdol reads them
    /// on deselect to decide whether a worn item has to be restored.
    /// </summary>
    public static bool AlreadyWearHair;
    public static bool AlreadyWearClo;

    /// <summary>
    /// True while this entry shows a preview. The SetTest methods then draw the Inventory.Selected
    /// IDs instead of the saved ones.
    /// </summary>
    bool testWear = false;

    void Start()
    {
        // The language code has to be loaded before SetData reads setting_controll.lang_int to
        // pick the stage-name key.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        text_controll.CustomProcess();
        // Name_N must be filled before Start_2, because SetData indexes Name_N[2] for every key.
        Name_N = gameObject.name.Split(sp);

        Start_2();

    }

    /// <summary>
    /// Public so the entry can be reloaded and redrawn later. SetData has to run first, since
    /// SetImg uses the IDs it stores.
    /// </summary>
    public void Start_2()
    {
        SetData();
        SetImg();
    }

    /// <summary>
    /// Resets only the selection marker; the figure's sprites are left as they are.
    /// </summary>
    public void BasicCheckBox()
    {
        Check.sprite = Check_sp[0];
        RedLine.SetActive(false);
    }

    public void SetData()
    {
        HairID = PlayerPrefs.GetString("IdolHair" + Name_N[2]);
        CloID = PlayerPrefs.GetString("IdolClo" + Name_N[2]);

        // int.Parse throws if the third name part is not an integer, and the resulting number must
        // fall inside the MainPlayerprefs arrays.
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(Name_N[2])];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(Name_N[2])];


        NewHairID = PlayerPrefs.GetString("NewHair" + Name_N[2]);
        NewCloID = PlayerPrefs.GetString("NewClo" + Name_N[2]);

        SpHairID = PlayerPrefs.GetString("IdolSpHair" + Name_N[2], "");
        SpCloID = PlayerPrefs.GetString("IdolSpClo" + Name_N[2], "");


        // A non-empty custom stage name takes priority over the localized default name.
        if (PlayerPrefs.GetString("Me_Idol_stagename" + Name_N[2]).Length > 0)
        {
            Name_t.text = PlayerPrefs.GetString("Me_Idol_stagename" + Name_N[2]);
        }
            
        else
        {
            // Codes "1" to "9" each pick a localized key. For any other code, Name_t keeps
            // whatever text it already had.
            if (setting_controll.lang_int == "1")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                Name_t.text = PlayerPrefs.GetString("BCD_N_" + Name_N[2] + "_stagename_esp");
            }
        }
          

       
    }

    /// <summary>
    /// Click handler that toggles this entry between selected (previewing the Inventory selection)
    /// and unselected (showing its saved look), based on which Check_sp sprite is currently shown.
    /// </summary>
    public void SelectIdol()
    {
        // Plays the button sound. This requires a scene object named BGM_cont that carries
        // audio_controll.
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();
        if (Tutorial_controll.Tutorial_N == 0)
        {
            // At tutorial step 0, the tutorial arrow is moved to a fixed position.
            TUTORIAL.TutorialArrow.transform.localPosition = new Vector3(542f, -273f, 0f);
        }

        // Refreshes Name_N from the current object name before it is compared below.
        Name_N = gameObject.name.Split(sp);
        // Unselected state: select this entry.
        if (Check.sprite == Check_sp[0])
        {
            // The loop also visits this entry itself. Every child of the parent must carry
            // Inventory_member, because a child without it would make member.Name_N throw.
            foreach (Transform child in this.transform.parent)
            {
                Inventory_member member = child.gameObject.GetComponent<Inventory_member>();
                // Only children whose name starts with the Idol_obj tag are reset.
                if (member.Name_N[0] == "Idol_obj")
                {
                    member.Check.sprite = Check_sp[0];
                    member.RedLine.SetActive(false);

                    if (!Inventory.SpecialPart)     //어레인지 or 옷 이면
                    {
                        if (Inventory.HairPart)
                        {
                            // The sibling whose slot index matches the currently worn index is
                            // shown in basic hair. The others redraw their saved look through
                            // SetImg.
                            if(member.Name_N[1] == MyHair.WearingHairIdolN)
                            {
                                member.SetBasicHair();
                            }
                            else
                            {
                                member.SetImg();
                            }
                        }

                        if (!Inventory.HairPart)
                        {
                            if (member.Name_N[1] == MyClo.WearingCloIdolN)
                            {
                                member.SetBasicClo();
                            }
                            else
                            {
                                member.SetImg();
                            }
                        }
                    }

                    if (Inventory.SpecialPart)  //스탭 or 스타일 이면
                    {
                        if (Inventory.SHairPart)
                        {
                            if (member.Name_N[1] == SpMyHair.WearingHairIdolN)
                            {
                                member.SetBasicSpHair();
                            }
                            else
                            {
                                member.SetImg();
                            }
                        }

                        if (!Inventory.SHairPart)
                        {
                            if (member.Name_N[1] == SpMyClo.WearingCloIdolN)
                            {
                                member.SetBasicSpClo();
                            }
                            else
                            {
                                member.SetImg();
                            }
                        }
                    }
                }
            }

            // After the reset, the chosen item is previewed on this entry. testWear is set first
            // so that the SetTest method uses the Inventory selection.
            if (!Inventory.SpecialPart)
            {
                if (Inventory.HairPart)
                {
                    testWear = true;
                    SetTestHairImg();
                }

                if (!Inventory.HairPart)
                {
                    testWear = true;
                    SetTestCloImg();
                }
            }

            if (Inventory.SpecialPart)
            {
                if (Inventory.SHairPart)
                {
                    testWear = true;
                    SetTestSpHairImg();
                }

                if (!Inventory.SHairPart)
                {
                    testWear = true;
                    SetTestSpCloImg();
                }
            }

            // The return is needed. Without it, the following check would see the new Check_sp[1]
            // and immediately deselect the entry again.
            Check.sprite = Check_sp[1];
            RedLine.SetActive(true);
            return;
        }

        // Selected state: undo the preview and mark the entry unselected.
        if (Check.sprite == Check_sp[1])
        {
            // When an item is already worn, this entry is restored the same way as the siblings
            // are in the select branch, and the saved ID is then reread.
            if (AlreadyWearHair)  // 기존에 장착된 헤어가 있냐 없냐의 여부.
            {
                if (!Inventory.SpecialPart && Inventory.HairPart)   // 스탭이나 스타일이 아니라 어레인지나 의상탭이라면
                {
                    if (Name_N[1] == MyHair.WearingHairIdolN)   // 기존 장착된 애와 방금 클릭한 대상의 인덱스가 같으면  
                    {
                        SetBasicHair();                         // 방금 클릭한 대상을 basic으로 교체
                    }
                    else
                    {
                        SetImg();
                    }
                    // Rereads the saved hair ID so later SetImg or SetTest calls use the current
                    // stored value.
                    HairID = PlayerPrefs.GetString("IdolHair" + Name_N[2]);
                }

                if (Inventory.SpecialPart && Inventory.SHairPart)
                {
                    if (Name_N[1] == SpMyHair.WearingHairIdolN)
                    {
                        SetBasicSpHair();
                        
                    }
                    else
                    {
                        SetImg();
                        
                    }
                    SpHairID = PlayerPrefs.GetString("IdolSpHair" + Name_N[2]);
                }
            }
            if (AlreadyWearClo)
            {
                if (!Inventory.SpecialPart && !Inventory.HairPart)
                {
                    if (Name_N[1] == MyClo.WearingCloIdolN)
                    {
                        SetBasicClo();
                    }
                    else
                    {
                        SetImg();
                    }

                    CloID = PlayerPrefs.GetString("IdolClo" + Name_N[2]);
                }

                if (Inventory.SpecialPart && !Inventory.SHairPart)
                {
                    if (Name_N[1] == SpMyClo.WearingCloIdolN)
                    {
                        SetBasicSpClo();

                        
                    }
                    else
                    {
                        SetImg();

                        
                    }
                    SpCloID = PlayerPrefs.GetString("IdolSpClo" + Name_N[2]);
                }
                

            }
            // Clearing testWear makes the SetTest calls below draw saved IDs instead of the
            // Inventory selection.
            Check.sprite = Check_sp[0];
            RedLine.SetActive(false);

            testWear = false;
            
            // When nothing is worn for the active part, the preview is replaced by this idol's
            // saved item through the SetTest method with testWear off.
            if (!Inventory.SpecialPart)
            {
                if (!AlreadyWearHair && Inventory.HairPart)
                {
                    SetTestHairImg();

                    
                }

                if (!AlreadyWearClo && !Inventory.HairPart)
                {
                    SetTestCloImg();

                    
                }
            }

            if (Inventory.SpecialPart)
            {
                if (!AlreadyWearHair && Inventory.SHairPart)
                {
                    SetTestSpHairImg();

                    
                }

                if (!AlreadyWearClo && !Inventory.SHairPart)
                {
                    SetTestSpCloImg();

                    
                }
            }

            
            

            return;

        }
    }

    /// <summary>
    /// Records this idol number as the hair cancel target in Inventory, then shows the idol's
    /// default hair from the Trains folder.
    /// </summary>
    public void SetBasicHair()
    {
        Inventory.SelectedIdol_Hair_N_cancel = Name_N[2];

        Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        
        
    }

    /// <summary>
    /// Records this idol number as the clothing cancel target, then shows the default outfit on the
    /// body and both legs.
    /// </summary>
    public void SetBasicClo()
    {
        Inventory.SelectedIdol_Clo_N_cancel = Name_N[2];

        Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
        Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");

    }

    /// <summary>
    /// The Animator is disabled before the transparent sprite is assigned, so an animated special
    /// hair stops driving the image.
    /// </summary>
    public void SetBasicSpHair()
    {
        Inventory.SelectedIdol_SpHair_N_cancel = Name_N[2];
        SpHair.gameObject.GetComponent<Animator>().enabled = false;
        SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
    }

    public void SetBasicSpClo()
    {
        Inventory.SelectedIdol_SpClo_N_cancel = Name_N[2];
        SpClo.gameObject.GetComponent<Animator>().enabled = false;
        SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
    }

    /// <summary>
    /// Example: if BasicHairID is "A" and HairID is "A", the head loads Train_hair/A_b. If HairID
    /// is anything else, the head loads Idol_Hair/&lt;NewHairID&gt;_b. Clothes follow the same rule
    /// with the "_a" and "_d" suffixes.
    /// </summary>
    public void SetImg()
    {
        if (BasicHairID == HairID)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }
        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }

        if (BasicCloID == CloID)
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }
        else
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }


        // An empty special hair ID gives a transparent layer. One specific ID is shown through an
        // animation controller from the Anim folder, and any other ID is a static "_b" sprite.
        if (SpHairID.Length > 0)
        {
            
            if (SpHairID == "Sh_co_3")
            {
                Debug.Log("aaaaa");
                // Enabling the Animator and assigning its controller leaves the sprite to the
                // animation, so no sprite is set in this branch.
                SpHair.gameObject.GetComponent<Animator>().enabled = true;
                SpHair.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
            }
            else
            {
                SpHair.gameObject.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");
            }
            
        }  
        else
        {
            SpHair.gameObject.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
            
        // Special clothes use the same three-way rule: empty gives a transparent layer, one ID
        // uses an animation controller, and any other ID is a static "_a" sprite.
        if (SpCloID.Length > 0)
        {
            if (SpCloID == "Sc_co_0")
            {
                SpClo.gameObject.GetComponent<Animator>().enabled = true;
                SpClo.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            else
            {
                SpClo.gameObject.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_a");
            }
            
        }    
        else
        {
            SpClo.gameObject.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
    }

    /// <summary>
    /// Draws special hair from the saved ID when testWear is off, or from
    /// Inventory.SelectedSpHair_ID when it is on. Exactly one of the two blocks runs.
    /// </summary>
    public void SetTestSpHairImg()
    {
        if (testWear == false)
        {
            if (SpHairID.Length <= 0)
            {
                SpHair.gameObject.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
                
            else
            {

                Debug.Log("!testWear");


                if (SpHairID == "Sh_co_3")
                {
                    SpHair.gameObject.GetComponent<Animator>().enabled = true;
                    SpHair.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                    Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
                }
                else
                {
                    SpHair.gameObject.GetComponent<Animator>().enabled = false;
                    SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");
                }

            }
                
        }

        if (testWear == true)
        {
            // The preview branch has no empty-ID case. It loads whatever ID Inventory currently
            // holds.
            if (Inventory.SelectedSpHair_ID == "Sh_co_3")
            {
                Debug.Log("Inventory.SelectedSpHair_ID" + Inventory.SelectedSpHair_ID);
                SpHair.gameObject.GetComponent<Animator>().enabled = true;
                SpHair.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + Inventory.SelectedSpHair_ID);
            }
            else
            {
                SpHair.gameObject.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + Inventory.SelectedSpHair_ID + "_b");
            }
                
        }
    }

    /// <summary>
    /// Same as SetTestSpHairImg, but for the special clothing layer: saved SpCloID when testWear is
    /// off, Inventory.SelectedSpClo_ID when it is on.
    /// </summary>
    public void SetTestSpCloImg()
    {
        if (testWear == false)
        {
            if (SpCloID.Length <= 0)
            {
                SpClo.gameObject.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
            }
                
            else if(SpCloID == "Sc_co_0")
            {
                SpClo.gameObject.GetComponent<Animator>().enabled = true;
                SpClo.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            else
            {
                SpClo.gameObject.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_a");
            }
                
        }

        if (testWear == true)
        {
            if (Inventory.SelectedSpClo_ID == "Sc_co_0")
            {
                SpClo.gameObject.GetComponent<Animator>().enabled = true;
                SpClo.gameObject.GetComponent<Animator>().runtimeAnimatorController =
                Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + Inventory.SelectedSpClo_ID);
            }
            else
            {
                SpClo.gameObject.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + Inventory.SelectedSpClo_ID + "_a");
            }
        }
    }

    /// <summary>
    /// With testWear off, the saved hair ID is looked up first under Train_hair. Resources.Load
    /// returns null when no asset exists there, and in that case Idol_Hair is used. The preview
    /// always loads from Idol_Hair.
    /// </summary>
    public void SetTestHairImg()
    {
        if (testWear == false)
        {
            if (Resources.Load<Sprite>("Character/Trains/Train_hair/" + HairID + "_b") == null)
            {
                Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + HairID + "_b");
            }

            else
            {
                Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + HairID + "_b");
            }
        }

        if (testWear == true)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + Inventory.SelectedHair_ID + "_b");
        }
    }

    /// <summary>
    /// With testWear off, the folder is chosen by probing only the "_a" body sprite under
    /// Train_clo. The legs then load "_d" from that same folder. The preview always loads from
    /// Idol_Clo.
    /// </summary>
    public void SetTestCloImg()
    {
        if (testWear == false)
        {
            if (Resources.Load<Sprite>("Character/Trains/Train_clo/" + CloID + "_a") == null)
            {
                Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + CloID + "_a");
                Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + CloID + "_d");
                Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + CloID + "_d");
            }

            else
            {
                Clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + CloID + "_a");
                Leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + CloID + "_d");
                Leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + CloID + "_d");
            }
        }

        if (testWear == true)
        {
            Clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + Inventory.SelectedClo_ID + "_a");
            Leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + Inventory.SelectedClo_ID + "_d");
            Leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + Inventory.SelectedClo_ID + "_d");
        }
    }
}
