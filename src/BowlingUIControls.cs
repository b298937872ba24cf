using UnityEngine;

/// <summary>
/// The player's bowling: LineLeft/LineRight and BowlSwing/BowlSpin set the line and type, and a length
/// button (BowlFull, BowlGood, BowlShort) bowls the ball, which is then available until getBall takes it.
/// </summary>
public class BowlingUIControls : MonoBehaviour {

	public static BowlingUIControls instance;
	public bool Isactive;
	public bool isBallAvailable;
	public GameObject controlsPanel;	// holds the seven buttons

	static readonly float[] lines = { -0.1f, 0f, 0.1f };	// x from the stumps: each on its stump; off side is -x
	static readonly string[] lineNames = { "off stump", "middle stump", "leg stump" };
	int line = 1;
	int length = 1;
	BallType type = BallType.SWING;

	void Awake()
	{
		instance = this;
	}

	public void Start()
	{
		line = 1;
		type = BallType.SWING;
		isBallAvailable = false;
		HideControls();
	}

	public void ShowControls()
	{
		controlsPanel.SetActive(true);
		Isactive = true;
		isBallAvailable = false;
	}

	public void HideControls()
	{
		controlsPanel.SetActive(false);
		Isactive = false;
	}

	public void MyUpdate()
	{
		// The choice is made by the buttons; nothing to do each frame.
	}

	public void BowlFull() { bowl(0); }
	public void BowlGood() { bowl(1); }
	public void BowlShort() { bowl(2); }

	public void BowlSwing() { setType(BallType.SWING); }
	public void BowlSpin() { setType(BallType.SPIN); }

	public void LineLeft() { setLine(line - 1); }
	public void LineRight() { setLine(line + 1); }

	void setType(BallType t)
	{
		type = t;
		Debug.Log("Bowling " + (t == BallType.SPIN ? "spin" : "swing"));
	}

	void setLine(int l)
	{
		line = Mathf.Clamp(l, 0, lines.Length - 1);
		Debug.Log("Line: " + lineNames[line]);
	}

	void bowl(int l)
	{
		length = l;
		isBallAvailable = true;
	}

	public BallChar getBall()
	{
		isBallAvailable = false;
		HideControls();
		return BowlingAI.makeBall(length, lines[line], type);
	}
}
