using UnityEngine;

// An idol tile of the food shop: its button picks the idol that the chosen food (shop_controll.FoodType) went to
// and shows the pop-up.
public class foodshopMember : MonoBehaviour
{
    public static string FoodSelectedIdol_N;

    public void FeedBtn(string idol_N)
    {
        FoodSelectedIdol_N = idol_N;
        GameObject popup = (GameObject)Instantiate(Resources.Load("Prefab/NOTIFICATION_foodshop"));
        popup.transform.SetParent(GameObject.Find("Money_panel").transform);
    }
}
