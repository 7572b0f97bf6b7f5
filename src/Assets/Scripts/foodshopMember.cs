using UnityEngine;

// An idol tile of the food shop: SelectFood takes the food a Button passes (shop_controll.FoodType), FeedBtn gives
// it to this idol and shows the pop-up.
public class foodshopMember : MonoBehaviour
{
    public static string FoodSelectedIdol_N;
    // the points of the cool, cute, pretty, sexy and HP MAX foods, set in the prefab; passion food gives 30, as the pop-up says
    public int COOL_N, CUTE_N, PRETTY_N, SEXY_N, HP_N;
    static readonly string[] Stat_key = { "_cool", "_cute", "_pretty", "_sexy" };

    public void SelectFood(int type)
    {
        shop_controll.FoodType = type;
    }

    public void FeedBtn(string idol_N)
    {
        FoodSelectedIdol_N = idol_N;
        shop_controll.COOL_N = COOL_N;
        shop_controll.CUTE_N = CUTE_N;
        shop_controll.PRETTY_N = PRETTY_N;
        shop_controll.SEXY_N = SEXY_N;
        shop_controll.HP_N = HP_N;
        int type = shop_controll.FoodType;
        if (type < 4)
        {
            string key = "Char_N_" + idol_N + Stat_key[type];
            int[] points = { COOL_N, CUTE_N, PRETTY_N, SEXY_N };
            PlayerPrefs.SetString(key, (long.Parse(PlayerPrefs.GetString(key, "0")) + points[type]).ToString());
        }
        if (type == 4)
        {
            PlayerPrefs.SetFloat("Me_Idol_HPmax_" + idol_N, PlayerPrefs.GetFloat("Me_Idol_HPmax_" + idol_N) + HP_N);
        }
        if (type == 5)
        {
            PlayerPrefs.SetFloat("Me_Idol_Passion_" + idol_N, PlayerPrefs.GetFloat("Me_Idol_Passion_" + idol_N) + 30);
        }
        GameObject popup = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION_foodshop"));
        popup.transform.SetParent(GameObject.Find("Money_panel").transform);
    }
}
