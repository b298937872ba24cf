using UnityEngine;

/// <summary>
/// Holds the fielder chasing the ball in play (set by FielderManager.startUpdate).
/// </summary>
public class Fielderfollowball : MonoBehaviour
{
	public static Fielderfollowball ffd;
	public GameObject closest;

	void Awake()
	{
		ffd = this;
	}
}
