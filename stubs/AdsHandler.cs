// Stand-in for the ad services: it shows no ad and prints which call was made.
using UnityEngine;

public class AdsHandler
{
    static readonly AdsHandler instance = new AdsHandler();
    public static AdsHandler Instance { get { return instance; } }

    public void ShowChartboost() { Asked("ShowChartboost"); }
    public void ShowAdmobInterstitial() { Asked("ShowAdmobInterstitial"); }
    public void InitializeAdmobInterstitial() { Asked("InitializeAdmobInterstitial"); }
    public void ShowLeadboltInterstitial() { Asked("ShowLeadboltInterstitial"); }

    static void Asked(string call) { Engine.Print("ad asked: " + call); }
}
