/*
 * Shows the popup after a trainee eats a shop food item. Start plays the eating sound and
 * schedules eatting_stop 2.5 seconds later to clear the effect clip and play the level-up sound.
 * It then picks a stat label, point value and icon from shop_controll.FoodType and calls
 * SetTraineeImg, which draws the selected trainee from PlayerPrefs and writes the localized
 * message. It reads static state kept elsewhere: the food type, foodshopMember.FoodSelectedIdol_N,
 * setting_controll.lang_int and text_controll.data. Exitbtn closes the popup and advances the
 * tutorial when Tutorial_N is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class NOTIFICATION_foodshop : MonoBehaviour
{
    public GameObject Effect;
    public Image Head; //use this to change appearance
    public Image Clo; //use this to change appearance
    public Image Leg1; //use this to change appearance
    public Image Leg2; //use this to change appearance
    public Image food;
    public Image SpHair;
    public Image SpClo;
    public Text notifi_text;
    public Text Info_t;
    string Name;
    /// <summary>
    /// SetTraineeImg compares Type against "Passion" and against text row 123, so the value set
    /// here also chooses which message template is used.
    /// </summary>
    string Type;
    int PlusPoint;
    string BasicHairID;
    string BasicCloID;
    string NewHairID;
    string NewCloID;

    /// <summary>
    /// Start runs this through Invoke by its string name, so renaming it makes the Invoke silently
    /// do nothing.
    /// </summary>
    public void eatting_stop()
    {
        GameObject.Find("Effect_sound").GetComponent<AudioSource>().clip = null;
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().levelup();
    }

    void Start()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().eatting();
        Invoke("eatting_stop", 2.5f);
        Main_controll.GameOBJ_name = this.gameObject.name;
        // lang_int must be set before SetTraineeImg runs, because every text_controll.data lookup
        // and the stage-name key choice index by it.
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();

        // Only FoodType values 0 to 6 are handled. Any other value leaves Type null, PlusPoint 0
        // and the food icon unchanged.
        if (shop_controll.FoodType == 0)
        {
            Type = "酷";
            PlusPoint = shop_controll.COOL_N;
            food.sprite = Resources.Load <Sprite>("icon_72");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 1)
        {
            Type = "可爱";
            PlusPoint = shop_controll.CUTE_N;
            food.sprite = Resources.Load <Sprite>("icon_71");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 2)
        {
            Type = "漂亮";
            PlusPoint = shop_controll.PRETTY_N;
            food.sprite = Resources.Load <Sprite>("icon_75");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 3)
        {
            Type = "性感";
            PlusPoint = shop_controll.SEXY_N;
            food.sprite = Resources.Load <Sprite>("icon_73");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 4)
        {
            Type = "HP MAX";
            PlusPoint = shop_controll.HP_N;
            food.sprite = Resources.Load <Sprite>("icon_74");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 5)
        {
            Type = "Passion";
            // Passion always gives a fixed 30 points rather than a value from shop_controll.
            PlusPoint = 30;
            food.sprite = Resources.Load <Sprite>("icon_88");
            food.SetNativeSize();
        }
        if (shop_controll.FoodType == 6)
        {
            // Type 6 takes its label from localized text row 123 and gives -10 points.
            // SetTraineeImg detects this label and uses a message without the plus sign.
            Type = (string)text_controll.data[123][setting_controll.lang_int];
            PlusPoint = -10;
            food.sprite = Resources.Load <Sprite>("icon_88_1");
            food.SetNativeSize();
        }
        SetTraineeImg();
    }

    public void SetTraineeImg()
    {
        //Init
        BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(foodshopMember.FoodSelectedIdol_N)];
        BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(foodshopMember.FoodSelectedIdol_N)];
        NewHairID = PlayerPrefs.GetString("NewHair" + foodshopMember.FoodSelectedIdol_N);
        NewCloID = PlayerPrefs.GetString("NewClo" + foodshopMember.FoodSelectedIdol_N);

        // A custom stage name wins. Otherwise the name comes from a per-language key. If lang_int
        // is not "1" to "9", Name stays null and prints as empty text.
        if (PlayerPrefs.GetString("Me_Idol_stagename" + foodshopMember.FoodSelectedIdol_N).Length > 0)
        {
            Name = PlayerPrefs.GetString("Me_Idol_stagename" + foodshopMember.FoodSelectedIdol_N);
        }
        else
        {
            if (setting_controll.lang_int == "1")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_kr");
            }
            if (setting_controll.lang_int == "2")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_eng");
            }
            if (setting_controll.lang_int == "3")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_port");
            }
            if (setting_controll.lang_int == "4")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_jp");
            }
            if (setting_controll.lang_int == "5")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_ch");
            }
            if (setting_controll.lang_int == "6")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_ch_b");
            }
            if (setting_controll.lang_int == "7")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_tl");
            }
            if (setting_controll.lang_int == "8")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_ind");
            }
            if (setting_controll.lang_int == "9")
            {
                Name = PlayerPrefs.GetString("BCD_N_" + foodshopMember.FoodSelectedIdol_N + "_stagename_esp");
            }
        }

        string StrHair = PlayerPrefs.GetString("IdolHair" + foodshopMember.FoodSelectedIdol_N);
        string StrClo = PlayerPrefs.GetString("IdolClo" + foodshopMember.FoodSelectedIdol_N);
        string StrSpHair = PlayerPrefs.GetString("IdolSpHair" + foodshopMember.FoodSelectedIdol_N, "");
        string StrSpClo = PlayerPrefs.GetString("IdolSpClo" + foodshopMember.FoodSelectedIdol_N, "");

        // If the stored hair still equals the trainee's basic ID, the sprite comes from the
        // trainee folder. Otherwise it comes from the idol folder using NewHair. Hair uses the
        // "_b" suffix.
        if (BasicHairID == StrHair)
        {
            Head.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }


        else
        {
            Head.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }


        // Clothing follows the same basic-versus-new rule. The body uses "_a" and both legs share
        // the "_d" sprite.
        if (BasicCloID == StrClo)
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


        
        // An empty special-hair value shows the Transperant sprite. Only "Sh_co_3" is animated,
        // with a controller loaded from the Anim folder under that name. For other values the
        // Animator is disabled so it does not drive the static sprite set here.
        if (StrSpHair.Length > 0)
        {
            if (StrSpHair == "Sh_co_3")
            {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Character/Idols/Sp_Hair/Anim/"+ StrSpHair) as RuntimeAnimatorController;
            }
            else
            {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + StrSpHair + "_b");
            }
        }


        else
        {
            SpHair.GetComponent<Animator>().enabled = false;
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }


        // Special clothing works the same way. Only "Sc_co_0" is animated, and static sprites use
        // the "_a" suffix.
        if (StrSpClo.Length > 0)
        {
            if (StrSpClo == "Sc_co_0")
            {
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Character/Idols/Sp_Clo/Anim/" + StrSpClo) as RuntimeAnimatorController;
            }
            else
            {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + StrSpClo + "_a");
            }
        }

        else
        {
            SpClo.GetComponent<Animator>().enabled = false;
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        notifi_text.text = string.Format("{0}", (string)text_controll.data[99][setting_controll.lang_int]);
        // The message is built as name, row 726, label, row 727, then ": +" and the points. For
        // Passion, row 138 text replaces the literal "Passion" label.
        if (Type == "Passion")
        {
            Info_t.text = string.Format("{0}{1} {2} {3} : +{4}", Name, (string)text_controll.data[726][setting_controll.lang_int], (string)text_controll.data[138][setting_controll.lang_int], (string)text_controll.data[727][setting_controll.lang_int], PlusPoint);
        }
        else
        {
            Info_t.text = string.Format("{0}{1} {2} {3} : +{4}", Name, (string)text_controll.data[726][setting_controll.lang_int], Type, (string)text_controll.data[727][setting_controll.lang_int], PlusPoint);
        }
        

        // This check runs after the line above and overwrites its text for food type 6. It uses
        // row 1393 and no plus sign, so -10 prints as ": -10" instead of ": +-10".
        if (Type == (string)text_controll.data[123][setting_controll.lang_int])
        {
            Info_t.text = string.Format("{0}{1} {2} {3} : {4}", Name, (string)text_controll.data[726][setting_controll.lang_int], Type, (string)text_controll.data[1393][setting_controll.lang_int], PlusPoint);
        }
    }

    public void Exitbtn()
    {
        GameObject.Find("BGM_cont").GetComponent<audio_controll>().btn_1();

        // When Tutorial_N is 0, the tutorial expects this popup to be closed as its next step, and
        // it looks up the instance named "TUTORIAL(Clone)" to advance it.
        if (Tutorial_controll.Tutorial_N == 0)
        {
            GameObject.Find("TUTORIAL(Clone)").GetComponent<TUTORIAL>().NextBtn();
        }


        // If the popup is destroyed within 2.5 seconds of Start, the pending Invoke never fires.
        // In that case the effect clip is not cleared and the level-up sound does not play.
        Destroy(this.gameObject);
    }
}
