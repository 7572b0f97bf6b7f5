/*
 * Rebuilds the trainee list from PlayerPrefs. It first removes the old boxes, then makes one box
 * named Trainee_<number> for each trainee slot whose sex matches the chosen group's gender. When
 * the group has no gender set, every slot gets a box.
 */
using UnityEngine;
using UnityEngine.UI;

// the trainee panel of the management window: trainees who can join the chosen group
public class manage_Trainee : MonoBehaviour
{
    public static bool Instanted;
    public static int NumofTrainees;
    public static int TraineeMaxint = 30;
    public Transform Trainee_parent;
    public Text NumofTrainees_t;

    void Start()
    {
        ReInstantBoxes();
    }

    public void ReInstantBoxes()
    {
        foreach (Transform box in Trainee_parent)
            Destroy(box.gameObject);

        NumofTrainees = PlayerPrefs.GetInt("NumofTrainees", 0);
        TraineeMaxint = PlayerPrefs.GetInt("TraineeMaxint", 30);
        string gender = PlayerPrefs.GetString("Group_Gender_" + IdolGroup.NowGroup_N);
        for (int i = 0; i < NumofTrainees; i++)
        {
            if (gender.Length > 0 && PlayerPrefs.GetString("Trainee_Sex_" + i) != gender)
                continue;
            string trainee = PlayerPrefs.GetString("Trainee_Numbers_" + i);
            GameObject box = (GameObject)Instantiate(Resources.Load("Prefab/MANAGE/Trainee_box"), Trainee_parent);
            box.name = "Trainee_" + trainee;
            box.GetComponent<Text>().text = produce_member.StageName(trainee);
        }
        // The count covers all trainees, not only the listed ones. For example, 5 trainees of
        // which 2 match show 5/30 when no maximum is saved.
        NumofTrainees_t.text = string.Format("{0}/{1}", NumofTrainees, TraineeMaxint);
    }
}
