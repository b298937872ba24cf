/*
 * Each frame, picks which gameplay camera is active from the game state and the ball's position,
 * and eases the active follow camera toward the ball. Start records each camera's starting
 * position, plus the bowler camera's field of view and rotation, as reset values that the reset
 * methods restore later. Update reads GameStateManager.gsm.CurrentState: the ready, loading and
 * umpire states show a fixed camera and reset the others, while the two ball-travel states let the
 * ball's x and z choose a camera. Awake publishes the instance in gpc, and turnoffAllCameras,
 * while true, hides the five main cameras after Update has chosen.
 */
using UnityEngine;

public class GameplayCamera : MonoBehaviour {
	/// <summary>
	/// Set in Awake, so it refers to the most recent instance to wake.
	/// </summary>
	public static GameplayCamera gpc;
	private bool _turnoffAllCameras;
	public GameObject bowlerCamera, umpireCamera, offsideCamera, legsideCamera, frontCamera, runningCamera;

	public Vector3 offCamResetPos, legCamResetPos, bowlerCamResetPos, frontCamResetPos;
	public float bowlerCamResetFocus;
	public Quaternion bowlerCamResetRotation;

	public Camera NGUICamera;

	public float minFieldOfView;
	public float maxFieldOfView;
	public float minFieldOfViewAtDistance;
	public float maxFieldOfviewAtDistance;

	public Transform ball;

	/// <summary>
	/// Setting true has no immediate effect; Update then hides the main cameras every frame. Only a
	/// change from true to false resets the view.
	/// </summary>
	public bool turnoffAllCameras {
		get {
			return _turnoffAllCameras;
		}
		set {
			// In Start the field is already false, so the assignment there runs no reset.
			if(_turnoffAllCameras != value && value == false) {
				//reset scene
				bowlerCamera.SetActive(true);
				umpireCamera.SetActive(false);
				offsideCamera.SetActive(false);
				legsideCamera.SetActive(false);
				frontCamera.SetActive(false);
				resetLegCam();
				resetOffCam();
				resetFrontCam();
				resetBowlerCam();
			}
			_turnoffAllCameras = value;
		}
	}

	void Awake() {
		gpc = this;
	}

	public void resetOffCam() {
		offsideCamera.transform.position = offCamResetPos;
	}

	public void resetLegCam() {
		legsideCamera.transform.position = legCamResetPos;
	}

	public void resetFrontCam() {
		frontCamera.transform.position = frontCamResetPos;
	}

	public void resetBowlerCam() {
		bowlerCamera.transform.position = bowlerCamResetPos;
		bowlerCamera.GetComponent<Camera>().fieldOfView = bowlerCamResetFocus;
		bowlerCamera.transform.rotation = bowlerCamResetRotation;
	}

	/// <summary>
	/// Targets a point atDistance from the target along the current target-to-camera direction,
	/// lifted to minimumHeight if lower, and covers Time.deltaTime * 2 of the gap per frame (about
	/// 3.3% at 60 fps) so the camera eases rather than jumps. With boosting on while the ball
	/// travels back, 30 becomes 30 * 1.5 = 45.
	/// </summary>
	public void lerpCamAtDistance(GameObject cam, GameObject target, float atDistance, float minimumHeight, bool boostDistanceWhenTravellingBack, float boostMultiple) {
		if(boostDistanceWhenTravellingBack && GameStateManager.gsm.CurrentState == STATES.BALL_TRAVELLING_BACK) {
			atDistance *= boostMultiple;
		}
		Vector3 pos = (cam.transform.position - target.transform.position).normalized * atDistance + target.transform.position;
		if(pos.y < minimumHeight) {
			pos.y = minimumHeight;
		}
		cam.transform.position = Vector3.Lerp(cam.transform.position, pos, Time.deltaTime * 2);
	}

	/// <summary>
	/// Targets a point atDistance behind the target along world -z, whatever the camera's
	/// direction: a ball at (0, 1, 20) with 70 and 8 gives (0, 8, -50).
	/// </summary>
	public void lerpCamInZAtDistance(GameObject cam, GameObject target, float atDistance, float minimumHeight) {
		Vector3 pos = target.transform.position - Vector3.forward * atDistance;
		if(pos.y < minimumHeight) {
			pos.y = minimumHeight;
		}
		cam.transform.position = Vector3.Lerp(cam.transform.position, pos, Time.deltaTime * 2);
	}

	// Use this for initialization
	void Start () {
		// Overwrites any inspector values for these fields with the scene placement, so resets
		// return cameras to where they began.
		legCamResetPos = legsideCamera.transform.position;
		offCamResetPos = offsideCamera.transform.position;
		bowlerCamResetPos = bowlerCamera.transform.position;
		frontCamResetPos = frontCamera.transform.position;
		bowlerCamResetFocus = bowlerCamera.GetComponent<Camera>().fieldOfView;
		bowlerCamResetRotation = bowlerCamera.transform.rotation;

		turnoffAllCameras = false;
	}
	
