using UnityEngine;

public class foodshopMember : MonoBehaviour
{
    public static string FoodSelectedIdol_N;
}
