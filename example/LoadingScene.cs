using UnityEngine;

// Scene 0: the objects kept for the whole run, the data loader, and the step on to the menu.
static class LoadingScene
{
	public static void Build()
	{
		B.Add<ReturnButtonHandeller>("ReturnButtonHandeller");
		B.Add<jsonCalls>("jsonCalls");
		NCAdsEventHandler ads = B.Add<NCAdsEventHandler>("NCAdsEventHandler");
		ads.zoneid = "zone_interstitial";
		ads.v4vcId = "zone_rewarded";
		GameObject music = B.Go("MusicPlayer");
		music.AddComponent<AudioSource>();
		MusicPlayer mp = music.AddComponent<MusicPlayer>();
		mp.MenuBg = B.Clip("MenuBg");
		mp.GamePlayBg = B.Clip("GamePlayBg");
		B.Add<LoadMenuScene>("LoadMenuScene");
	}
}
