using UnityEngine;

// An idol in training, kept in a "Me_Class_AI_<kind>" box inside its room's me_<kind>_parent.
public class TrainMeImage : MonoBehaviour
{
    public string Kind;

    public void SetParent()
    {
        GameObject box = new GameObject("Me_Class_AI_" + Kind);
        box.transform.SetParent(transform.parent);
        box.transform.localPosition = Vector3.zero;
        box.transform.localScale = Vector3.one;
        transform.SetParent(box.transform);
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
    }
}
