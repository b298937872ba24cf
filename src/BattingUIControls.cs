/*
 * Drives the batsman's side of each delivery. It places the batsman and runner at the creases and
 * readies the batsman after a delay or a click. Shot buttons, screen swipes and special-shot
 * buttons each become an animation plus a filled BattingShotChar. Outside code must call MyUpdate
 * each frame with the incoming ball; it moves the aim arrow and reads all player input. The shared
 * battingShot record is rebuilt by ResetForNextBall and handed out by getBattingShot, while AI
 * batting uses playAnimForAI and positionBatsmanForAI instead of input.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;


public class BattingUIControls : MonoBehaviour {
	/// <summary>
	/// Set in Awake so other scripts can reach this component; a second instance would replace the
	/// reference.
	/// </summary>
	public static BattingUIControls instance;
	
	public static event Action<Swipe> OnSwipeDetected;

	/// <summary>
	/// Gates swipe, move, shot-button and special-shot input; set by readyTheBatsman and cleared by
	/// ResetForNextBall.
	/// </summary>
	public bool isBatsmanReady;
	/// <summary>
	/// True from the moment a shot is chosen until getBattingShot reads it, reverseAnimation
	/// finishes or ResetForNextBall runs.
	/// </summary>
	public bool isShotAvailable;
	public Transform arrow;
	
	public Transform batmansTrans;
	public Transform Runner;
	
	public Transform Player1;
	public Transform Player2;

	public Transform battingCrease;
	public Transform bowlingCrease;
	
	public float batsmanDeltaX;
	public float batsmanIdealZposition;
	
	
	public GUITexture leftBtnInset;
	public GUITexture rghtBtnInset;
	
	public GUITexture rightPosition;
	public GUITexture leftPosition;
	public GUITexture powerBttn;
	
	public GUITexture readyBttn;
	public GUITexture shot_Squarecut;
	public GUITexture shot_Coverdrive;
	public GUITexture shot_Offdrive;
	public GUITexture shot_Hook;
	public GUITexture shot_Pull;
	public GUITexture shot_Ondrive;
	public GUITexture shot_Staright;

	
	/// <summary>
	/// Kept apart from isBatsmanReady: readyTheBatsman sets it and every shot method clears it.
	/// </summary>
	public bool batsman_ready;
	
	private string squareDriveAnim="bat_squaredrive";

	private string coverDriveAnim="bat_coverdrive";
	
	private string offDriveAnim="bat_offdrive";

	private string hookAnim="bat_hook";
	
	private string pullAnim="bat_pull";
	
	private string onDriveAnim="bat_ondrive";

	private string straightAnim="bat_straight";
	
	private string reverseAnim="bat_reverse";
	
	
	float screenDiagonalSize;
	//Percentage of the screen the user must swipe to register a swipe
	public float minSwipeDistance = 0.05f;
	/// <summary>
	/// Swipe threshold in pixels, computed in Start from minSwipeDistance and the screen diagonal.
	/// </summary>
	float minSwipeDistancePixels;
	//Record when a touch starts
	bool touchStarted;
	//Store where touch was started
	Vector2 touchStartPos;

	public bool isSwipecontrol;
	public bool isButtoncontrol;
	public GameObject onoffBttncontrol;
	public GameObject swipeIndicator;
	public GameObject buttonControl;
	public GameObject newControls;
	/// <summary>
	/// Scratch copy of the batsman's x during move clicks; it is reloaded from the transform before
	/// each step, so this starting value is never applied as a position.
	/// </summary>
	public float positionSwift=-0.04388353f;

	void Awake()
	{
		instance = this;
	}

	void Update()
	{
		// Only switches ArrowPointer on; nothing in this method switches it off again.
		if(BowlingUIControls.instance.Isactive)
		{
			ArrowPointer.SetActive(true);
		}
		else
		{
			Debug.Log("dekhne vala Chu h");
		}
	}

// Use this for initialization
	void Start () {
		// New controls stay hidden until readyTheBatsman shows them to the batting team.
		newControls.SetActive(false);
		// With movement assist on, the manual left and right position buttons are hidden.
		if(Prefences.p.IsMovementAssistActive())
		{
			rightPosition.enabled =false;
			leftPosition.enabled=false;
		}
		else
		{
			rightPosition.enabled=true;
			leftPosition.enabled=true;;
		}
		//So the size of diagonal of rectangle will be representative across any resolution or aspect
		ResetForNextBall();
		screenDiagonalSize = Mathf.Sqrt((Screen.width * Screen.width) + (Screen.height * Screen.height) );
		// For a 1920x1080 screen the diagonal is about 2203 px, so the default 0.05 gives a
		// threshold of about 110 px.
		minSwipeDistancePixels = minSwipeDistance * screenDiagonalSize; 
		
		batmansTrans=Player1;
		Runner=Player2;
	
		// The batsman stands exactly on the batting crease facing -90 degrees about y; the runner
		// stands 1 unit along x and 0.1 back in z from the bowling crease, facing the other way.
		batmansTrans.position = battingCrease.position;
		
		batmansTrans.rotation=Quaternion.Euler(0,-90,0);
		
		// Records the crease z before any lateral moves, which later change only x.
		batsmanIdealZposition = batmansTrans.position.z;
	
		Runner.position=bowlingCrease.position+new Vector3(1,0,-0.1f);
		Runner.rotation=Quaternion.Euler(0,90,0);
		
		HideControls();
		 
		//change animation speeds
		batmansTrans.GetComponent<Animation>()[squareDriveAnim].speed=2;
		batmansTrans.GetComponent<Animation>()[coverDriveAnim].speed=2;
		batmansTrans.GetComponent<Animation>()[offDriveAnim].speed=2;
		batmansTrans.GetComponent<Animation>()[hookAnim].speed=2;
		batmansTrans.GetComponent<Animation>()[pullAnim].speed=2;
		batmansTrans.GetComponent<Animation>()[onDriveAnim].speed=2;
		batmansTrans.GetComponent<Animation>()[straightAnim].speed=2;
		batmansTrans.GetComponent<Animation>()[reverseAnim].speed=1;
		batmansTrans.GetComponent<Animation>()[helicopterAnim].speed=2;
		batmansTrans.GetComponent<Animation>()[upperCutAnim].speed=2;
		batmansTrans.GetComponent<Animation>()[scoopAnim].speed=2;
		
		
	}
	
	/// <summary>
	/// Prepares a new delivery. It clears both flags and returns to the idle clip. It swaps in an
	/// empty battingShot so the last ball's shot and power-hit data are dropped. Then it hides the
	/// power button and starts the 3-second auto-ready.
	/// </summary>
	void ResetForNextBall () {
		
		isBatsmanReady=false;
		isShotAvailable=false;

		batmansTrans.GetComponent<Animation>().CrossFade("bat_ideal");
		battingShot=new BattingShotChar();
		powerBtnTextureSwitcher.gameObject.SetActive(false);
		StartCoroutine(autoReadyBatsmanAfter(3.0f));
		
	}
	/// <summary>
	/// Waits t seconds, then polls every t seconds until the game is in CONTROLS_READY and no match
	/// result screen is visible. Each ResetForNextBall starts one, so several can run at once;
	/// readyTheBatsman's isBatsmanReady guard makes the extra calls do nothing.
	/// </summary>
	public IEnumerator autoReadyBatsmanAfter(float t)
	{
		
		//Wait for t seconds
		yield return new WaitForSeconds(t);
		Debug.Log ("AutoReady Called<<<<<>>>>>>");
		while (GameStateManager.gsm.CurrentState != STATES.CONTROLS_READY || MatchResultScreen.mrs.isVisible)
		{
			
			//Wait for t seconds
			yield return new WaitForSeconds(t);
			Debug.Log("delaying call");
		}
		Debug.Log("called");
		readyTheBatsman();
	}

	public void ReadyBatsmanAnimationPlay()
	{
		batmansTrans.GetComponent<Animation>().CrossFade("bat_tip");
	}


	
	/// <summary>
	/// Reads swipe or button mode from preferences. Swipe mode hides the on/off button panel, shows
	/// the swipe indicator and hides the bowling UI; both modes show buttonControl. Ends by
	/// resetting for the next ball.
	/// </summary>
	public void ShowControls()
	{
		Debug.Log("ShowControls");
		
		isSwipecontrol = Prefences.p.IsSwipeActive();
		isButtoncontrol = !Prefences.p.IsSwipeActive();

		readyBttn.gameObject.SetActive(true);
		
		if(isButtoncontrol == false)
		{

			onoffBttncontrol.SetActive(false);
			swipeIndicator.SetActive(true);
			buttonControl.SetActive(true);
			BowlingUIControls.instance.HideControls();
		}
		else
		{
			onoffBttncontrol.SetActive(true);
			swipeIndicator.SetActive(false);
			buttonControl.SetActive(true);
		}
		
		ResetForNextBall();
	}
	
	/// <summary>
	/// Takes effect at most once per ball because of the isBatsmanReady guard; both the auto-ready
	/// coroutine and any mouse click reach it.
	/// </summary>
	public void readyTheBatsman()
	{
		
		if(!isBatsmanReady)
		{
			isBatsmanReady = true;
			
			batsman_ready = true;
			batmansTrans.GetComponent<Animation>().CrossFade("bat_tip");
			readyBttn.gameObject.SetActive(false);
			
			if(MatchMakingData.mmd.yourTeam == OverManager.ovm.currentInnings.battingTeam)
			{
				newControls.SetActive(true);
			}
			// The power button appears only when the player owns power hits, starting unpressed
			// for the new ball.
			if(Prefences.p.getPowerHit() > 0)
			{
				powerButtonClicked=false;
				powerBtnTextureSwitcher.gameObject.SetActive(true);
                powerBtnTextureSwitcher.setState(false);
			}
			else
			{
				powerBtnTextureSwitcher.gameObject.SetActive(false);
			}
			
		}
		
	}
	
	public void HideControls()
	{
		Debug.Log("HideControls");
		swipeIndicator.SetActive(false);
		onoffBttncontrol.SetActive(false);
		buttonControl.SetActive(false);
		newControls.SetActive(false);

		// Hides the arrow by parking it 100 units below the origin rather than deactivating it;
		// MyUpdate uses the same trick.
		arrow.position= Vector3.up * -100;
	}
	
	/// <summary>
	/// Shot record for the current ball: created in ResetForNextBall, filled by the shot methods
	/// and powerBtnPressed, and handed out by getBattingShot.
	/// </summary>
	BattingShotChar battingShot;// shotSelected
	public GameObject ArrowPointer;
	public float maxSpeed;
	public GameObject ballIndicater;
	public float speedofchangingolor;

	/// <summary>
	/// Called each frame with the incoming ball, or null when there is none. It first places the
	/// aim arrow, then reads swipe touches, then mouse clicks for readiness, batsman moves and shot
	/// buttons.
	/// </summary>
	public void MyUpdate(BallChar incommingBall)
	{

		if(incommingBall != null)
		{
			


			// The arrow shows only while the ball's z is at or below -10; beyond that, or with no
			// ball, it is parked out of view.
			if(BallInformationHolder.ballInfo.transform.position.z > -10.0f)
			{
				arrow.position= Vector3.up * -100;
				
			}
			else
			{
				// Arrow yaw follows a third of the ball's spin or swing value, and the arrow sits
				// 0.1 above the bounce point and 1.4327 back along z.
				turn(incommingBall.spinSwingValue/3.0f);
				arrow.position = incommingBall.bouncePosition + Vector3.up * 0.1f - Vector3.forward * 1.4327f;
				changeMaterialcolor(incommingBall.speed);
			}
			

		}
		else
		{
			arrow.position= Vector3.up * -100;
		}
		
		if(isSwipecontrol == true && isBatsmanReady == true)
		{
		//Touch gestures
		if(BallInformationHolder.ballInfo.myTransform.position.z > -4f)
		{
		
			if (Input.touchCount > 0){
				Debug.Log("");
				//Store the first touch detected.
				Touch touch = Input.touches[0];
				
				//Check if the phase of that touch equals Began
				if (touch.phase == TouchPhase.Began) {
					//If so, set touchStarted to true
					touchStarted = true;
					
					//Also, set touchStartPos to where the touch began
					touchStartPos = touch.position;
					
				} else if (touch.phase == TouchPhase.Ended && touchStarted) {
					//If touch ended, then check whether a gesture was made
					TestForSwipeGesture(touch);	
					// Ended is tested only after a Began was seen, so a touch already held down
					// when input opened is ignored.
					touchStarted = false;	
					
				} else if(touch.phase == TouchPhase.Canceled) {
					//Cancel the gesture detection
					touchStarted = false;
				} else if(touch.phase == TouchPhase.Moved)
				{
					//necessary to track a gesture as does Began and Ended
					//but currently nothing is triggered
				} else if(touch.phase == TouchPhase.Stationary)
				{
					//necessary to track a gesture as does Began and Ended
					//but currently nothing is triggered
				}
			}
		}
	}
	
	
		
//###################	visualisation controls for batsman Ready and Movement Assist 

		
		
		if(Input.GetMouseButtonDown(0))
		{
			// Any click first readies the batsman if needed, so the same click can already move
			// him or pick a shot.
			readyTheBatsman();
			
			if(isBatsmanReady)
			{	
				
				if(rightPosition.gameObject.activeSelf && (rightPosition).HitTest(Input.mousePosition))
				{
					// Each click adds 0.04 to x only while x is below 1.40; from x = 1.38 one
					// click gives 1.42 and the next leaves it there. The new position is copied
					// into battingShot.
					positionSwift = batmansTrans.position.x;
                    if(positionSwift < 1.40f)
					{
						positionSwift += 0.04f;
					}
                batmansTrans.position=new Vector3(positionSwift ,batmansTrans.position.y ,batmansTrans.position.z);
				battingShot.batsmanPosition = batmansTrans.position;
				}
				
				if(leftPosition.gameObject.activeSelf && leftPosition.HitTest(Input.mousePosition))
				{
					// Mirror of the right move: subtracts 0.04 only while x is above -1.20, so x
					// can end as low as about -1.24.
					positionSwift = batmansTrans.position.x;
					if(positionSwift > -1.20f)
					{
						positionSwift -= 0.04f;
					}
				    batmansTrans.position=new Vector3(positionSwift ,batmansTrans.position.y ,batmansTrans.position.z);
					battingShot.batsmanPosition = batmansTrans.position;
				}
			if(isButtoncontrol == true)
			{
				
				if(BallInformationHolder.ballInfo.myTransform.position.z > -4f)
				{
					
					// Every button is hit-tested on its own, so if two matched, both shots would
					// run and the later one's data and clip would remain.
					if(shot_Squarecut.HitTest(Input.mousePosition))
					{
						doSquarecut();
					}
					if(shot_Coverdrive.HitTest(Input.mousePosition))
					{
						doCoverdrive();
					}
					if(shot_Offdrive.HitTest(Input.mousePosition))
					{
						doOffdrive();
					}
					if(shot_Hook.HitTest(Input.mousePosition))
					{
						doHook();
					}
					if(shot_Pull.HitTest(Input.mousePosition))
					{
						doPull();
					}
					if(shot_Ondrive.HitTest(Input.mousePosition))
					{
						doOndrive();
					}
					if(shot_Staright.HitTest(Input.mousePosition))
					{
						doStaright();
					}

					
				}

			
			
			

			}
			}
			
			
		}
	
	}

	void turn (float f)
	{
		// Resetting to identity first makes the rotation absolute each frame instead of
		// accumulating; then it spins about the up axis by f and tilts by a fixed -0.3 about the
		// right axis.
		arrow.rotation = Quaternion.identity;

	// make the arrow spin around the Y axes
	arrow.RotateAround (Vector3.up,f);
	arrow.RotateAround (Vector3.right, -0.3f);
	
	}
	//////////////////////////////swipe gestures
		
	void TestForSwipeGesture( Touch touch) {
		
		Debug.Log ("find gesture>>>>>>>>>>>>>>>>>");
		
		Vector2 touchEndPos = touch.position;
		
		//Compute the distance between where the touch started, and ended, in pixels
		float swipeDistance = Vector2.Distance(touchEndPos, touchStartPos);
		
		//if the swipe is not longer than the minimal distance, do nothing
		if (swipeDistance <= minSwipeDistancePixels)
			return;
		
		
		float verticalMove = touchEndPos.y - touchStartPos.y;
		float horizontalMove = touchEndPos.x - touchStartPos.x;
		// Atan2(horizontal, vertical) measures the swipe clockwise from straight up, and the next
		// line maps negatives into 0 to 360, so -45 becomes 315. Each 45-degree sector centred on
		// a multiple of 45 picks a shot. Up-right (45) is hook, right (90) pull and down-right
		// (135) on drive. Down (180) is straight, down-left (225) off drive, left (270) cover
		// drive and up-left (315) square cut. Straight up (0) falls to the else and also plays
		// straight.
		float angle = Mathf.Rad2Deg * Mathf.Atan2(horizontalMove , verticalMove);
		angle = (360 + angle) % 360;
		Debug.Log(""+angle);
			if(angle >= 22.5 && angle < 67.5)
			{
				doHook();
			}
			else if(angle >= 67.5 && angle < 112.5)
			{
				doPull();
			}
			else if(angle >= 112.5 && angle < 157.5)
			{
				doOndrive();
			}
			else if(angle >= 157.5 && angle < 202.5)
			{
				doStaright();
			}
			else if(angle >= 202.5 && angle < 247.5)
			{
				doOffdrive();
			}
			else if(angle >= 247.5 && angle < 292.5)
			{
				doCoverdrive();
			}
			else if(angle >= 292.5 && angle < 337.5)
			{
				doSquarecut();
			}
			else
			{
				doStaright();
			}
			
		
		
	}
	
	public BattingShotChar getBattingShot()
	{
		
		
		// Refreshes the batsman position in the record and clears isShotAvailable; when no shot
		// was picked, this class has set only the position.
		battingShot.batsmanPosition = batmansTrans.position;
		
		isShotAvailable = false;
		
		return battingShot;
	}
	public Transform getCurrentRunner()
	{
		
		return null;
	}

	void changeMaterialcolor(float currentSpeed){
		
		float speedDiff=currentSpeed/maxSpeed;
		speedofchangingolor=maxSpeed-speedDiff;
		// Red stays 1 and green is (speed minus the BowlingAI minimum speed) / 3, so a ball 1.5
		// above the minimum gives Color(1, 0.5, 0).
		ballIndicater.GetComponent<Renderer>().material.color=new Color(1,(currentSpeed-BowlingAI.bAI.minSpeed)/3.0f,0);
	}

	
	
	/// <summary>
	/// Picks the clip whose direction best matches the AI's shot. Cases 0 to 6 take the dot product
	/// of the normalized shot direction with each normal-shot direction and keep the largest
	/// strictly positive one; case 7 cross-fades it and returns. For dir (1,0,0), pull scores 1
	/// against 0.707 for hook and on drive, so the pull clip plays. If no product is above zero the
	/// square-drive clip stays, and ties keep the earlier case.
	/// </summary>
	public void playAnimForAI(BattingShotChar bsc)
	{
		Vector3 dir=bsc.shotDirection.normalized;
		float mag=0;
		float maxMag=0;
		string animName=squareDriveAnim;
		string clip=squareDriveAnim;
        Debug.Log("dir::"+dir);
		for(int i=0;i<8;i++)
		{
			switch(i)
			{
			case 0:
			    mag=Vector3.Dot(dir, SHOT_DIRECTIONS.SQUARE_CUT.normalized);
				animName=squareDriveAnim;
			    break;
			case 1:
				mag=Vector3.Dot(dir, SHOT_DIRECTIONS.COVER_DRIVE.normalized);
				animName=coverDriveAnim;
			    break;
				
			case 2:
				mag=Vector3.Dot(dir, SHOT_DIRECTIONS.OFF_DRIVE.normalized);
				animName=offDriveAnim;
				break;
				
			case 3:
				mag=Vector3.Dot(dir, SHOT_DIRECTIONS.HOOK.normalized);

			      animName=hookAnim;
			    break;
				
			case 4:
				mag=Vector3.Dot(dir, SHOT_DIRECTIONS.PULL.normalized);
				animName=pullAnim;
			    break;
				
			case 5:
				mag=Vector3.Dot(dir, SHOT_DIRECTIONS.ON_DRIVE.normalized);
				animName=onDriveAnim;
			    break;
				
			case 6: 
				mag=Vector3.Dot(dir, SHOT_DIRECTIONS.STRAIGHT.normalized);//For Straight
			    animName=straightAnim;
				break;
			case 7:
				{

				    batmansTrans.GetComponent<Animation>().CrossFade(clip);
                             Debug.Log("ANIMATIONName::"+animName);
						return;
				}
			}
            Debug.Log("mag::"+mag);
				if(mag>maxMag)
				{
					maxMag=mag;
					clip=animName;

				}
		}
	}

	public void positionBatsmanForAI(BattingShotChar bsc)
	{
		// Moves a fraction of 2 × frame time toward the AI's chosen spot on each call, so calls
		// over successive frames ease the batsman there rather than jumping.
		batmansTrans.position = Vector3.Lerp(batmansTrans.position, bsc.batsmanPosition, Time.deltaTime * 2);
	}

	void rightButton()
	{
	
	}
	
	void leftButton()
	{
	
	
	}
	
	/// <summary>
	/// Pattern shared by all seven normal shots. It clears batsman_ready and cross-fades the clip.
	/// It fills battingShot with the direction, name, timing adjustment and the ball's current
	/// position. Then it marks the shot available and queues the return clip. The square cut uses
	/// the square-drive clip.
	/// </summary>
	void doSquarecut()
	{
		batsman_ready = false;
		
		batmansTrans.GetComponent<Animation>().CrossFade(squareDriveAnim);
		
		battingShot.shotDirection = SHOT_DIRECTIONS.SQUARE_CUT;
		battingShot.shotName = SHORT_NAMES.SQUARE_CUT;
		battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.SQUARE_CUT;
		battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;
		

		isShotAvailable = true;

		StartCoroutine(reverseAnimation());
	}
	void doCoverdrive()
	{
		batsman_ready = false;

		batmansTrans.GetComponent<Animation>().CrossFade(coverDriveAnim);
		
		battingShot.shotDirection = SHOT_DIRECTIONS.COVER_DRIVE;
		battingShot.shotName = SHORT_NAMES.COVER_DRIVE;
		battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.COVER_DRIVE;
		battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;

		isShotAvailable = true;
		
		StartCoroutine(reverseAnimation());
	}
	
	void doOffdrive()
	{
		batsman_ready = false;

		batmansTrans.GetComponent<Animation>().CrossFade(offDriveAnim);
				
		battingShot.shotDirection = SHOT_DIRECTIONS.OFF_DRIVE;
		battingShot.shotName = SHORT_NAMES.OFF_DRIVE;
		battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.OFF_DRIVE;
		battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;

		isShotAvailable = true;
		
		StartCoroutine(reverseAnimation());
	}
	void doHook()
	{
		batsman_ready = false;

		batmansTrans.GetComponent<Animation>().CrossFade(hookAnim);
				
		battingShot.shotDirection = SHOT_DIRECTIONS.HOOK;
		battingShot.shotName = SHORT_NAMES.HOOK;
		battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.HOOK;
		battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;

		isShotAvailable = true;
		
		StartCoroutine(reverseAnimation());
	}
	void doPull()
	{
		batsman_ready = false;

		batmansTrans.GetComponent<Animation>().CrossFade(pullAnim);
				
		battingShot.shotDirection = SHOT_DIRECTIONS.PULL;
		battingShot.shotName = SHORT_NAMES.PULL;
		battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.PULL;
		battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;

		isShotAvailable = true;
		
		StartCoroutine(reverseAnimation());
	}
	void doOndrive()
	{
		batsman_ready = false;

		batmansTrans.GetComponent<Animation>().CrossFade(onDriveAnim);
				
		battingShot.shotDirection = SHOT_DIRECTIONS.ON_DRIVE;
		battingShot.shotName = SHORT_NAMES.ON_DRIVE;
		battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.ON_DRIVE;
		battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;

		isShotAvailable = true;

		StartCoroutine(reverseAnimation());
	}
	void doStaright()
	{
		batsman_ready = false;

		batmansTrans.GetComponent<Animation>().CrossFade(straightAnim);
				
		battingShot.shotDirection = SHOT_DIRECTIONS.STRAIGHT;
		battingShot.shotName = SHORT_NAMES.STRAIGHT;
		battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.STRAIGHT;
		
		battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;
		
		
		isShotAvailable = true;

		StartCoroutine(reverseAnimation());
	}

	IEnumerator reverseAnimation()
	{
		// The flag is checked only once, before the wait; every caller sets it true just before
		// starting this, so the reverse clip plays 1 second after the shot even if getBattingShot
		// cleared the flag meanwhile.
		if(isShotAvailable)
		{
			yield return new WaitForSeconds(1);
			
            Debug.LogError("YOYOYO");
			batmansTrans.GetComponent<Animation>().CrossFade(reverseAnim);
			isShotAvailable=false;
		}
	}
	

	public SpriteTextureSwitcher powerBtnTextureSwitcher;
	private bool powerButtonClicked=false;
	
	/// <summary>
	/// powerButtonClicked is set on every press and cleared again once the batsman is ready. A
	/// power hit is spent at most once per ball, because isPowerHit stays set until
	/// ResetForNextBall makes a new record. Each use deducts one, shows the remaining count and
	/// tags a PowerUpUsed event through semusi.appICE.
	/// </summary>
	public void powerBtnPressed()
	{
		powerButtonClicked = true;
		if(isBatsmanReady)
		{
            powerButtonClicked = false;
			powerBtnTextureSwitcher.setState(true);
			if(!battingShot.isPowerHit)//only once
			{
				if(Prefences.p.getPowerHit()>0)
			    {
				   battingShot.isPowerHit=true;
				    Debug.Log("POWER__HITTTTTTTTTTTTT");
				   Prefences.p.addPowerHits(-1);

					ScorePanel.sp.ShowStatus(Prefences.p.getPowerHit()+" power Hits Remaining");
					Dictionary<string, string> dic = new Dictionary<string, string>();
					dic.Add ("product_id", "POWER HIT");
					semusi.appICE.tagEvent("PowerUpUsed",dic);
					Debug.Log ("AppIce Poer Up Used POWER HIT");
				}
				else
				{
					ScorePanel.sp.ShowStatus(" You dont have Power hits");
				}
			}
		}
	}
	/// <summary>
	/// Special shots are not limited to the ball-position window that normal shots use, and they
	/// spend a stored charge first; with none left, a message shows and no shot plays. Scoop and
	/// upper cut follow the same steps.
	/// </summary>
	public void OnHelicopterClick()
	{
		
		if(isBatsmanReady)
		{
			if(Prefences.p.getHelicopterShot()>0)
			{
				Prefences.p.addHelicopterShots(-1);
				ScorePanel.sp.ShowStatus(Prefences.p.getHelicopterShot()+" helicopter shot Remaining");
				Dictionary<string, string> dic = new Dictionary<string, string>();
				dic.Add ("product_id", SHORT_NAMES.HELICOPTER);
				semusi.appICE.tagEvent("PowerUpUsed",dic);
				Debug.Log ("AppIce PowerUpUsed "+SHORT_NAMES.HELICOPTER);
			}
			else
			{
				ScorePanel.sp.ShowStatus(" You dont have helicopter shot");
				return;
			}
			batsman_ready = false;

			batmansTrans.GetComponent<Animation>().CrossFade(helicopterAnim);
			
			battingShot.shotDirection = SHOT_DIRECTIONS.HELICOPTER;
			battingShot.shotName = SHORT_NAMES.HELICOPTER;
			battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.HELICOPTER;
			battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;
			
			isShotAvailable = true;
			
			StartCoroutine(reverseAnimation());
		}
	}
	
	private string helicopterAnim="helicopterAnim";


	
	

	public void OnScoopClick()
	{
		
		if(isBatsmanReady)
		{
			if(Prefences.p.getScoopShot()>0)
			{
				Prefences.p.addScoopShots(-1);
				ScorePanel.sp.ShowStatus(Prefences.p.getScoopShot()+" scoop shot Remaining");
				Dictionary<string, string> dic = new Dictionary<string, string>();
				dic.Add ("product_id", SHORT_NAMES.SCOOP);
				semusi.appICE.tagEvent("PowerUpUsed",dic);
				Debug.Log ("AppIce PowerUpUsed"+SHORT_NAMES.SCOOP);
			}
			else
			{
				ScorePanel.sp.ShowStatus(" You dont have scoop shot");
				return;
			}
			batsman_ready = false;

			batmansTrans.GetComponent<Animation>().CrossFade(scoopAnim);
			
			battingShot.shotDirection = SHOT_DIRECTIONS.SCOOP;
			battingShot.shotName = SHORT_NAMES.SCOOP;
			battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.SCOOP;
			battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;
			
			isShotAvailable = true;
			
			StartCoroutine(reverseAnimation());
		}
	}
	private string scoopAnim="scoopAnim";

	


	public void OnUpperCut()
	{
		
		if(isBatsmanReady)
		{
			if(Prefences.p.getUpperCut()>0)
			{
				Prefences.p.addUpperCuts(-1);
					ScorePanel.sp.ShowStatus(Prefences.p.getUpperCut()+" upper cut  Remaining");
				Dictionary<string, string> dic = new Dictionary<string, string>();
				dic.Add ("product_id", SHORT_NAMES.UPPER_CUT);
				semusi.appICE.tagEvent("PowerUpUsed",dic);
				Debug.Log ("AppIce PowerUpUsed"+SHORT_NAMES.UPPER_CUT);
			}
			else
			{
				ScorePanel.sp.ShowStatus(" You dont have upper cut ");
				return;
			}
			
			batsman_ready = false;

			batmansTrans.GetComponent<Animation>().CrossFade(upperCutAnim);
			
			battingShot.shotDirection = SHOT_DIRECTIONS.UPPER_CUT;
			battingShot.shotName = SHORT_NAMES.UPPER_CUT;
			battingShot.shotTimingAdjustmentValue = SHORT_TIMING_ADJUSTMENTS.UPPER_CUT;
			battingShot.ballPosWhenShotStarted=BallInformationHolder.ballInfo.transform.position;
			isShotAvailable = true;
			
			StartCoroutine(reverseAnimation());
		}
	}
	private string upperCutAnim="upperCutAnim";
	
	
}

/// <summary>
/// Horizontal unit vectors for each shot: negative x for square cut, cover drive and off drive,
/// positive x for hook, pull and on drive, with z setting the angle; (-1,0,1) normalizes to about
/// (-0.707,0,0.707). Helicopter reuses the on-drive direction, scoop the hook and upper cut the
/// cover drive, and playAnimForAI compares only against the seven normal ones.
/// </summary>
class SHOT_DIRECTIONS
{
	
	public static Vector3 SQUARE_CUT = new Vector3(-1f,0.0f,1.0f).normalized;
	public static Vector3 COVER_DRIVE = new Vector3(-1f,0.0f,0.0f ).normalized;
	public static Vector3 OFF_DRIVE = new Vector3(-1f,0.0f,-1.0f).normalized;
	
	public static Vector3 HOOK = new Vector3(1f,0.0f,1.0f).normalized;
	public static Vector3 PULL = new Vector3(1f,0.0f,0.0f ).normalized;
	public static Vector3 ON_DRIVE = new Vector3(1f,0.0f,-1.0f).normalized;
	
	public static Vector3 STRAIGHT = new Vector3(0f,0.0f,-1.0f).normalized;
	public static Vector3 HELICOPTER = new Vector3(1f,0.0f,-1.0f).normalized;
	public static Vector3 SCOOP = new Vector3(1f,0.0f,1.0f).normalized;
	public static Vector3 UPPER_CUT = new Vector3(-1f,0.0f,0f).normalized;

	
}
class SHOT_CATAGORY
{
	     public static readonly string NORMAL_SHOT = "normal";
	
	
	public static readonly string SPECIAL_HELICOPTER = "helicopter1";
	public static readonly string SPECIAL_HELICOPTER2 = "helicopter2";
	public static readonly string SPECIAL_HELICOPTER3 = "helicopter3";
}
class SHORT_NAMES
{
	/// <summary>
	/// Labels stored in battingShot.shotName; the special-shot labels also serve as the product_id
	/// in PowerUpUsed events.
	/// </summary>
	public static readonly string SQUARE_CUT="SQUARE CUT";
	public static readonly string COVER_DRIVE="COVER DRIVE";
	public static readonly string OFF_DRIVE="OFF DRIVE";
	
	public static readonly string HOOK="HOOK";
	public static readonly string PULL="PULL";
	public static readonly string ON_DRIVE="ON_DRIVE";
	
	public static readonly string STRAIGHT="STRAIGHT";
	
	public static readonly string HELICOPTER="HELICOPTER";    
	public static readonly string SCOOP="SCOOP";
	public static readonly string UPPER_CUT="UPPER CUT";
	
	
}
class SHORT_TIMING_ADJUSTMENTS
{
	/// <summary>
	/// Stored in battingShot.shotTimingAdjustmentValue: 0 for the normal shots and -1 for the three
	/// special shots.
	/// </summary>
	public static readonly float SQUARE_CUT=0.0f;
	public static readonly float COVER_DRIVE=0.0f;
	public static readonly float OFF_DRIVE=0.0f;
	
	public static readonly float HOOK=0.0f;
	public static readonly float PULL=0.0f;
	public static readonly float ON_DRIVE=0.0f;
	
	public static readonly float STRAIGHT=0.0f;
	
	public static readonly float HELICOPTER= -1.0f;
	public static readonly float SCOOP= -1.0f;
	public static readonly float UPPER_CUT= -1.0f;
}
