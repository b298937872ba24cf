// Stand-in for iTween (the tweening library): no tweens run here, so Stop has nothing to stop.
using UnityEngine;

public class iTween
{
	public static void Stop(GameObject target) { }
}
