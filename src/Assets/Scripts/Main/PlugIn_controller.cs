using UnityEngine;

public class PlugIn_controller : MonoBehaviour
{
    public GameObject BannerAds;

    void Start()
    {
        if (BannerAds != null) BannerAds.SetActive(PlayerPrefs.GetInt("BUFF_AD") == 0);
    }

    public void Destroy_BannerAds()
    {
        if (BannerAds != null)
        {
            Destroy(BannerAds);
            BannerAds = null;
        }
    }
}
