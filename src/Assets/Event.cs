using UnityEngine;
using UnityEngine.UI;

public class Event : MonoBehaviour
{
    // true when the reward is taken by watching an ad: the reward is doubled
    public static bool Calculate_AD;

    public long Reward;
    public Text Result_t;

    public void event_Yes_Result()
    {
        long reward = Calculate_AD ? Reward * 2 : Reward;
        Calculate_AD = false;
        Money_controll.living += reward;
        Money_controll.G_controll();
        Result_t.text = "+" + Money_controll.MoneyString(reward);
    }
}
