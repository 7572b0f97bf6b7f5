/*
 * Each static method raises one coach's level and point multiplier. It increments a level counter
 * held in training_controll, stores it in PlayerPrefs and reads it back. It then loads the
 * matching point value (1.0 if none is saved), adds 0.05, stores it and rereads it, and finally
 * redraws the coach picture through the office object's set_teacher component. The six trainer
 * methods differ only in which PlayerPrefs keys and training_controll fields they touch.
 */
using UnityEngine;
using UnityEngine.UI;

public class Job_offer_controller : MonoBehaviour
{
    public Job_offer_controller()
    {
    }

    /// <summary>
    /// Example: with no saved point value, the first call stores 1.05 and the next stores 1.10. The
    /// level is incremented from the in-memory field rather than from PlayerPrefs, so that field
    /// must already hold the saved level.
    /// </summary>
    public static void VocalTrainer() //보컬코치 데이터 변경
    {
        training_controll.Reco_T_Lv += 1;
        PlayerPrefs.SetInt("Reco_T_Lv", training_controll.Reco_T_Lv);
        // Reading the value back keeps the static field equal to what PlayerPrefs stores.
        training_controll.Reco_T_Lv = PlayerPrefs.GetInt("Reco_T_Lv");

        // The point value is taken from PlayerPrefs, not from the static field, so the stored
        // value is what the 0.05 step builds on.
        training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Reco_T_pt", 1.0f);
        training_controll.Reco_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Reco_T_pt", training_controll.Reco_T_pt);
        training_controll.Reco_T_pt = PlayerPrefs.GetFloat("Reco_T_pt");

        SetTeacherImage();
    }

    public static void DanceTrainer()//댄스코치 데이터 변경
    {
        training_controll.Prac_T_Lv += 1;
        PlayerPrefs.SetInt("Prac_T_Lv", training_controll.Prac_T_Lv);
        training_controll.Prac_T_Lv = PlayerPrefs.GetInt("Prac_T_Lv");

        training_controll.Prac_T_pt = PlayerPrefs.GetFloat("Prac_T_pt", 1.0f);
        training_controll.Prac_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Prac_T_pt", training_controll.Prac_T_pt);
        training_controll.Prac_T_pt = PlayerPrefs.GetFloat("Prac_T_pt");

        SetTeacherImage();
    }
    public static void VarietyTrainer()//예능코치 데이터 변경
    {
        training_controll.Vera_T_Lv += 1;
        PlayerPrefs.SetInt("Vera_T_Lv", training_controll.Vera_T_Lv);
        training_controll.Vera_T_Lv = PlayerPrefs.GetInt("Vera_T_Lv");

        training_controll.Vera_T_pt = PlayerPrefs.GetFloat("Vera_T_pt", 1.0f);
        training_controll.Vera_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Vera_T_pt", training_controll.Vera_T_pt);
        training_controll.Vera_T_pt = PlayerPrefs.GetFloat("Vera_T_pt");

        SetTeacherImage();

    }
    public static void ActTrainer()//연기코치 데이터 변경
    {

        training_controll.Act_T_Lv += 1;
        PlayerPrefs.SetInt("Act_T_Lv", training_controll.Act_T_Lv);
        training_controll.Act_T_Lv = PlayerPrefs.GetInt("Act_T_Lv");

        training_controll.Act_T_pt = PlayerPrefs.GetFloat("Act_T_pt", 1.0f);
        training_controll.Act_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Act_T_pt", training_controll.Act_T_pt);
        training_controll.Act_T_pt = PlayerPrefs.GetFloat("Act_T_pt");

        SetTeacherImage();

    }
    public static void WriteTrainer() //작곡코치 데이터 변경
    {
        training_controll.Write_T_Lv += 1;
        PlayerPrefs.SetInt("Write_T_Lv", training_controll.Write_T_Lv);
        training_controll.Write_T_Lv = PlayerPrefs.GetInt("Write_T_Lv");

        training_controll.Write_T_pt = PlayerPrefs.GetFloat("Write_T_pt", 1.0f);
        training_controll.Write_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Write_T_pt", training_controll.Write_T_pt);
        training_controll.Write_T_pt = PlayerPrefs.GetFloat("Write_T_pt");

        SetTeacherImage();
    }
    public static void CompTrainer()//작사코치 데이터 변경
    {
        training_controll.Comp_T_Lv += 1;
        PlayerPrefs.SetInt("Comp_T_Lv", training_controll.Comp_T_Lv);
        training_controll.Comp_T_Lv = PlayerPrefs.GetInt("Comp_T_Lv");

        training_controll.Comp_T_pt = PlayerPrefs.GetFloat("Comp_T_pt", 1.0f);
        training_controll.Comp_T_pt += 0.05f;
        PlayerPrefs.SetFloat("Comp_T_pt", training_controll.Comp_T_pt);
        training_controll.Comp_T_pt = PlayerPrefs.GetFloat("Comp_T_pt");

        SetTeacherImage();
    }

    /// <summary>
    /// Requires Main_controll.OFFICE_OBj to be assigned and to carry a set_teacher component.
    /// </summary>
    public static void SetTeacherImage()
    {
        Main_controll.OFFICE_OBj.GetComponent<set_teacher>().SetTeacherImg();

    }   //코치의 이미지를 변경하는 스크립트.

}
