/*
 * Plays quick matches from the main menu through Play commands and checks the log, screens, score
 * sheets, cameras and pause against the state of GameStateManager.gsm. Start sets up a match, Bat
 * plays one ball once the state and the ball's position allow, Chase plays the three balls that
 * win the batting-only chase, and Until advances time in 0.02 steps until a condition holds. Start
 * must come first; after it, Bat waits for the next ball by itself, so calls can follow one
 * another without extra waits.
 */
using System;
using UnityEngine;
using Xunit;

// Quick matches played from the main menu through the example's commands, an over at most.
public class MatchTests
{
	static STATES State { get { return GameStateManager.gsm.CurrentState; } }

	static void Until(Play play, Func<bool> done)
	{
		// Gives up after 5000 waits of 0.02, 100 in all, without failing; the asserts that follow
		// then report what was not reached.
		for (int i = 0; i < 5000 && !done(); i++) play.Run("wait 0.02");
	}

	// From the main menu into a quick match, up to its first batting sheet (complete: the user bowls first),
	// then (toBall) on through the walk-in and the tutorial to the first ball.
	static void Start(Play play, int overs, bool complete, bool toBall = true)
	{
		play.Run("click QuickMatch", "click Next");
		// In complete mode the user bowls first, and overs - 1 clicks of OversRight are made, e.g.
		// one for two overs.
		if (complete)
		{
			play.Run("click ModeRight", "click GoToToss");
			for (int i = 1; i < overs; i++) play.Run("click OversRight");
			play.Run("click Bowling", "click PlayBowling", "wait 1");
		}
		else
		{
			// Batting only steps down from the default 6 overs, so one over takes five clicks of
			// OversLeft.
			for (int i = overs; i < 6; i++) play.Run("click OversLeft");
			// This path also closes the target sheet shown on entering the chase.
			play.Run("click GoToToss", "click Play", "wait 1", "click CloseTarget");
		}
		if (!toBall) return;
		play.Run("click Next");
		// The tutorial may or may not come before the first ball; a swipe dismisses it when it
		// does.
		Until(play, () => State == STATES.TUTORIAL_SCREEN || State == STATES.CONTROLS_READY);
		if (State == STATES.TUTORIAL_SCREEN) play.Run("swipe 0");
	}

	// The next ball as the user bats: Ready, then the commands (a shot...) once the ball is past z = at.
	static void Bat(Play play, float at, params string[] commands)
	{
		// The next ball may be waiting for Ready or already running, so Ready is clicked only when
		// its button is active.
		Until(play, () => State == STATES.CONTROLS_READY || State == STATES.BOWLER_RUNNING);
		if (Play.Active("Ready") != null) play.Run("click Ready");
		// A larger at means a later shot: 4.7 gives timed shots in these tests, while -3 gives a
		// shot that is too early.
		Until(play, () => State == STATES.BOWLER_BALLED && BallInformationHolder.ballInfo.myTransform.position.z > at);
		play.Run(commands);
	}

	// The chase of the played innings to its result: three well timed shots.
	static void Chase(Play play)
	{
		// Three timed shots take West Indies to 8/0 in 0.3 overs, past the target.
		Bat(play, 4.7f, "click Straight");
		Bat(play, 4.7f, "click CoverDrive");
		Bat(play, 4.7f, "click Pull");
		Until(play, () => State == STATES.MATCH_OVER);
	}

	/// <summary>
	/// Finds the active team sheet row whose first column holds the name, or null.
	/// </summary>
	static TeamSheetItem Row(string name)
	{
		foreach (GameObject go in EngineHost.Objects)
		{
			TeamSheetItem t = go.GetComponent<TeamSheetItem>();
			if (t != null && go.activeInHierarchy && t.firstColumn.text == name) return t;
		}
		return null;
	}

	static bool On(string name) { return Play.Active(name) != null; }

