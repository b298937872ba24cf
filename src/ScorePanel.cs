using UnityEngine;

/// <summary>
/// The in-match panel: shot counts, a status line, the score, and pause/resume.
/// </summary>
public class ScorePanel : MonoBehaviour
{
	public static ScorePanel sp;
	public UILabel powerHits, upperCuts, helicopterShots, scoopShots;
	public UILabel status;
	public UILabel score;
	public GameObject pausePanel;
	public bool isPaused;

	void Awake()
	{
		sp = this;
	}

	void Update()
	{
		// The shot counts follow the stock as power-ups are used.
		powerHits.text = string.Empty + Prefences.p.getPowerHit();
		upperCuts.text = string.Empty + Prefences.p.getUpperCut();
		helicopterShots.text = string.Empty + Prefences.p.getHelicopterShot();
		scoopShots.text = string.Empty + Prefences.p.getScoopShot();
		// Before OverManager.Init there is no innings to show.
		if (OverManager.ovm.currentInnings != null)
			score.text = OverManager.ovm.scoreLine(OverManager.ovm.currentInnings);
	}

	public void ShowStatus(string text)
	{
		status.text = text;
		Debug.Log("Status: " + text);
	}

	public void pauseButtonPressed()
	{
		isPaused = !isPaused;
		Time.timeScale = isPaused ? 0 : 1;
		pausePanel.SetActive(isPaused);
		Debug.Log(isPaused ? "Paused" : "Resumed");
	}
}
