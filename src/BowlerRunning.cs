/*
 * Moves the bowler along a run-up between start and end points on the side chosen by setSideLeft.
 * StartBowlerRunning resets progress and must run before UpdateBowlerRunning is called each frame.
 */
using UnityEngine;

public class BowlerRunning : MonoBehaviour {
		
	public GameObject testCamera;
	public static BowlerRunning br;
	public Transform BowlerStartPointLeft,BowlerStartPointRight;
	public Transform BowlerEndPointLeft,BowlerEndPointRight;
	public float speed;
	float t;
    bool isLeft=false;
	
	public void Awake()
	{
		br =this;
	}
	
	public void StartBowlerRunning()
	{
		transform.position=isLeft? BowlerStartPointLeft.position:BowlerStartPointRight.position;
		t=0;
		GetComponent<Animation>().CrossFade("BowlerRun");
		Debug.Log("::::::::::::::::::"+GetComponent<Animation>().GetClip("BowlerRun").length);
	}

	public void ResetBowlerPosition()
	{
		transform.position=(isLeft? BowlerStartPointLeft.position:BowlerStartPointRight.position)-Vector3.forward*3;
	}
	
	/// <summary>
	/// t grows by speed per second; with speed 0.5 the bowler reaches the end after 2 s, switches
	/// to BowlerAction after 1.8 s and hands off the game state after 2.2 s.
	/// </summary>
	public void UpdateBowlerRunning()
	{
		if(t>1.1f)
		{
			GameStateManager.gsm.changeState_bowlerRunning_bowlerBalled();
		}
		else
		{
			t+=speed*Time.deltaTime;
			
			if(t<1)
			{
			transform.position=Vector3.Lerp(isLeft? BowlerStartPointLeft.position:BowlerStartPointRight.position, isLeft? BowlerEndPointLeft.position:BowlerEndPointRight.position, t);
			}
		}
		if(t>0.9f)
		{
            GetComponent<Animation>().CrossFade("BowlerAction");
		}
		
	}
	
	public void setSideLeft(bool isLeft)
	{
        this.isLeft=isLeft;
	}
	
	
	
}
