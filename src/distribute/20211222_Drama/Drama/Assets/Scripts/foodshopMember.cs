using UnityEngine;

public class foodshopMember : MonoBehaviour
{
    public static string FoodSelectedIdol_N;

    // an idol tile's button: feeds the chosen food (shop_controll.FoodType) to that idol, then shows the pop-up
    public void FeedBtn(string idol_N)
    {
        FoodSelectedIdol_N = idol_N;
        switch (shop_controll.FoodType)
        {
            case 0: AddStat("cool", shop_controll.COOL_N); break;
            case 1: AddStat("cute", shop_controll.CUTE_N); break;
            case 2: AddStat("pretty", shop_controll.PRETTY_N); break;
            case 3: AddStat("sexy", shop_controll.SEXY_N); break;
            case 4:
                float hpMax = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + idol_N, 100) + shop_controll.HP_N;
                PlayerPrefs.SetFloat("Me_Idol_HPmax_" + idol_N, hpMax);
                PlayerPrefs.SetFloat("Me_Idol_HP_" + idol_N, hpMax);
                break;
            case 5: AddPassion(30); break;
            case 6: AddPassion(-10); break;
        }
        GameObject popup = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION_foodshop"));
        popup.transform.SetParent(GameObject.Find("Money_panel").transform);
    }

    static void AddStat(string stat, int points)
    {
        string key = "Char_N_" + FoodSelectedIdol_N + "_" + stat;
        int v;
        int.TryParse(PlayerPrefs.GetString(key), out v);
        PlayerPrefs.SetString(key, (v + points).ToString());
    }

    static void AddPassion(float points)
    {
        string key = "Me_Idol_Passion_" + FoodSelectedIdol_N;
        PlayerPrefs.SetFloat(key, PlayerPrefs.GetFloat(key, 100) + points);
    }
}
