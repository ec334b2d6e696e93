// Stand-in for the game's ad service: no ad network is reached here, the banner is only logged.
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    public void ShowBanner()
    {
        Debug.Log("Ad banner shown");
    }
}
