using UnityEngine;

// On the office object: puts a coach in each room the office has, as "TeacherIconImg_<office>_<room>"
// under the office background holding "<kind>_teacher" (TeacherImage).
public class set_teacher : MonoBehaviour
{
    public void Find_Parent()
    {
        // office level 0 has the dance and vocal rooms; each level adds the next room
        for (int i = 0; i < training_controll.Kinds.Length && i < office_controll.Office_N + 2; i++)
        {
            Instan_teacher(training_controll.Kinds[i]);
        }
    }

    void Instan_teacher(string kind)
    {
        string prefix = training_controll.RoomPrefix(kind);
        Transform bg = GetComponent<office_controll>().backgroundImg.transform;
        foreach (Transform child in bg)
        {
            string[] arr = child.name.Split('_');
            if (arr[0] == "TeacherIconImg" && arr.Length > 2 && arr[2] == prefix)
                Destroy(child.gameObject);
        }

        GameObject room = GameObject.Find(training_controll.RoomName(kind));
        GameObject parent = (GameObject)Instantiate(Resources.Load("Character/Teachers/TeacherImg_parent"), bg);
        parent.name = "TeacherIconImg_" + office_controll.Office_N + "_" + prefix;
        if (room)
            parent.transform.localPosition = room.transform.localPosition;

        GameObject teacher = new GameObject(kind + "_teacher");
        teacher.transform.SetParent(parent.transform);
        TeacherImage image = teacher.AddComponent<TeacherImage>();
        image.SetImg(training_controll.Level(kind));
        image.Icon_obj.SetActive(training_controll.GetIdol(kind) != null);
    }

    public void Instan_Prac_teacher() { Instan_teacher("Prac"); }
    public void Instan_Reco_teacher() { Instan_teacher("Reco"); }
    public void Instan_Vera_teacher() { Instan_teacher("Vera"); }
    public void Instan_Act_teacher() { Instan_teacher("Act"); }
    public void Instan_Write_teacher() { Instan_teacher("Write"); }
    public void Instan_Comp_teacher() { Instan_teacher("Comp"); }

    // after the caller has cleared the old room and its coach
    public void Instan_Prac_T_Invoke() { Invoke("Instan_Prac_teacher", 0.5f); }
    public void Instan_Reco_T_Invoke() { Invoke("Instan_Reco_teacher", 0.5f); }
    public void Instan_Vera_T_Invoke() { Invoke("Instan_Vera_teacher", 0.5f); }
    public void Instan_Act_T_Invoke() { Invoke("Instan_Act_teacher", 0.5f); }
    public void Instan_Write_T_Invoke() { Invoke("Instan_Write_teacher", 0.5f); }
    public void Instan_Comp_T_Invoke() { Invoke("Instan_Comp_teacher", 0.5f); }

    // a coach's level changed: redraw the coaches in the office
    public void SetTeacherImg()
    {
        foreach (Transform child in GetComponent<office_controll>().backgroundImg.transform)
        {
            foreach (Transform teacher in child)
            {
                TeacherImage image = teacher.GetComponent<TeacherImage>();
                if (image != null)
                    image.SetImg(training_controll.Level(teacher.name.Split('_')[0]));
            }
        }
    }
}