	[Fact]
	public void BattingShowsEachBallAndScoresTimedShotsOnly()
	{
		using (Play play = new Play())
		{
			Start(play, 1, false);
			Assert.Contains("Walk-in: D Smith and C Gayle walk out", play.Log);
			Assert.Contains("Tutorial shown", play.Log);
			// The target is 7 from 6 balls.
			Assert.Contains("PopStatus: WEST INDIES NEEDS 7 RUNS FROM 6 BALLS", play.Log);
			Assert.True(On("Ready") && On("Straight"));
			Bat(play, 4.7f, "click Straight");
			Bat(play, 4.7f, "click CoverDrive");
			// A shot at z -3 is logged as too early, and a ball with no commands passes unplayed
			// and is given out LBW; four balls end at 4/1.
			Bat(play, -3f, "click OnDrive");
			Bat(play, 0f);
			Until(play, () => OverManager.ovm.currentInnings.ballno == 4);
			string log = play.Log;
			Assert.Contains("BOWLER_RUNNING", log);
			Assert.Contains("Shot: STRAIGHT timed", log);
			Assert.Contains("Shot: COVER DRIVE timed", log);
			Assert.Contains("Umpire: FOUR", log);
			Assert.Contains("WI 4/0 (0.2)", log);
			Assert.Contains("Missed: ON_DRIVE too early", log);
			Assert.Contains("Missed: no shot", log);
			Assert.Contains("Umpire: OUT LBW", log);
			Assert.Contains("WI 4/1 (0.4)", log);
		}
	}

	[Fact]
	public void WithSwipeOnASwipesDirectionPicksTheShot()
	{
		using (Play play = new Play())
		{
			// With swipe control turned on in Settings, the swipe angle chooses the shot: 180
			// straight, 90 pull, 45 hook.
			play.Run("click Settings", "click Swipe", "click BackSetting");
			Start(play, 1, false);
			Bat(play, 4.7f, "swipe 180");
			Bat(play, 4.7f, "swipe 90");
			Bat(play, 4.7f, "swipe 45");
			// The chase may be won before the third ball, so the end of the match also stops the
			// wait.
			Until(play, () => OverManager.ovm.currentInnings.ballno == 3 || State == STATES.MATCH_OVER);
			Assert.Contains("Shot: STRAIGHT timed", play.Log);
			Assert.Contains("Shot: PULL timed", play.Log);
			Assert.Contains("Shot: HOOK timed", play.Log);
		}
	}

	[Fact]
	public void PowerUpsUseTheStockAndSayWhenNoneIsLeft()
	{
		using (Play play = new Play())
		{
			// One power hit and one helicopter shot in stock, and both are used here.
			PlayerPrefs.SetInt("PowerShot", 1);
			PlayerPrefs.SetInt("HelicopterShot", 1);
			Start(play, 1, false);
			Assert.Equal("1", ScorePanel.sp.powerHits.text);
			// A power hit, then a pull, gives a six.
			Bat(play, 4.7f, "click PowerHit", "click Pull");
			// The second Helicopter click finds the stock empty and shows the status message
			// instead.
			Bat(play, 4.7f, "click Helicopter", "click Helicopter");
			Until(play, () => State == STATES.MATCH_OVER);
			string log = play.Log;
			Assert.Contains("Status: 0 power Hits Remaining", log);
			Assert.Contains("Shot: PULL (power hit)", log);
			Assert.Contains("Umpire: SIX", log);
			Assert.Contains("Status: 0 helicopter shot Remaining", log);
			Assert.Contains("Shot: HELICOPTER", log);
			Assert.Contains("Status:  You dont have helicopter shot", log);
			Assert.Equal(0, PlayerPrefs.GetInt("PowerShot"));
			Assert.Equal(0, PlayerPrefs.GetInt("HelicopterShot"));
			Assert.Equal("0", ScorePanel.sp.powerHits.text);
		}
	}

	[Fact]
	public void TheUserBowlsEachBallAndPicksTheNextOversBowler()
	{
		using (Play play = new Play())
		{
			// Complete mode over two overs: bowling controls appear instead of batting ones.
			Start(play, 2, true);
			Assert.True(On("BowlGood") && !On("Straight"));
			// The first ball is short spin; the next five are good length.
			play.Run("click BowlSpin", "click BowlShort");
			for (int i = 1; i < 6; i++)
			{
				Until(play, () => On("BowlGood"));
				play.Run("click BowlGood");
			}
			// After the sixth ball the team sheet shows the bowling figures, and the next bowler
			// is chosen there.
			Until(play, () => IngameTeamSheet.its.isSheetVisible);
			Assert.Contains("Bowler: short spin", play.Log);
			Assert.Contains("Bowler: good length spin", play.Log);
			Assert.Contains("Shot: ", play.Log);
			Assert.True(On("BowlingHeader"));
			Innings inn = OverManager.ovm.currentInnings;
			Assert.Equal(1, inn.oversPlayed);
			// The bowler's third column holds overs as "1.0"; the fourth holds runs given, empty
			// when none were conceded.
			Assert.Equal("1.0", Row("N Miller").ThirdColumn.text);
			Assert.Equal(inn.runsScored > 0 ? "" + inn.runsScored : "", Row("N Miller").FourthColumn.text);
			// Clicking a row's name chooses C Gayle to bowl the second over.
			play.Run("click C Gayle", "click Next");
			Until(play, () => State == STATES.CONTROLS_READY);
			Assert.Contains("Bowler: C Gayle", play.Log);
			Assert.Equal("C Gayle", inn.bowlingTeam.currentBowler.name);
			Assert.True(On("BowlGood"));
		}
	}

