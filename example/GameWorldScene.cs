/*
 * Builds the match scene object by object: each gets its components, and the references the match
 * scripts read are written into their public fields. Stumps, keeper, trigger zone, bowler run-up
 * and fielders are placed in world positions around the two creases at z 10 and z -10. Panels that
 * open later are created inactive. Buttons are wired through B.Button, so each press calls a
 * method of the script that owns the panel. One team-sheet row is built and turned into a prefab,
 * and a set of cameras under GameplayCamera all face the batting crease.
 */
using UnityEngine;

// "GameWorld": the ground, players, ball and match UI, placed per the pitch geometry (z along the pitch,
// striker at z 10 facing -z, bowler from -z).
static class GameWorldScene
{
	/// <summary>
	/// Both batsmen get these names as blank 0.5-second clips, so a shot played under any of these
	/// names finds its clip.
	/// </summary>
	static readonly string[] BatClips = { "bat_squaredrive", "bat_coverdrive", "bat_offdrive", "bat_hook", "bat_pull", "bat_ondrive",
		"bat_straight", "bat_reverse", "helicopterAnim", "upperCutAnim", "scoopAnim", "bat_ideal", "bat_tip" };

	static T Col<T>(GameObject go, bool trigger) where T : Collider
	{
		// Trigger colliders report overlaps without blocking movement; the stumps, the keeper zone
		// and the batsman's body use them.
		T c = go.AddComponent<T>();
		c.isTrigger = trigger;
		return c;
	}

