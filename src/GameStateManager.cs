/*
 * Runs one cricket match as a state machine. A singleton holds the current STATES value, and
 * Update hands each frame to the handler for that state. Each handler polls UI, AI or other
 * singletons and calls a changeState_ method when its step ends. Every transition goes through
 * setCurrentState, which does the entry work for the new state (resetting the ball, showing the
 * innings status, showing or hiding controls) before storing it. The batting and bowling AI and UI
 * flags decide who plays which side. They are set from the toss in the MENUS_LOADED handler and
 * swapped by loadSecondInnings. Other scripts call the public changeState_ methods to move the
 * match forward.
 */
using UnityEngine;

public class GameStateManager : MonoBehaviour
{
    public BallInformationHolder ballInformationHolder;

    /// <summary>
    /// Set in Awake; the changeState_ methods and other scripts reach the manager through it. If
    /// more than one manager exists, the last Awake to run wins.
    /// </summary>
    public static GameStateManager gsm;
    /// <summary>
    /// Written only at the end of setCurrentState, so the entry work inside that method still sees
    /// the previous state through CurrentState.
    /// </summary>
    private STATES _currentState;
    public STATES CurrentState
    {
        get
        {
            return _currentState;
        }
    }
    //SetState 
    public void setCurrentState(STATES currentstate)
    {
        // Entering CONTROLS_READY clears the ball chosen for the previous delivery. controlsUpdate
        // then treats a null ball as "no delivery picked yet" until bowling input or the AI
        // supplies one.
        Debug.Log(currentstate);
        // This check is separate from the else-if chain below. Entering the first sheet resets
        // runner and fielder positions and readies the AI batsman's animation. It also stops the
        // ball's rigidbody.
        if (currentstate == STATES.FIRST_BATTING_SHEET)
        {
            Running.r.resetPositionsForNextBall();
            FielderManager.fm.refreshPositions();

            if (isBattingAIOn)
            {
                BattingUIControls.instance.ReadyBatsmanAnimationPlay();
            }

            // The ball is left non-kinematic with gravity off and zero linear and angular
            // velocity, so it stays where it is until something moves it.
            ballInformationHolder.GetComponent<Rigidbody>().isKinematic = false;
            ballInformationHolder.GetComponent<Rigidbody>().useGravity = false;

            ballInformationHolder.GetComponent<Rigidbody>().velocity = Vector3.zero;
            ballInformationHolder.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            ballInformationHolder.GetComponent<Rigidbody>().rotation = Quaternion.identity;
        }

        // Entered before every delivery: from the walk-in, from the tutorial, and from the umpire
        // state after each ball.
        if (currentstate == STATES.CONTROLS_READY)
        {
            generatedBall = null;
            Running.r.HideUI();

            Innings currentInnings = OverManager.ovm.currentInnings;
            // Overs allowed times six, minus balls already bowled. With 2 overs (12 balls) and an
            // innings at 1 over 2 balls (1*6+2 = 8), 4 balls remain.
            int ballsRemaining = MatchMakingData.mmd.noOfOvers * 6 - (currentInnings.ballno + currentInnings.oversPlayed * 6);
            // This compares references. The first innings shows a runs-and-overs summary;
            // otherwise a chase message is shown.
            if (OverManager.ovm.firstInnings == currentInnings)
            {
                PopStatus.popStatus.pop(string.Empty, string.Empty,
                    currentInnings.battingTeam.fullName.ToUpper() + " SCORED " + currentInnings.runsScored + " RUNS FROM " + currentInnings.oversPlayed + "." + currentInnings.ballno + " OVERS");
            }
            else
            {
                // The target is the other team's batting-innings total plus one. If the opponent
                // made 120 and this side has 100, runsNeeded is 120 - 100 + 1 = 21.
                int runsNeeded = currentInnings.bowlingTeam.battingInnings.runsScored - currentInnings.runsScored + 1;
                PopStatus.popStatus.pop(currentInnings.battingTeam.fullName + " needs " + runsNeeded + " runs ",
                    ballsRemaining + " balls remaining ",
                    currentInnings.battingTeam.fullName.ToUpper() + " NEEDS " + runsNeeded + " RUNS FROM " + ballsRemaining + " BALLS ");
            }

            // Clears the bat-contact flag from the last ball so the new delivery starts unhit.
            BatsmanColliderBody.bcb.isHit = false;
            Running.r.resetPositionsForNextBall();
            // Moves the ball to a fixed position before its rigidbody is stopped below.
            BallInformationHolder.ballInfo.myTransform.position = new Vector3(-30, -20f, -20f);
            FielderManager.fm.refreshPositions();
            if (isBattingAIOn)
            {
                BattingUIControls.instance.ReadyBatsmanAnimationPlay();
            }
            ballInformationHolder.GetComponent<Rigidbody>().isKinematic = false;
            ballInformationHolder.GetComponent<Rigidbody>().useGravity = false;

            ballInformationHolder.GetComponent<Rigidbody>().velocity = Vector3.zero;
            ballInformationHolder.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            ballInformationHolder.GetComponent<Rigidbody>().rotation = Quaternion.identity;

            // At most one of these runs, because isBowlingUIOn is always the opposite of
            // isBattingUIOn.
            if (isBattingUIOn)
            { BattingUIControls.instance.ShowControls(); }
            if (isBowlingUIOn)
            { BowlingUIControls.instance.ShowControls(); }
        }
        else if (currentstate == STATES.BATSMAN_REACTION_COMPLETE)
        {
            if (isBattingUIOn)
            { BattingUIControls.instance.HideControls(); }
            if (isBowlingUIOn)
            { BowlingUIControls.instance.HideControls(); }
        }
        else if (currentstate == STATES.UMPIRE_DECISIONS)
        {
            // Clears the umpire's flags on entry, before UmpireUpdate starts running each frame in
            // this state.
            Umpire.ump.resetUmpireBools();
        }
        _currentState = currentstate;
    }

