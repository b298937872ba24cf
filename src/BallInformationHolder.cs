using UnityEngine;

/// <summary>
/// The ball (tagged "ball", with a Rigidbody and a SphereCollider) and the delivery in play.
/// </summary>
public class BallInformationHolder : MonoBehaviour {

	public static BallInformationHolder ballInfo;
	public Transform myTransform;
	public BallChar ballchar;

	void Awake()
	{
		ballInfo = this;
		myTransform = transform;
	}

	public void resetRigidBall()
	{
		Rigidbody rb = GetComponent<Rigidbody>();
		rb.velocity = Vector3.zero;
		rb.isKinematic = true;
		rb.useGravity = false;
	}

	void OnCollisionEnter(Collision c)
	{
		// Only a hit ball in flight counts its first bounce (four, not six; no catch).
		if(GameStateManager.gsm.CurrentState == STATES.BALL_HITTED_TRAVELLING && !ballchar.hasBounced)
		{
			ballchar.hasBounced = true;
			Debug.Log("Ball bounced");
		}
	}
}
