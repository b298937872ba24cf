using UnityEngine;

/// <summary>
/// The batsmen's runs while a hit ball is in play: the player's run button (runButton, shown only when
/// he bats) or, for AI batsmen, a run whenever the ball is away from the keeper and the throw would come
/// in at least aiMargin seconds after the run is done. Each completed run adds 1 to the ball's runScore.
/// </summary>
public class Running : MonoBehaviour
{
	public static Running r;
	public bool isRunning;
	public GameObject runButton;
	public float speed = 8f;
	public float aiMargin = 0.5f;
	public float aiKeeperDistance = 10f;
	float progress;
	bool strikerAtHome = true;

	void Awake()
	{
		r = this;
	}

	public void ShowUI()
	{
		if (GameStateManager.gsm.isBattingUIOn)
			runButton.SetActive(true);
	}

	public void HideUI()
	{
		runButton.SetActive(false);
	}

	public void onRunClicked()
	{
		if (!isRunning)
			startRun();
	}

	void startRun()
	{
		isRunning = true;
		progress = 0;
		Debug.Log("Batsmen run");
	}

	public void resetPositionsForNextBall()
	{
		isRunning = false;
		progress = 0;
		strikerAtHome = true;
		BattingUIControls b = BattingUIControls.instance;
		b.batmansTrans.position = b.battingCrease.position;
		b.Runner.position = b.bowlingCrease.position;
	}

	public void UpdateRunning(BallChar ballchar)
	{
		if (!isRunning && GameStateManager.gsm.isBattingAIOn && GameStateManager.gsm.CurrentState == STATES.BALL_HITTED_TRAVELLING && ballIsFar())
			startRun();
		if (!isRunning)
			return;
		BattingUIControls b = BattingUIControls.instance;
		Vector3 home = b.battingCrease.position;
		Vector3 away = b.bowlingCrease.position;
		progress += speed * Time.deltaTime / Vector3.Distance(home, away);
		float k = strikerAtHome ? Mathf.Min(progress, 1) : 1 - Mathf.Min(progress, 1);
		b.batmansTrans.position = Vector3.Lerp(home, away, k);
		b.Runner.position = Vector3.Lerp(away, home, k);
		if (progress >= 1)
		{
			isRunning = false;
			strikerAtHome = !strikerAtHome;
			ballchar.runScore++;
			Debug.Log("Run completed: " + ballchar.runScore);
		}
	}

	bool ballIsFar()
	{
		BattingUIControls b = BattingUIControls.instance;
		float runTime = Vector3.Distance(b.battingCrease.position, b.bowlingCrease.position) / speed;
		return Vector3.Distance(BallInformationHolder.ballInfo.myTransform.position, WicketKeeperTrigger.wk.wicketKeeper.position) > aiKeeperDistance
			&& FielderManager.fm.returnTime() > runTime + aiMargin;
	}
}
