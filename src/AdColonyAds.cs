/*
 * A Unity component that stores itself in a static handle on Start, sets its app and zone
 * identifiers, and logs incoming ad callbacks. The availability check compares against the static
 * zoneId, so it only matches after ConfigureZoneString has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdColonyAds : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Start, so it stays null until an instance has started.
    /// </summary>
    public static AdColonyAds instance;
    public static bool isAdsAvailable = false;
    public GameObject NoAdsAvailable;
    public static string zoneIdKey = "v4vczone1";
    public string appVersion = "1.0";
    public string appId = string.Empty;
    /// <summary>
    /// Static, so every instance shares it and the last one to start wins.
    /// </summary>
    public static string zoneId = string.Empty;
    // Use this for initialization
    void Start()
    {
        instance = this;
        Debug.Log("in adscolony ads starts");
        ConfigureZoneString();
    }
    public void ConfigureZoneString()
    {
        Debug.Log("configured zone id");
        appId = "YOUR_ADCOLONY_APP_ID";
        zoneId = "YOUR_ADCOLONY_ZONE_ID";
    }
    public static void ShowAd()
    {
    }
    public void OnvideoFinished(bool success)
    {
        if (success)
        {
        }
        else
        {
            Debug.Log("not completed");
        }
    }
    public void OnAvailabilityChange(bool availability, string zoneIdChanged)
    {
        // The C# string == is an exact, case-sensitive match, so a ready report for any other zone
        // logs "Ads Not available".
        if (availability == true && zoneId == zoneIdChanged)
        {
            Debug.Log("Ad is ready to show ");
        }
        else
        {
            Debug.Log("Ads Not available");
        }
    }
    public void OnV4Vcresults(bool success, string name, int amount)
    {
        Debug.Log("in v4vcresult");
        Debug.Log("OnV4VCResult WAS JUST TRIGGERED.");
        Debug.Log("Was Successful: " + success);
        if (success)
        {
        }
        else
        {
            Debug.Log("no result");
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
