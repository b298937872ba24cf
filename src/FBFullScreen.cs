/// <summary>
/// Shows the given Audience Network interstitial ad when called.
/// </summary>
public class FBFullScreen
{
	public static void ShowAd(AudienceNetwork.InterstitialAd interstitialAd)
	{
		interstitialAd.Show();
	}
}
