using UnityEngine;

// The training menu opened on a selected office idol; the flags tell which rooms have an idol in training.
public class Train_Btn : MonoBehaviour
{
    public static bool Prac_Btn_b;
    public static bool Reco_Btn_b;
    public static bool Vera_Btn_b;
    public static bool Act_Btn_b;
    public static bool Write_Btn_b;
    public static bool Comp_Btn_b;

    // kind: Prac, Reco, Vera, Act, Write, Comp
    public void Btn_Train(string kind)
    {
        Main_controll.OFFICE_OBj.GetComponent<training_controll>().StartTraining(kind);
    }
}