    /// <summary>
    /// The two AI flags and isBattingUIOn are set together in menusLoadedUpdate and
    /// loadSecondInnings, so exactly one side is AI-driven at a time.
    /// </summary>
    public bool isBattingAIOn;
    public bool isBowlingAIOn;
    public bool isBattingUIOn;

    /// <summary>
    /// There is no stored field: the bowling UI is on exactly when the batting UI is off, so the
    /// two can never both be shown.
    /// </summary>
    public bool isBowlingUIOn
    {
        get
        {
            return !isBattingUIOn;
        }
    }

    /// <summary>
    /// Activated only in batting-only mode, before the target sheet is shown.
    /// </summary>
    public GameObject targetSheetGo;

    /// <summary>
    /// Needs a scene object tagged "ball" that carries a BallInformationHolder. If
    /// FindGameObjectWithTag returns null, the GetComponent call throws.
    /// </summary>
    void Awake()
    {
        gsm = this;
        ballInformationHolder = GameObject.FindGameObjectWithTag("ball").GetComponent<BallInformationHolder>();
    }

    // Use this for initialization
    void Start()
    {
        // Stops the menu background track and starts the gameplay track as a single instance.
        MusicPlayer.mp.StopMusic(MusicPlayer.mp.MenuBg);
        MusicPlayer.mp.PlayOnlyOneInstance(MusicPlayer.mp.GamePlayBg);
        NeocortexData.Neocortex.onPlayingG(NeocortexData.Neocortex.AdPlacement.HORIZONTAL);
    }

    /// <summary>
    /// Waits for the player to dismiss the sheet shown on entry. In batting-only mode, closing the
    /// target sheet leads to the second batting sheet. Otherwise, closing the team sheet goes
    /// straight to the first walk-in.
    /// </summary>
    void firstBattingSheetUpdate()
    {
        if (MatchMakingData.mmd.mode.isBattingOnly)
        {
            if (!TargetSheet.ts.isVisible)
            {
                changeState_FirstBattingSheet_SecondBattingSheet();
            }
        }
        else
        {
            if (!IngameTeamSheet.its.isSheetVisible)
            {
                changeState_SecondBattingSheet_FirstWalkin();
            }
        }
    }

