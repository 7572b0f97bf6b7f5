/*
 * Shows the banner ad object only while PlayerPrefs BUFF_AD is 0, and can destroy it.
 */
using UnityEngine;

public class PlugIn_controller : MonoBehaviour
{
    public GameObject BannerAds;

    void Start()
    {
        BannerAds.SetActive(PlayerPrefs.GetInt("BUFF_AD") == 0);
    }

    public void Destroy_BannerAds()
    {
        Destroy(BannerAds);
    }
}
