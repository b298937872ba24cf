/// <summary>
/// Positions an Audience Network banner at screen top or bottom, or disposes it; other placement
/// strings show nothing.
/// </summary>
public class FBBanner
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	public static void ShowAd(string placementposition,AudienceNetwork.AdView adview)
	{
		if (placementposition == "Top") {
			adview.Show (0);
		} else if (placementposition == "Bottom") {
			double yHeight = AudienceNetwork.Utility.AdUtility.convert (UnityEngine.Screen.height);
			// Converted screen height minus 50 places the banner near the bottom edge.
			adview.Show (yHeight - 50);
		}
	}

	public static void destroybanner (AudienceNetwork.AdView adview)
	{
		adview.Dispose ();
	}
}