    /// <summary>
    /// Moves on to the walk-in once the team sheet opened by
    /// changeState_FirstBattingSheet_SecondBattingSheet has been closed.
    /// </summary>
    void secondBattingSheetUpdate()
    {
        if (!IngameTeamSheet.its.isSheetVisible)
        {
            changeState_SecondBattingSheet_FirstWalkin();
        }
    }

    /// <summary>
    /// The ball chosen for the current delivery. It is handed to BallDeliverer and passed to the
    /// batting UI each frame in CONTROLS_READY.
    /// </summary>
    private BallChar generatedBall;

    // Update is called once per frame
    void Update()
    {

        // WICKET_KEEPER_TRIGGER and MATCH_OVER, and any state without a case, do nothing per
        // frame. They are left only when another script calls a changeState_ method.
        switch (_currentState)
        {
            case STATES.MENUS_LOADED:
                menusLoadedUpdate();
                break;
            case STATES.FIRST_BATTING_SHEET:
                firstBattingSheetUpdate();
                break;
            case STATES.SECOND_BATTING_SHEET:
                secondBattingSheetUpdate();
                break;
            case STATES.FIRST_WALKIN:
                firstWalkinUpdate();
                break;
            case STATES.TUTORIAL_SCREEN:
                TextureTutorial.tt.checkForTapUpdate();
                break;
            case STATES.CONTROLS_READY:
                controlsUpdate();
                break;
            case STATES.BOWLER_RUNNING:
                bowlerRunningUpdate();
                break;
            case STATES.BOWLER_BALLED:
                bowlerBowledUpdate();
                break;
            case STATES.BATSMAN_TRIGGER:
                BattingTriggerUpdate();   //this will change state
                // _currentState is read after BattingTriggerUpdate, so if that call changed the
                // state, the keeper is updated with the new one.
                WicketKeeperTrigger.wk.updateKeeper(_currentState);
                break;
            case STATES.BATSMAN_REACTION_COMPLETE:
                BatsmanReactionCompleteUpdate();
                WicketKeeperTrigger.wk.updateKeeper(_currentState);
                break;
            case STATES.WICKET_KEEPER_TRIGGER:
                break;
            // In the travelling, caught, throw and travelling-back states, the runners keep
            // updating against the current ball's data. Only the travelling state also moves
            // fielders and checks the boundary.
            case STATES.BALL_HITTED_TRAVELLING:
                BallHittedTravelingUpdate();
                Running.r.UpdateRunning(ballInformationHolder.ballchar);
                break;
            case STATES.BALL_CAUGHT:
                Running.r.UpdateRunning(ballInformationHolder.ballchar);
                break;
            case STATES.BALL_THROW_ANIMATION:
                Running.r.UpdateRunning(ballInformationHolder.ballchar);
                break;
            case STATES.BALL_TRAVELLING_BACK:
                Running.r.UpdateRunning(ballInformationHolder.ballchar);
                break;
            case STATES.UMPIRE_DECISIONS:
                Umpire.ump.UmpireUpdate(ballInformationHolder);
                break;
            case STATES.MATCH_OVER:
                break;
        }

    }