	[Fact]
	public void AHitBallIsFieldedRunsCountAndRunOutsAndCatchesAreOut()
	{
		using (Play play = new Play())
		{
			PlayerPrefs.SetInt("HelicopterShot", 1);
			Start(play, 1, false);
			// One run is completed, and the second, set off 2.6 seconds later, ends in a run out.
			Bat(play, 4.7f, "click Straight", "wait 0.5", "click RunButton", "wait 2.6", "click RunButton");
			// A helicopter shot played at z 3.5 is caught.
			Bat(play, 3.5f, "click Helicopter");
			Until(play, () => OverManager.ovm.currentInnings.ballno == 2);
			string log = play.Log;
			Assert.Contains("Fielder9 chases the ball", log);
			Assert.Contains("Fielder9 gathers and throws to the keeper", log);
			Assert.Contains("Run completed: 1", log);
			Assert.Contains("Umpire: OUT RUN OUT", log);
			Assert.Contains("WI 1/1 (0.1)", log);
			Assert.Contains("Caught by Fielder8", log);
			Assert.Contains("Umpire: OUT CAUGHT", log);
			Assert.Contains("WI 1/2 (0.2)", log);
		}
	}

	[Fact]
	public void TheChaseEndsInTheResultWhichLeadsBackToTheMenu()
	{
		using (Play play = new Play())
		{
			Start(play, 1, false);
			Assert.Contains("Innings played: SAF ", play.Log);
			// The chase target is the first innings' runs plus one.
			Assert.Contains("West Indies need " + (OverManager.ovm.firstInnings.runsScored + 1) + " to win", play.Log);
			Chase(play);
			Assert.Contains("Innings over: WI 8/0 (0.3)", play.Log);
			Assert.Contains("Result: West Indies won by 10 wickets", play.Log);
			Assert.True(On("Won") && !On("Lost") && !On("Tied"));
			Assert.Equal("West Indies", MatchResultScreen.mrs.teamName.text);
			Assert.Equal("won by 10 wickets", MatchResultScreen.mrs.status.text);
			// The main menu button leaves the match for the menu, and the GameStateManager object
			// no longer exists.
			play.Run("click MainMenu", "wait 1");
			Assert.True(On("QuickMatch"));
			Assert.Null(GameObject.Find("GameStateManager"));
		}
	}

	[Fact]
	public void TheSheetsShowTheBattingTheSidesAndTheFinalTotal()
	{
		using (Play play = new Play())
		{
			// Stops before the first ball, with the batting sheet still up.
			Start(play, 1, false, false);
			TeamSheetItem striker = Row("D Smith"), runner = Row("C Gayle"), next = Row("M Samuels");
			Assert.Equal(new[] { "not out", "0", "0" }, new[] { striker.SecondColumn.text, striker.ThirdColumn.text, striker.FourthColumn.text });
			// The striker's name is gray and the non-striker's white; the next batsman's status
			// and runs are blank.
			Assert.Equal(Color.gray, striker.firstColumn.color);
			Assert.Equal(Color.white, runner.firstColumn.color);
			Assert.Equal("not out", runner.SecondColumn.text);
			Assert.Equal(new[] { "", "" }, new[] { next.SecondColumn.text, next.ThirdColumn.text });
			// Teams shows the versus panel, where the fourth column of D Smith's row holds an
			// opposing player's name.
			play.Run("click Pause", "click Teams");
			Assert.True(On("VsPanel") && !On("SheetPanel"));
			Assert.Equal("WI", IngameTeamSheet.its.yourTeamName.text);
			Assert.Equal("SAF", IngameTeamSheet.its.opponentTeamName.text);
			Assert.Equal("Quinton de Kock", Row("D Smith").FourthColumn.text);
			play.Run("click Next", "click Resume");
			Until(play, () => State == STATES.TUTORIAL_SCREEN);
			play.Run("swipe 0");
			Chase(play);
			play.Run("click FinalSheet");
			FinalTeamSheet fts = GameObject.Find("FinalTeamSheet").GetComponent<FinalTeamSheet>();
			// The final sheet's totals are separated by tabs and its player lists by newlines,
			// with a blank status for a batsman who did not bat.
			Assert.Equal("Total : 8/0\t\t\t\tOvers : 0.3\t\t\t\tExtras : 0", fts.FinalScore.text);
			Assert.StartsWith("D Smith \nC Gayle \nM Samuels", fts.playerNames.text);
			Assert.StartsWith("not out\nnot out\n\n", fts.status.text);
		}
	}

