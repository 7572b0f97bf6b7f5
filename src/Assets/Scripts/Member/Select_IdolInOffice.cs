/*
 * Attached to each idol walking in the office. SelectIdol hides the arrow and name on every
 * sibling, then marks this idol and stores its number and the selected flag in the statics that
 * training_controll.StartTraining reads. It opens a single Train_Btn menu under Main_panel.
 */
using UnityEngine;
using UnityEngine.UI;

// On each idol walking in the office: tapping it selects it and opens the training menu.
public class Select_IdolInOffice : MonoBehaviour
{
    public static bool Me_Selected;
    public static string Selected_Idol_N = "";

    public GameObject Arrow;
    public Text Name_t;

    void Start()
    {
        Arrow.SetActive(false);
        Name_t.gameObject.SetActive(false);
    }

    public void SelectIdol()
    {
        // This loop also clears the idol's own arrow and name, so exactly one idol shows them
        // afterwards.
        foreach (Transform idol in transform.parent)
        {
            Select_IdolInOffice other = idol.GetComponent<Select_IdolInOffice>();
            if (other != null)
            {
                other.Arrow.SetActive(false);
                other.Name_t.gameObject.SetActive(false);
            }
        }
        // The idol number is the third '/'-separated part of the object name, the same part
        // training_controll.ShowOfficeIdol compares.
        Selected_Idol_N = name.Split('/')[2];
        Name_t.text = produce_member.StageName(Selected_Idol_N);
        Arrow.SetActive(true);
        Name_t.gameObject.SetActive(true);
        Me_Selected = true;

        // The menu is created only once and named "Train_Btn", which is the name StartTraining
        // finds when it destroys the menu.
        if (!GameObject.Find("Train_Btn"))
        {
            GameObject menu = (GameObject)Instantiate(Resources.Load("Prefab/Train_Btn"), GameObject.Find("Main_panel").transform);
            menu.name = "Train_Btn";
        }
    }
}