    /// <summary>
    /// Runs for a single frame, because it ends by leaving MENUS_LOADED. It sets up the overs and
    /// the sides, loads the saved special-shot counts into preferences and the score panel, logs
    /// the match setup, and shows the first sheet.
    /// </summary>
    private void menusLoadedUpdate()
    {
        OverManager.ovm.Init();
        // If the user bats first, batting AI is off, bowling AI is on and the batting UI is on,
        // which makes isBowlingUIOn false. If the user bowls first, each of these is reversed.
        isBattingAIOn = !MatchMakingData.mmd.userBatsFirst;
        isBowlingAIOn = !isBattingAIOn;
        isBattingUIOn = !isBattingAIOn;
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a new player starts with
        // zero of each special shot.
        Prefences.p.setPowerHit(PlayerPrefs.GetInt("PowerShot"));
        ScorePanel.sp.powerHits.text = string.Empty + PlayerPrefs.GetInt("PowerShot");
        ScorePanel.sp.powerHits.UpdateNGUIText();
        Prefences.p.setUpperCut(PlayerPrefs.GetInt("UppercutShot"));
        ScorePanel.sp.upperCuts.text = string.Empty + PlayerPrefs.GetInt("UppercutShot");
        ScorePanel.sp.upperCuts.UpdateNGUIText();
        Prefences.p.setHelicopterShot(PlayerPrefs.GetInt("HelicopterShot"));
        ScorePanel.sp.helicopterShots.text = string.Empty + PlayerPrefs.GetInt("HelicopterShot");
        ScorePanel.sp.helicopterShots.UpdateNGUIText();
        Prefences.p.setScoopShot(PlayerPrefs.GetInt("ScoopShot"));
        
        ScorePanel.sp.scoopShots.text = string.Empty + PlayerPrefs.GetInt("ScoopShot");
        ScorePanel.sp.scoopShots.UpdateNGUIText();
        if (MatchMakingData.mmd.mode.isBattingOnly)
        {
            // Runs the automatic first innings before changeState_MenusLoaded_FirstBattingSheet
            // reads firstInnings for the target sheet.
            OverManager.ovm.autoPlayInningsAndUpdateIt();
        }
        // flurry event for cricket matches
        Analytics.FlurryAndroid.LogEvent(MatchMakingData.mmd.mode.name);
        Analytics.FlurryAndroid.LogEvent(MatchMakingData.mmd.mode.isBattingOnly ? "BattingOnlyMode" : "CompleteMatchMode");
        Analytics.FlurryAndroid.LogEvent("Number of Overs: " + MatchMakingData.mmd.noOfOvers);
        Analytics.FlurryAndroid.LogEvent("Difficulty :" + MatchMakingData.mmd.difficultyMode.modeName);
        Analytics.FlurryAndroid.LogEvent("OnToss" + (MatchMakingData.mmd.tossWon ? "Won selected " : "Lost received ") + (MatchMakingData.mmd.userBatsFirst ? "Batting" : "Bowling"));
        // Called last, so the analytics and flags above are set before the state changes.
        changeState_MenusLoaded_FirstBattingSheet();
    }

    /// <summary>
    /// Swaps the sides for the second innings using the opposite of the assignment in
    /// menusLoadedUpdate. If the user batted first, batting AI is now on and the bowling UI is
    /// active. BowlingUIControls.Start is then called directly to set up the bowling controls
    /// again.
    /// </summary>
    public void loadSecondInnings()
    {
        isBattingAIOn = MatchMakingData.mmd.userBatsFirst;
        isBowlingAIOn = !isBattingAIOn;
        isBattingUIOn = !isBattingAIOn;

        BowlingUIControls.instance.Start();
    }

    private void firstWalkinUpdate()
    {
        ExtraAnimation.ea.updateFirstWalkin();
    }

    private void controlsUpdate()
    {

        // An AI batsman is always treated as ready; a human batsman must set isBatsmanReady first.
        bool isAnyBatingInput = (isBattingAIOn) ? (true) : (BattingUIControls.instance.isBatsmanReady);

        if (isAnyBatingInput)
        {
            // AI bowling picks a ball at once. A human bowler is waited for until isBallAvailable
            // is true. Either way, the ball goes to BallDeliverer before the run-up starts.
            if (isBowlingAIOn)
            {
                generatedBall = BowlingAI.generateBall();
                BallDeliverer.bd.setBallToDeliver(generatedBall);
                changeState_controlsReady_bowlerRunning();
            }
            else if (isBowlingUIOn)
            {
                if (BowlingUIControls.instance.isBallAvailable)
                {
                    generatedBall = BowlingUIControls.instance.getBall();
                    BallDeliverer.bd.setBallToDeliver(generatedBall);
                    changeState_controlsReady_bowlerRunning();
                }
            }
        }

        // Runs even in a frame where the code above has already moved to BOWLER_RUNNING, so the
        // active UI gets one more update in this state.
        if (isBattingUIOn)
        { BattingUIControls.instance.MyUpdate(generatedBall); }
        else if (isBowlingUIOn)
        { BowlingUIControls.instance.MyUpdate(); }
    }