	// Update is called once per frame
	void Update () {

		// The running camera follows the ball-travel states alone, independent of the camera
		// chosen below.
		if(GameStateManager.gsm.CurrentState == STATES.BALL_HITTED_TRAVELLING || GameStateManager.gsm.CurrentState == STATES.BALL_TRAVELLING_BACK) {
			runningCamera.SetActive(true);
		} else {
			runningCamera.SetActive(false);
		}

		// The reset calls here run every frame while in these states, so the follow cameras never
		// drift before the next delivery.
		if(GameStateManager.gsm.CurrentState == STATES.CONTROLS_READY || GameStateManager.gsm.CurrentState == STATES.LOADING) {
			bowlerCamera.SetActive(true);
			umpireCamera.SetActive(false);
			offsideCamera.SetActive(false);
			legsideCamera.SetActive(false);
			frontCamera.SetActive(false);
			resetLegCam();
			resetOffCam();
			resetFrontCam();
			resetBowlerCam();
		}else if(GameStateManager.gsm.CurrentState == STATES.UMPIRE_DECISIONS) {
			bowlerCamera.SetActive(false);
			umpireCamera.SetActive(true);
			offsideCamera.SetActive(false);
			legsideCamera.SetActive(false);
			frontCamera.SetActive(false);
			resetLegCam();
			resetOffCam();
			resetFrontCam();
			resetBowlerCam();
		}else if(GameStateManager.gsm.CurrentState == STATES.BALL_TRAVELLING_BACK || GameStateManager.gsm.CurrentState == STATES.BALL_HITTED_TRAVELLING) {
			NGUICamera.depth = 0;
			// More than 4 units off centre in x picks a side camera (positive x offside, negative
			// legside); within that band, z picks the bowler camera above -10 and the front camera
			// otherwise.
			if(ball.position.x > 4) {
				bowlerCamera.SetActive(false);
				umpireCamera.SetActive(false);
				frontCamera.SetActive(false);
				offsideCamera.SetActive(true);
				lerpCamAtDistance(offsideCamera, ball.gameObject, 30, 5, true, 1.5f);
				legsideCamera.SetActive(false);
				resetLegCam();
				resetFrontCam();
				offsideCamera.transform.LookAt(ball);
			}else if (ball.position.x < -4) {
				bowlerCamera.SetActive(false);
				umpireCamera.SetActive(false);
				frontCamera.SetActive(false);
				offsideCamera.SetActive(false);
				resetOffCam();
				resetFrontCam();
				legsideCamera.SetActive(true);
				lerpCamAtDistance(legsideCamera, ball.gameObject, 30, 5, true, 1.5f);
				legsideCamera.transform.LookAt(ball);
			} else {
				// The bowler camera keeps 70 behind the ball along z and at least 8 high, so it
				// follows the ball while it stays in front.
				if(ball.position.z > -10) {
					bowlerCamera.SetActive(true);
					lerpCamInZAtDistance(bowlerCamera, ball.gameObject, 70, 8);
					bowlerCamera.transform.LookAt(ball);
					frontCamera.SetActive(false);
					resetFrontCam();
				} else {
					frontCamera.SetActive(true);
					lerpCamAtDistance(frontCamera, ball.gameObject, 30, 5, true, 1.5f);
					frontCamera.transform.LookAt(ball);
					bowlerCamera.SetActive(false);
					resetBowlerCam();
				}
				umpireCamera.SetActive(false);
				offsideCamera.SetActive(false);
				legsideCamera.SetActive(false);
				resetLegCam();
				resetOffCam();
			}
		}

		// Runs after the state branches, so it overrides their choice for this frame;
		// runningCamera is left as set above.
		if(turnoffAllCameras) {
			bowlerCamera.SetActive(false);
			umpireCamera.SetActive(false);
			offsideCamera.SetActive(false);
			legsideCamera.SetActive(false);
			frontCamera.SetActive(false);
		}

	}

	float getFieldOfView(Vector3 cameraPos, Vector3 ballPos) {
		float distance = (cameraPos - ballPos).magnitude;
		if(distance < maxFieldOfviewAtDistance) {
			return maxFieldOfView;
		} else if(distance > minFieldOfViewAtDistance) {
			return minFieldOfView;
		} else {
			return 1;
		}
	}

	void CameraReset()
   {
      bowlerCamera.SetActive(true);
      umpireCamera.SetActive(false);
      offsideCamera.SetActive(false);
      legsideCamera.SetActive(false);
   }
}
