// Stand-ins for the analytics and ad services.
using UnityEngine;

public class GoogleAnalyticsController { public static GoogleAnalyticsController s = new(); public void sendScreen(string name) => Debug.Log("analytics: " + name); }

public class ChartboostController { public static ChartboostController s = new(); public void showInterstitial() => Debug.Log("ad: Chartboost"); }

public class AdmobController { public static AdmobController s = new(); public void showInterstitial() => Debug.Log("ad: AdMob"); }
