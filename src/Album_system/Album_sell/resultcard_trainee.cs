using UnityEngine;
using UnityEngine.UI;

public class resultcard_trainee : MonoBehaviour
{
    public static string OwnRank;

    public Text Name_t;
    public Text Rank_t;

    void Start()
    {
        Name_t.text = produce_member.StageName(gacha_controll.Result_Numbers_i.ToString());
        // a new trainee shows the drawn rank; an owned one shows its own rank after the merge
        Rank_t.text = gacha_controll.GotoResult ? gacha_controll.Result_Rank.ToUpper() : OwnRank;
    }
}