    /// <summary>
    /// From the run-up onward, the batting UI reads the ball from ballInformationHolder.ballchar
    /// rather than generatedBall.
    /// </summary>
    private void bowlerRunningUpdate()
    {
        BowlerRunning.br.UpdateBowlerRunning();
        if (isBattingUIOn)
        {
            BattingUIControls.instance.MyUpdate(ballInformationHolder.ballchar);
        }
    }

    private void bowlerBowledUpdate()
    {
        if (isBattingUIOn)
        {
            BattingUIControls.instance.MyUpdate(ballInformationHolder.ballchar);
        }
    }

    private void BattingTriggerUpdate()
    {
        BattingTrigger.bt.battingTriggerUpdate(isBattingAIOn, isBattingUIOn);
    }

    /// <summary>
    /// Only a ball struck by the bat moves on from here. Other outcomes stay in this state until a
    /// script calls changeState_BatsmanReactionComplete_Umpire.
    /// </summary>
    private void BatsmanReactionCompleteUpdate()
    {
        if (ballInformationHolder.ballchar.isStruckByBat)
        {
            changeState_BatsmanReactionComplete_BallTravelling();
            Running.r.ShowUI();
        }

    }

    private void BallHittedTravelingUpdate()
    {
        FielderManager.fm.FielderUpdate();

        Vector3 pos = ballInformationHolder.transform.position;
        // Distance in the horizontal plane from the world origin. For a ball at x=60, z=61, the
        // distance is sqrt(3600+3721), about 85.6, which is past 85 and counts as a boundary.
        float distFromCenter = Mathf.Sqrt(pos.x * pos.x + pos.z * pos.z);
        if (distFromCenter > 85)
        {
            Debug.Log("reachedBoundary");
            ballInformationHolder.ballchar.reachedBoundary = true;
            // A ball that bounced before crossing plays the four sound; one that never bounced
            // plays the six sound.
            if (ballInformationHolder.ballchar.hasBounced)
            {
                SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.Four);
            }
            else
            {
                SfxPlayer.sfxPlayer.playSound(SfxPlayer.sfxPlayer.Six);
            }
            Running.r.HideUI();
            Running.r.resetPositionsForNextBall();
            // Needs Fielderfollowball.ffd.closest to be set and to carry a FielderAI component.
            Fielderfollowball.ffd.closest.GetComponent<FielderAI>().playIdleAnimation();
            changeState_BallHittedTraveling_Umpire();
        }
    }

    /// <summary>
    /// The state is set before the sheet opens. firstBattingSheetUpdate then polls the sheet's
    /// visibility from the next frame.
    /// </summary>
    void changeState_MenusLoaded_FirstBattingSheet()
    {
        setCurrentState(STATES.FIRST_BATTING_SHEET);
        if (MatchMakingData.mmd.mode.isBattingOnly)
        {
            targetSheetGo.SetActive(true);
            TargetSheet.ts.show(OverManager.ovm.firstInnings.battingTeam.fullName,
                                OverManager.ovm.firstInnings.runsScored,
                                OverManager.ovm.firstInnings.oversPlayed + "",
                                OverManager.ovm.firstInnings.wicketsFallen,
                                MatchMakingData.mmd.yourTeam.fullName,
                                MatchMakingData.mmd.noOfOvers);
        }
        else
        {
            IngameTeamSheet.its.showBattingTeamSheet(OverManager.ovm.currentInnings.battingTeam, true);
        }

    }

    /// <summary>
    /// In a full match, the sheet shows whichever team bats first. In batting-only mode, it always
    /// shows the user's team.
    /// </summary>
    void changeState_FirstBattingSheet_SecondBattingSheet()
    {
        if (!MatchMakingData.mmd.mode.isBattingOnly)
        {
            if (MatchMakingData.mmd.userBatsFirst)
            {
                IngameTeamSheet.its.showBattingTeamSheet(MatchMakingData.mmd.yourTeam, true);
            }
            else
            {
                IngameTeamSheet.its.showBattingTeamSheet(MatchMakingData.mmd.opponentTeam, true);
            }

        }
        else
        {
            IngameTeamSheet.its.showBattingTeamSheet(MatchMakingData.mmd.yourTeam, true);
        }
        setCurrentState(STATES.SECOND_BATTING_SHEET);
    }

    void changeState_SecondBattingSheet_FirstWalkin()
    {
        setCurrentState(STATES.FIRST_WALKIN);
        ExtraAnimation.ea.startFirstWalkinAnim();
    }

    public void changeState_FirstWalkin_ControlUpdate()
    {
        setCurrentState(STATES.CONTROLS_READY);
    }

    /// <summary>
    /// Shows the tutorial before entering TUTORIAL_SCREEN, where Update polls it each frame for a
    /// tap.
    /// </summary>
    public void changeState_FirstWalkin_TutorialScreen()
    {
        TextureTutorial.tt.Show();
        setCurrentState(STATES.TUTORIAL_SCREEN);
    }

    public void changeState_Tutorial_ControlsReady()
    {
        setCurrentState(STATES.CONTROLS_READY);
    }

    void changeState_controlsReady_bowlerRunning()
    {
        setCurrentState(STATES.BOWLER_RUNNING);
        BowlerRunning.br.StartBowlerRunning();
    }

    /// <summary>
    /// The ball is delivered before the state changes to BOWLER_BALLED, and the batting AI's shot
    /// options are reset for the new ball.
    /// </summary>
    public void changeState_bowlerRunning_bowlerBalled()
    {
        BallDeliverer.bd.deliverBall();
        setCurrentState(STATES.BOWLER_BALLED);
        BattingAI.btAI.resetShotAvailability();
    }

    public void changeState_bowlerBalled_battingTrigger()
    {
        gsm.setCurrentState(STATES.BATSMAN_TRIGGER);
    }

    public void changeState_battingTrigger_BatsmanReactionComplete()
    {
        gsm.setCurrentState(STATES.BATSMAN_REACTION_COMPLETE);
    }

    /// <summary>
    /// Fielders are started before the state switch, so FielderUpdate first runs in the next frame.
    /// </summary>
    void changeState_BatsmanReactionComplete_BallTravelling()
    {
        FielderManager.fm.startUpdate();
        gsm.setCurrentState(STATES.BALL_HITTED_TRAVELLING);
    }

    public void changeState_BatsmanReactionComplete_Umpire()
    {
        Umpire.ump.TakeDecisionAndAnimate();
        setCurrentState(STATES.UMPIRE_DECISIONS);
    }

    public void changeState_Umpire_ControlsReady()
    {
        setCurrentState(STATES.CONTROLS_READY);
    }

    /// <summary>
    /// Here the state is stored before the umpire's decision starts;
    /// changeState_BatsmanReactionComplete_Umpire does these two steps the other way round.
    /// </summary>
    public void changeState_BallHittedTraveling_Umpire()
    {
        setCurrentState(STATES.UMPIRE_DECISIONS);
        Umpire.ump.TakeDecisionAndAnimate();
    }
    public void changeState_BallHittedTravelling_BallTravellingBack()
    {
        setCurrentState(STATES.BALL_TRAVELLING_BACK);
    }
    /// <summary>
    /// Fielders go back to their set positions before the umpire state begins.
    /// </summary>
    public void changeState_BallTravellingBack_Umpire()
    {
        FielderManager.fm.refreshPositions();
        setCurrentState(STATES.UMPIRE_DECISIONS);
    }

    public void changeState_MatchOver()
    {
        setCurrentState(STATES.MATCH_OVER);
    }
}
