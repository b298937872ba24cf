/*
 * Walks the batsman and the runner from walkinOffset beside their creases onto them over
 * walkinTime seconds, then hands play on. startFirstWalkinAnim resets the clock and takes the
 * first step. updateFirstWalkin must then be called again each frame until the blend reaches 1,
 * when it moves the game to the tutorial the first time and to the controls after that.
 */
using UnityEngine;

/// <summary>
/// The batsmen's walk-in from walkinOffset beside their creases; then the tutorial (first time only) or the controls.
/// </summary>
public class ExtraAnimation : MonoBehaviour
{
	public static ExtraAnimation ea;
	public float walkinTime = 3f;
	public Vector3 walkinOffset = new Vector3(30, 0, 0);
	float t;

	void Awake()
	{
		ea = this;
	}

	public void startFirstWalkinAnim()
	{
		t = 0;
		Team team = OverManager.ovm.currentInnings.battingTeam;
		SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.FirstWalkin);
		Debug.Log("Walk-in: " + team.currentBatsman.name + " and " + team.currentRunner.name + " walk out");
		updateFirstWalkin();
	}

	public void updateFirstWalkin()
	{
		BattingUIControls b = BattingUIControls.instance;
		// Clamped at 1, so a late frame still parks both men exactly on their creases; e.g. at t
		// 1.5 of 3 s they are 15 from them.
		float k = Mathf.Min(t / walkinTime, 1);
		b.batmansTrans.position = Vector3.Lerp(b.battingCrease.position + walkinOffset, b.battingCrease.position, k);
		b.Runner.position = Vector3.Lerp(b.bowlingCrease.position + walkinOffset, b.bowlingCrease.position, k);
		t += Time.deltaTime;
		if (k < 1)
			return;
		Debug.Log("Walk-in done");
		// GetInt gives 0 for a missing key, so the tutorial shows on the first run.
		if (PlayerPrefs.GetInt("TutorialShown") == 0)
		{
			PlayerPrefs.SetInt("TutorialShown", 1);
			GameStateManager.gsm.changeState_FirstWalkin_TutorialScreen();
		}
		else
		{
			GameStateManager.gsm.changeState_FirstWalkin_ControlUpdate();
		}
	}
}