	public static void Build()
	{
		// the ball, parked off the field between deliveries
		GameObject ball = B.Go("Ball", null, new Vector3(-30, -20, -20));
		// The ball has gravity turned off, so it moves only as scripts drive it. Its radius of
		// 0.036 is about a real cricket ball's.
		ball.tag = "ball";
		ball.AddComponent<Rigidbody>().useGravity = false;
		Col<SphereCollider>(ball, false).radius = 0.036f;
		ball.AddComponent<BallInformationHolder>();

		GameStateManager gsm = B.Add<GameStateManager>("GameStateManager");
		// B.Filled first gives every still-null public field of SfxPlayer a child object or a
		// blank asset; after that the cache size is set to 4.
		B.Filled(B.Add<SfxPlayer>("SfxPlayer")).AudioSourceCacheSize = 4;

		// pitch marks, stumps and keeper
		Transform battingCrease = B.Go("BattingCrease", null, new Vector3(0, 0, 10)).transform;
		Transform bowlingCrease = B.Go("BowlingCrease", null, new Vector3(0, 0, -10)).transform;
		// A 0.75-high box centred at y 0.375 spans from the ground to 0.75, 0.8 behind the batting
		// crease.
		GameObject stumps = B.Go("Wicket", null, new Vector3(0, 0.375f, 10.8f));
		Col<BoxCollider>(stumps, true).size = new Vector3(0.25f, 0.75f, 0.1f);
		stumps.AddComponent<Wicket>();
		GameObject keeper = B.Go("WicketKeeper", null, new Vector3(0, 0, 14));
		B.Anim(keeper, 0.8f, "keeperIdle", "keeperCatch", "keeperDiveCatch", "keeperStumping");
		GameObject wkt = B.Go("WicketKeeperTrigger", null, new Vector3(0, 1, 13));
		// The keeper's zone is 8 wide, 3 high and 1 deep, centred at z 13, one unit in front of
		// the keeper.
		Col<BoxCollider>(wkt, true).size = new Vector3(8, 3, 1);
		WicketKeeperTrigger wk = wkt.AddComponent<WicketKeeperTrigger>();
		wk.keeperAnimation = keeper.GetComponent<Animation>();
		wk.wicketKeeper = keeper.transform;
		// B.Go sets the world position after parenting, so these marks sit level with the stumps
		// whatever the trigger's position: wides at x ±1.0 and the right stump at x 0.6.
		wk.WideLeft = B.Go("WideLeft", wkt, new Vector3(-1.0f, 0, 10.8f)).transform;
		wk.WideRight = B.Go("WideRight", wkt, new Vector3(1.0f, 0, 10.8f)).transform;
		wk.rightStumpPosition = B.Go("RightStump", wkt, new Vector3(0.6f, 0, 10.8f)).transform;

		// batsmen and the batting controls
		GameObject p1 = B.Go("Player1", null, new Vector3(0, 0, 10));
		GameObject p2 = B.Go("Player2", null, new Vector3(1, 0, -10));
		B.Anim(p1, 0.5f, BatClips);
		B.Anim(p2, 0.5f, BatClips);
		GameObject bat = B.Go("BattingControls");
		BattingUIControls bui = bat.AddComponent<BattingUIControls>();
		bui.Player1 = p1.transform;
		bui.Player2 = p2.transform;
		bui.batmansTrans = p1.transform;
		bui.Runner = p2.transform;
		bui.battingCrease = battingCrease;
		bui.bowlingCrease = bowlingCrease;
		bui.maxSpeed = 40;
		bui.arrow = B.Go("Arrow", bat).transform;
		bui.ArrowPointer = B.Go("ArrowPointer", bat);
		bui.ballIndicater = B.Go("BallIndicator", bat);
		bui.ballIndicater.AddComponent<MeshRenderer>();
		// GuiTexture buttons are 60 by 60 pixel insets by default, and Click presses their centre.
		// The shot buttons form columns at x 560 and 700, with the straight drive at 630.
		bui.readyBttn = B.GuiTexture("Ready", bat, 370, 20);
		bui.onoffBttncontrol = B.Go("ShotButtons", bat);
		bui.shot_Squarecut = B.GuiTexture("SquareCut", bui.onoffBttncontrol, 560, 320);
		bui.shot_Coverdrive = B.GuiTexture("CoverDrive", bui.onoffBttncontrol, 560, 240);
		bui.shot_Offdrive = B.GuiTexture("OffDrive", bui.onoffBttncontrol, 560, 160);
		bui.shot_Hook = B.GuiTexture("Hook", bui.onoffBttncontrol, 700, 320);
		bui.shot_Pull = B.GuiTexture("Pull", bui.onoffBttncontrol, 700, 240);
		bui.shot_Ondrive = B.GuiTexture("OnDrive", bui.onoffBttncontrol, 700, 160);
		bui.shot_Staright = B.GuiTexture("Straight", bui.onoffBttncontrol, 630, 80);
		bui.buttonControl = B.Go("MoveButtons", bat);
		bui.leftPosition = B.GuiTexture("Left", bui.buttonControl, 20, 80);
		bui.rightPosition = B.GuiTexture("Right", bui.buttonControl, 100, 80);
		bui.swipeIndicator = B.Go("SwipeIndicator", bat);
		B.Sprite(bui.swipeIndicator, "swipe_here");
		bui.newControls = B.Go("PowerUps", bat);
		B.Button("Helicopter", bui.newControls, bui.OnHelicopterClick);
		B.Button("Scoop", bui.newControls, bui.OnScoopClick);
		B.Button("UpperCut", bui.newControls, bui.OnUpperCut);
		// The power button's sprite starts as "power_off", and its SpriteTextureSwitcher is given
		// both names to switch between.
		GameObject power = B.Button("PowerHit", bat, bui.powerBtnPressed);
		B.Sprite(power, "power_off");
		bui.powerBtnTextureSwitcher = power.AddComponent<SpriteTextureSwitcher>();
		bui.powerBtnTextureSwitcher.OnTexture = "power_on";
		bui.powerBtnTextureSwitcher.OffTexture = "power_off";
		GameObject body = B.Go("BatsmanColliderBody");
		Col<BoxCollider>(body, true).size = new Vector3(0.5f, 1.8f, 0.4f);
		BatsmanColliderBody bcb = body.AddComponent<BatsmanColliderBody>();
		// The body box is 1.8 high, and the 0.9 offset equals half of that height.
		bcb.batsmanTransformTarget = p1.transform;
		bcb.deltaPositionTarget = new Vector3(0, 0.9f, 0);

		// bowler and the delivery
		GameObject bowler = B.Go("Bowler", null, new Vector3(1, 0, -28));
		// The two run-ups mirror each other: from x ±1 at z -28 to x ±0.6 at z -11.
		B.Anim(bowler, 1f, "BowlerRun", "BowlerAction");
		BowlerRunning br = bowler.AddComponent<BowlerRunning>();
		br.speed = 0.5f;
		br.BowlerStartPointRight = B.Go("BowlerStartPointRight", null, new Vector3(1, 0, -28)).transform;
		br.BowlerEndPointRight = B.Go("BowlerEndPointRight", null, new Vector3(0.6f, 0, -11)).transform;
		br.BowlerStartPointLeft = B.Go("BowlerStartPointLeft", null, new Vector3(-1, 0, -28)).transform;
		br.BowlerEndPointLeft = B.Go("BowlerEndPointLeft", null, new Vector3(-0.6f, 0, -11)).transform;
		BallDeliverer bd = B.Add<BallDeliverer>("BallDeliverer");
		// The release point is 2.1 up at the bowling crease, at the same x of 0.6 as the
		// right-hand run-up's end.
		bd.releasePoint = B.Go("ReleasePoint", bd.gameObject, new Vector3(0.6f, 2.1f, -10)).transform;
		bd.stumps = stumps.transform;
		bd.keeper = keeper.transform;
		// These components are added bare, with every field left at its default.
		B.Add<BowlingAI>("BowlingAI");
		B.Add<BattingAI>("BattingAI");
		B.Add<BattingTrigger>("BattingTrigger");
		BowlingUIControls bowl = B.Add<BowlingUIControls>("BowlingUI");
		bowl.controlsPanel = B.Go("BowlingControls", bowl.gameObject);
		// Each bowling button calls one BowlingUIControls method, which sets the line, delivery
		// type or length.
		B.Button("LineLeft", bowl.controlsPanel, bowl.LineLeft);
		B.Button("LineRight", bowl.controlsPanel, bowl.LineRight);
		B.Button("BowlSwing", bowl.controlsPanel, bowl.BowlSwing);
		B.Button("BowlSpin", bowl.controlsPanel, bowl.BowlSpin);
		B.Button("BowlFull", bowl.controlsPanel, bowl.BowlFull);
		B.Button("BowlGood", bowl.controlsPanel, bowl.BowlGood);
		B.Button("BowlShort", bowl.controlsPanel, bowl.BowlShort);

		// fielders
		GameObject field = B.Go("Fielders");
		FielderManager fm = field.AddComponent<FielderManager>();
		field.AddComponent<Fielderfollowball>();
		// Nine spots in mirrored pairs plus one straight behind the bowler at z -60. Fielder1 to
		// Fielder9 follow this order, and so does fm.fielders.
		Vector3[] places = { new Vector3(-25, 0, 15), new Vector3(-30, 0, -10), new Vector3(-15, 0, -40), new Vector3(15, 0, -40), new Vector3(30, 0, -10),
			new Vector3(25, 0, 20), new Vector3(-45, 0, -40), new Vector3(45, 0, -40), new Vector3(0, 0, -60) };
		fm.fielders = new Transform[places.Length];
		for (int i = 0; i < places.Length; i++)
		{
			GameObject f = B.Go("Fielder" + (i + 1), field, places[i]);
			B.Anim(f, 1f, "idle", "run");
			f.AddComponent<FielderAI>();
			fm.fielders[i] = f.transform;
		}

		// match flow
		B.Add<OverManager>("OverManager");
		GameObject umpire = B.Go("Umpire", null, new Vector3(0, 0, -12));
		// B.Anim returns the Animation holding the seven signal clips, which is assigned to the
		// Umpire in the same statement.
		umpire.AddComponent<Umpire>().umpireAnimation = B.Anim(umpire, 1f, "out", "wide", "noBall", "four", "six", "runs", "dot");
		Running run = B.Add<Running>("Running");
		// The run button is created active, wired to onRunClicked, and only then hidden.
		run.runButton = B.Button("RunButton", run.gameObject, run.onRunClicked);
		run.runButton.SetActive(false);
		B.Add<ExtraAnimation>("ExtraAnimation");
		TextureTutorial tt = B.Add<TextureTutorial>("TextureTutorial");
		// The tutorial panel starts hidden, with its instruction label inside it.
		tt.panel = B.Go("Tutorial", tt.gameObject, false);
		B.Label("TutorialText", tt.panel, "Tap Ready, then play a shot as the ball arrives. Tap to start.");

		// match UI
		GameObject ui = B.Go("MatchUI");
		// The target sheet starts inactive, and GameStateManager gets a reference to its object.
		TargetSheet ts = B.Add<TargetSheet>("TargetSheet", ui, false);
		gsm.targetSheetGo = ts.gameObject;
		ts.scoredLabel = B.Label("Scored", ts.gameObject);
		ts.targetLabel = B.Label("Target", ts.gameObject);
		B.Button("CloseTarget", ts.gameObject, ts.closeButton);
		PopStatus pop = B.Add<PopStatus>("PopStatus", ui);
		// The status banner starts hidden; its three labels are children of the banner.
		pop.panel = B.Go("StatusBanner", pop.gameObject, false);
		pop.line1Label = B.Label("Line1", pop.panel);
		pop.line2Label = B.Label("Line2", pop.panel);
		pop.bannerLabel = B.Label("Banner", pop.panel);
		ScorePanel sp = B.Add<ScorePanel>("ScorePanel", ui);
		sp.score = B.Label("Score", sp.gameObject);
		sp.status = B.Label("Status", sp.gameObject);
		sp.powerHits = B.Label("PowerHits", sp.gameObject);
		sp.upperCuts = B.Label("UpperCuts", sp.gameObject);
		sp.helicopterShots = B.Label("HelicopterShots", sp.gameObject);
		sp.scoopShots = B.Label("ScoopShots", sp.gameObject);
		B.Button("Pause", sp.gameObject, sp.pauseButtonPressed);
		// The pause panel starts hidden. Pause and Resume call the same pauseButtonPressed.
		sp.pausePanel = B.Go("PausePanel", sp.gameObject, false);
		B.Button("Resume", sp.pausePanel, sp.pauseButtonPressed);

		// the in-match team sheet
		IngameTeamSheet its = B.Add<IngameTeamSheet>("TeamSheet", ui);
		// The Teams button lives inside the pause panel, so it can only be reached while paused.
		B.Button("Teams", sp.pausePanel, its.showVsTeamSheet);
		GameObject sheet = its.parentUIPanel = B.Go("SheetPanel", its.gameObject);
		sheet.AddComponent<UIPanel>();
		its.BattingPanel = B.Go("BattingHeader", sheet);
		B.Label("Columns", its.BattingPanel, "Batsman | Status | R | B");
		its.BowlingPanel = B.Go("BowlingHeader", sheet);
		B.Label("Columns", its.BowlingPanel, "Bowler | | O | R");
		its.parentOfBattingSheetItems = B.Go("Rows", sheet);
		its.HolderOversExtrasTotal = B.Go("Totals", sheet);
		its.totalOversPlayed = B.Label("Overs", its.HolderOversExtrasTotal);
		its.totalRunsScored = B.Label("Runs", its.HolderOversExtrasTotal);
		its.totalExtras = B.Label("Extras", its.HolderOversExtrasTotal);
		its.Wickets = B.Label("Wickets", its.HolderOversExtrasTotal);
		B.Button("Next", sheet, its.NextBtn);
		its.VsPanel = B.Go("VsPanel", its.gameObject);
		its.parentOfVsSheetItems = B.Go("VsRows", its.VsPanel);
		its.yourTeamName = B.Label("YourTeam", its.VsPanel);
		its.opponentTeamName = B.Label("OpponentTeam", its.VsPanel);
		B.Button("Next", its.VsPanel, its.NextBtn);
		its.buttonSpacing = -30;
		its.buttonPositionDelta = new Vector2(0, 150);
		// The row is built at the root with a bare UIButton, so it has no onClick entries. After
		// MakePrefab, the batting and vs sheets share it as their item prefab.
		GameObject row = B.Go("Row");
		TeamSheetItem item = row.AddComponent<TeamSheetItem>();
		item.thisButton = row.AddComponent<UIButton>();
		item.firstColumn = B.Label("Name", row);
		item.SecondColumn = B.Label("Status", row);
		item.ThirdColumn = B.Label("Runs", row);
		item.FourthColumn = B.Label("Balls", row);
		EngineHost.MakePrefab(row);
		its.battingSheetItemPrefab = row;
		its.vsSheetItemPrefab = row;

		// the result screen
		MatchResultScreen mrs = B.Add<MatchResultScreen>("MatchResult", ui);
		mrs.bg = B.Go("ResultBackground", mrs.gameObject);
		GameObject res = mrs.uiRoot = B.Go("ResultWindow", mrs.gameObject);
		mrs.wonWindow = B.Go("Won", res);
		B.Label("WonText", mrs.wonWindow, "YOU WON");
		mrs.lossWindow = B.Go("Lost", res);
		B.Label("LostText", mrs.lossWindow, "YOU LOST");
		// Of the three result windows, only Tied starts inactive; Won and Lost start active.
		mrs.tiedWindow = B.Go("Tied", res, false);
		B.Label("TiedText", mrs.tiedWindow, "MATCH TIED");
		mrs.teamName = B.Label("TeamName", res);
		mrs.status = B.Label("ResultStatus", res);
		B.Button("MainMenu", res, mrs.mainButton);
		FinalTeamSheet fts = B.Add<FinalTeamSheet>("FinalTeamSheet", res);
		fts.playerNames = B.Label("PlayerNames", fts.gameObject);
		fts.status = B.Label("Status", fts.gameObject);
		fts.runs = B.Label("Runs", fts.gameObject);
		fts.FinalScore = B.Label("FinalScore", fts.gameObject);
		B.Button("FinalSheet", res, fts.showTeamSheet);

		// cameras
		GameplayCamera gc = B.Add<GameplayCamera>("GameplayCamera");
		// Views from behind the bowler, the umpire, both square sides, far behind the bowler and
		// overhead.
		gc.bowlerCamera = Cam("BowlerCamera", gc, new Vector3(0, 3, -32));
		gc.umpireCamera = Cam("UmpireCamera", gc, new Vector3(0, 2, -14));
		gc.offsideCamera = Cam("OffsideCamera", gc, new Vector3(45, 8, 0));
		gc.legsideCamera = Cam("LegsideCamera", gc, new Vector3(-45, 8, 0));
		gc.frontCamera = Cam("FrontCamera", gc, new Vector3(0, 8, -90));
		gc.runningCamera = Cam("RunningCamera", gc, new Vector3(0, 12, 0));
		gc.NGUICamera = Cam("NGUICamera", gc, Vector3.zero).GetComponent<Camera>();
		// Only the bowler camera and the NGUI camera are left active.
		gc.umpireCamera.SetActive(false);
		gc.offsideCamera.SetActive(false);
		gc.legsideCamera.SetActive(false);
		gc.frontCamera.SetActive(false);
		gc.runningCamera.SetActive(false);
		gc.ball = ball.transform;
		// Field of view runs from 30 to 60, paired with distances of 60 and 10.
		gc.minFieldOfView = 30;
		gc.maxFieldOfView = 60;
		gc.minFieldOfViewAtDistance = 60;
		gc.maxFieldOfviewAtDistance = 10;
	}

	static GameObject Cam(string name, GameplayCamera gc, Vector3 at)
	{
		// The camera is placed at a world position under GameplayCamera and turned to face (0, 0,
		// 10), the batting crease.
		GameObject go = B.Go(name, gc.gameObject, at);
		go.AddComponent<Camera>();
		go.transform.LookAt(new Vector3(0, 0, 10));
		return go;
	}
}
