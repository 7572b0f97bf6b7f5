using UnityEngine;

public class concert_notifi : MonoBehaviour
{
    // > 0 while a concert is running (groups cannot be switched)
    public static int concert_chcek_int;
}
