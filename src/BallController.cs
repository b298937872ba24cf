/*
 * Declares serializable enums for ball type, dismissal kind, match flow states and swipe
 * direction, with values taken from declaration order.
 */
using UnityEngine;
using System;

[Serializable]
public enum BallType
{
	SPIN,
	SWING
}

[Serializable]
public enum OUT_TYPE
{
	/// <summary>
	/// BOLD_CATCH_LBW is 0 and listed separately from BOLD (2), CATCH (3) and LBW (4).
	/// </summary>
	BOLD_CATCH_LBW, RUNOUT , BOLD , CATCH , LBW 
};




/// <summary>
/// Values follow position, so reordering changes any stored integer state.
/// </summary>
[Serializable]
public enum STATES{
	MENUS_LOADED,
	FIRST_BATTING_SHEET,
	SECOND_BATTING_SHEET,
	FIRST_WALKIN,
	TUTORIAL_SCREEN,
	CONTROLS_READY,
	BOWLER_RUNNING,
	BOWLER_BALLED,
	BATSMAN_TRIGGER,
	BATSMAN_REACTION_COMPLETE,
	WICKET_KEEPER_TRIGGER,
	BALL_HITTED_TRAVELLING,
	BALL_CAUGHT,
	BALL_THROW_ANIMATION,
	BALL_TRAVELLING_BACK,
    UMPIRE_DECISIONS,
	MATCH_OVER,
	LOADING
}



public enum Swipe{
	Left,
	Right,
	Up,
	Down
}