	[Fact]
	public void CamerasFollowTheBallFromBowlerToHitToUmpire()
	{
		using (Play play = new Play())
		{
			Start(play, 1, false);
			// Before the first ball only the bowler camera of these is on.
			Assert.True(On("BowlerCamera") && !On("UmpireCamera") && !On("FrontCamera"));
			Transform ball = BallInformationHolder.ballInfo.myTransform;
			Bat(play, 4.7f, "click Straight");
			// A straight hit past z -15 switches to the front and running cameras after one more
			// step.
			Until(play, () => State == STATES.BALL_HITTED_TRAVELLING && ball.position.z < -15);
			play.Run("wait 0.02");
			Assert.True(On("FrontCamera") && On("RunningCamera") && !On("BowlerCamera"));
			// The umpire's decision brings the umpire camera, and the next delivery brings back
			// the bowler camera.
			Until(play, () => State == STATES.UMPIRE_DECISIONS);
			play.Run("wait 0.02");
			Assert.True(On("UmpireCamera") && !On("FrontCamera"));
			Bat(play, 4.7f, "click CoverDrive");
			Assert.True(On("BowlerCamera") && !On("UmpireCamera"));
			// A ball travelling past x -5 brings the leg-side camera, one past x 5 the off-side
			// camera.
			Until(play, () => State == STATES.BALL_HITTED_TRAVELLING && ball.position.x < -5);
			play.Run("wait 0.02");
			Assert.True(On("LegsideCamera") && !On("OffsideCamera") && !On("BowlerCamera"));
			Bat(play, 4.7f, "click Pull");
			Until(play, () => State == STATES.BALL_HITTED_TRAVELLING && ball.position.x > 5);
			play.Run("wait 0.02");
			Assert.True(On("OffsideCamera") && !On("LegsideCamera"));
		}
	}

	[Fact]
	public void PauseStopsTheMatchAndLeavingTheResultUnpauses()
	{
		using (Play play = new Play())
		{
			Start(play, 1, false);
			play.Run("click Ready");
			Until(play, () => State == STATES.BOWLER_RUNNING);
			// Pausing sets Time.timeScale to 0, so three seconds later the state and the bowler's
			// position are unchanged.
			play.Run("click Pause");
			Assert.True(ScorePanel.sp.isPaused && On("PausePanel"));
			Assert.Equal(0f, Time.timeScale);
			Vector3 bowler = GameObject.Find("Bowler").transform.position;
			play.Run("wait 3");
			Assert.Equal(STATES.BOWLER_RUNNING, State);
			Assert.Equal(bowler, GameObject.Find("Bowler").transform.position);
			play.Run("click Resume");
			Assert.True(!ScorePanel.sp.isPaused && !On("PausePanel"));
			Assert.Equal(1f, Time.timeScale);
			Chase(play);
			// Leaving a paused result for the menu resumes time: the log after the last
			// MainButtonPressed holds Resumed, and timeScale is back to 1.
			play.Run("click Pause", "click MainMenu");
			Assert.Contains("Resumed", play.Log.Substring(play.Log.LastIndexOf("MainButtonPressed")));
			Assert.Equal(1f, Time.timeScale);
			Assert.True(On("QuickMatch"));
		}
	}
}
