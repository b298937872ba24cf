using UnityEngine;

/// <summary>
/// Keeps a trigger collider at the batsman's position plus an offset, and flags contact with the
/// ball during the batting states.
/// </summary>
public class BatsmanColliderBody : MonoBehaviour {

	public static BatsmanColliderBody bcb;
	public Transform batsmanTransformTarget;
	public Vector3 deltaPositionTarget;
	private Vector3 position;
	public bool isHit;

	void Awake()
	{
		bcb = this;
	}

	void Start () {
		 
	}

	void Update () {
		// Recomputed every frame, so the collider tracks the target as it moves.
		position = batsmanTransformTarget.position + deltaPositionTarget;
		transform.position = position;
	}

	void OnTriggerEnter(Collider c) {
		if (c.gameObject.tag == "ball") { //check if trigger object has the ball tag
			  
				// Contact only counts during these two states; touches at other times are ignored.
				if (GameStateManager.gsm.CurrentState == STATES.BATSMAN_TRIGGER
				    || GameStateManager.gsm.CurrentState == STATES.BATSMAN_REACTION_COMPLETE) {

					// This class only ever sets the flag to true.
					isHit=true;
					Debug.Log(">>> HIT_PlayerTrigger <<<");

				}

		}
	}

}
