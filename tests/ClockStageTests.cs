/*
 * Runs the clock stage built by StageScene.BuildClock through its hint panel and its gadgets, one
 * scenario per test. Each test first calls Clock, which builds the scene, switches the localize
 * root to English and pre-opens the hint flags it lists in PlayerPrefs. It then wires fresh
 * GameObjects into the components' public fields, runs one Engine.Frame, and drives the scene with
 * taps, messages and Engine.Run time steps. The asserts read object activity, transform angles,
 * the hint label text, PlayerPrefs keys and the Engine log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ClockStageTests : SceneTest
{
	/// <summary>
	/// Set by Clock; Hint reads the label text each time it is used, so it always shows the current
	/// hint.
	/// </summary>
	GameHintManager hint;
	string Hint => hint.hintLabel.text;

	void Clock(params int[] open)
	{
		hint = StageScene.BuildClock();
		// English mode makes the hint asserts below comparable with English literals such as "Use
		// the gravity.".
		GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>().isEnglishMode = true;
		// Each number n writes key "hint0" + n = 1, so Clock(2) opens hint02 and the hint that
		// scenario later reaches shows its text instead of the locked label.
		foreach (int n in open) PlayerPrefs.SetInt("hint0" + n, 1);
	}

	/// <summary>
	/// Inactive objects, used where a component is expected to switch something on.
	/// </summary>
	static GameObject[] Offs(int n) => Enumerable.Range(0, n).Select(_ => Off()).ToArray();
	static GameObject Off()
	{
		var o = On();
		o.SetActive(false);
		return o;
	}
	static GameObject On() => new GameObject("o");
	/// <summary>
	/// Instantiated sound prefabs are named with the "(Clone)" suffix, so finding one tells that
	/// the effect was spawned.
	/// </summary>
	static bool Made(string se) => GameObject.Find(se + "(Clone)") != null;
	/// <summary>
	/// The tests read a nonzero x as the camera having been moved by the event.
	/// </summary>
	static Vector3 Cam => GameObject.Find("Main Camera").transform.localPosition;

	[Fact]
	public void HintUnlocksByOneVideoOrDebugKeyAndOnlyRises()
	{
		Clock();
		Engine.Frame();
		// With no hint opened, the label holds the locked text, taken from the label's own English
		// text.
		string locked = GameObject.Find("HintLabel").GetComponent<UILocalizeLabel>().enText;
		Assert.Equal(locked, Hint);
		var ui = GameObject.Find("UI_Game");
		ui.SendMessage("ShowVideo");
		// The second video on an open hint must not set it again: exactly one "SetHint" log line
		// is expected.
		ui.SendMessage("ShowVideo");
		Assert.True(Hint == "Use the gravity." && PlayerPrefs.GetInt("hint00") == 1 && !hint.hintVideoButton.activeSelf);
		Assert.Single(Engine.log, l => l.StartsWith("SetHint"));
		// Stage 3 has no hint03 flag, so the locked text and the video button come back.
		hint.SetStageNumber(3);
		Assert.True(Hint == locked && hint.hintVideoButton.activeSelf);
		ui.SendMessage("ShowVideo");
		Assert.StartsWith("Use the sword", Hint);
		hint.SetStageNumber(4);
		// In debug mode Space unlocks the current stage's hint without a video.
		hint.isDebugMode = true;
		Engine.Press(KeyCode.Space);
		Engine.Frame();
		Assert.StartsWith("Face", Hint);
		// Going back to a lower stage keeps the higher hint on show.
		hint.SetStageNumber(1);
		Assert.StartsWith("Face", Hint);
	}

	[Fact]
	public void BallIsPutBackAndReachesTheGoal()
	{
		Clock(2);
		var start = Make<GameBallSetFirst>("o");
		var ball = start.ballObj = new GameObject("ball") { tag = "Player" };
		ball.transform.localPosition = new Vector3(1, 2, 0);
		var goal = Make<GameBallGoal>("o");
		goal.closeObj = On();
		goal.openObj = Off();
		Engine.Frame();
		// The first SetBall runs while the ball is still at (1,2,0). After it is moved to the
		// origin and hidden, the second call must show it again at y 2.
		start.SetBall();
		ball.transform.localPosition = Vector3.zero;
		ball.SetActive(false);
		start.SetBall();
		Assert.True(ball.activeSelf && ball.transform.localPosition.y == 2);
		// A collider on an object that is not tagged Player leaves the goal closed.
		goal.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("o"));
		Assert.True(goal.closeObj.activeSelf);
		goal.gameObject.SendMessage("OnTriggerEnter", ball.AddComponent<BoxCollider>());
		Assert.True(Made("se_ItemUse") && goal.openObj.activeSelf && Cam.x != 0);
		Assert.StartsWith("Look", Hint);
		Assert.False(goal.closeObj.activeSelf || goal.gameObject.activeSelf);
	}

	[Fact]
	public void BottomSwitchAtFlag2StopsTheLights()
	{
		Clock(5);
		var roll = Make<GameBottomManager>("o");
		roll.destroyEffcet = Off();
		roll.hideObj = On();
		roll.showObj = Off();
		var top = Make<GameTopSwitch>("o");
		top.lightObj = Offs(12);
		top.timeOnce = 1;
		top.bottom = roll;
		var sw = Make<GameBottomSwitch>("o");
		sw.lightObj = Off();
		sw.topSwitch = top;
		sw.manager = roll;
		Engine.Frame();
		// Five rounds of two rolls, each round given 0.6 s, are expected to leave the roll flag at
		// 1 and the y angle at 90.
		for (int i = 0; i < 5; i++)
		{
			roll.RollObj();
			roll.RollObj();
			Engine.Run(0.6f);
		}
		Assert.Equal(1, roll.GetFlag());
		Assert.Equal(90, roll.transform.localEulerAngles.y, 2);
		// At flag 1, tapping the top switch then the bottom switch turns the bottom light off.
		Tap(top);
		Tap(sw);
		Assert.False(sw.lightObj.activeSelf);
		roll.RollObj();
		Engine.Run(2.5f);
		Assert.True(top.lightObj[1].activeSelf && !top.lightObj[2].activeSelf);
		// At flag 2 the bottom switch stops the lights. The count 2 is saved under
		// GameTopSwitch_lightNum, and the effect, the shown object and the "Behold" hint appear.
		Tap(sw);
		Assert.True(sw.lightObj.activeSelf && roll.destroyEffcet.activeSelf && roll.showObj.activeSelf);
		Assert.StartsWith("Behold", Hint);
		Assert.Equal(2, PlayerPrefs.GetInt("GameTopSwitch_lightNum"));
		Engine.Run(1);
		Assert.False(roll.gameObject.activeSelf || top.lightObj[2].activeSelf);
		// A fresh unlit array reloaded from the saved count must light index 1 and not index 2.
		top.lightObj = Offs(12);
		top.LoadData();
		Assert.True(top.lightObj[1].activeSelf && !top.lightObj[2].activeSelf);
	}

	[Fact]
	public void DriverAtTheLightCountOpensTheSecondMode()
	{
		Clock(6);
		var top = Make<GameTopSwitch>("o");
		top.lightObj = Offs(12);
		var dial = Make<Stage10Manager>("o");
		dial.displays = Offs(3);
		foreach (var d in dial.displays) d.AddComponent<Renderer>();
		dial.greenMat = new Material { name = "green" };
		dial.redMat = new Material { name = "red" };
		var w = Make<GameBottomWatch>("o");
		w.caseObj = Off();
		w.driverObj = Off();
		w.topSwitch = top;
		w.nextManager = dial;
		w.haguruma = Offs(3);
		w.rollSpeed = new float[3];
		Engine.Frame();
		// StartsWith checks only the leading part of the material name.
		string Mat() => dial.displays[0].renderer.material.name;
		// Saves a light count, reloads the top switch from it and refits the driver, so the dial
		// compares against that count.
		void Fit(int lights)
		{
			PlayerPrefs.SetInt("GameTopSwitch_lightNum", lights);
			top.LoadData();
			w.SetDriver();
		}
		w.SetCase();
		Engine.Run(1.5f);
		Assert.Equal(330, w.transform.localEulerAngles.y, 2);
		Fit(12);
		Assert.StartsWith("green", Mat());
		Fit(1);
		Assert.StartsWith("red", Mat());
		Assert.StartsWith("Summarize", Hint);
		w.SetCase();
		Assert.StartsWith("green", Mat());
		// After 11.5 s the case is expected to have timed out, so the full count now shows red; 2
		// s later the watch is back at 0 degrees.
		Engine.Run(11.5f);
		Fit(12);
		Assert.StartsWith("red", Mat());
		Engine.Run(2);
		Assert.Equal(0, w.transform.localEulerAngles.y % 360, 2);
	}

	[Fact]
	public void LastDoorOpensAt2s()
	{
		Clock();
		var door = Make<GameLastDoor>("o");
		door.lastSphere = Off();
		door.lastLine = Off();
		door.dooreClose = On();
		door.dooreOpen = Off();
		Engine.Frame();
		// The switch sound, sphere, line and camera move happen at once. The door is still closed
		// at 1.9 s and opens at 2.0 s with se_ItemUse.
		door.DoorUnlock();
		Assert.True(Made("se_lastSwitch") && door.lastSphere.activeSelf && door.lastLine.activeSelf && Cam.x != 0);
		Engine.Run(1.9f);
		Assert.True(door.dooreClose.activeSelf);
		Engine.Run(0.1f);
		Assert.True(door.dooreOpen.activeSelf && !door.dooreClose.activeSelf && Made("se_ItemUse"));
	}

	/// <summary>
	/// Press at (100,100), hold 0.04 s, move 40 px left and 40 px up, then release one frame later.
	/// </summary>
	static void Drag()
	{
		Engine.MoveMouse(100, 100);
		Engine.MouseDown();
		Engine.Run(0.04f);
		Engine.MoveMouse(60, 140);
		Engine.Frame();
		Engine.MouseUp();
	}

	[Fact]
	public void CubeTurnsByDragsAfter3sThenEnds()
	{
		Clock();
		var cube = Make<GameCubeRoll>("o");
		cube.objY = On().transform;
		cube.objZ = On().transform;
		cube.birdAnim = Make<Animation>("o");
		cube.birdEff = Off();
		cube.cameraAnim = GameObject.Find("Main Camera").animation;
		cube.wallObj = Off();
		Engine.Frame();
		// A drag in the first 3 s leaves the cube unturned.
		Drag();
		Assert.Equal(0, cube.objY.localEulerAngles.y);
		Engine.Run(3);
		Assert.True(cube.wallObj.activeSelf);
		// After the wall shows, the same drag gives 10 degrees on y and 350 (that is -10) on z.
		Drag();
		Assert.Equal(10, cube.objY.localEulerAngles.y, 2);
		Assert.Equal(350, cube.objZ.localEulerAngles.z, 2);
		cube.Ending();
		Engine.Run(1);
		Assert.Equal(180, cube.objY.localEulerAngles.y, 2);
		Assert.Equal(0, cube.objZ.localEulerAngles.z, 2);
		Assert.True(cube.birdEff.activeSelf);
		Assert.Equal(new[] { "(default)", "cameraGoal" }, cube.birdAnim.played.Concat(cube.cameraAnim.played));
		// Application.LoadLevel only sets Engine.pendingLevel, so the name changes at the end of a
		// frame. The level is still unloaded 5.4 s after Ending and is "ending" by 5.6 s.
		Engine.Run(4.4f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("ending", Application.loadedLevelName);
	}

	[Fact]
	public void PlainInteractions()
	{
		// Hint04 is open and the shown item targets stage 4, so its hint text ("Face…") is
		// expected after the first tap.
		Clock(4);
		var show = Make<GameItemShowObj>("o");
		show.showObj = Off();
		show.setStageNumber = 4;
		var send = Make<GameSendMessage>("o");
		send.sendObj = show.gameObject;
		send.message = "Show";
		send.isOneTime = true;
		var change = Make<GameObjectChange>("o");
		change.nextObj = Offs(2);
		var side = Make<GameSideSwitch>("o");
		side.hideObj = new[] { On() };
		side.showObj = Offs(1);
		Engine.Frame();
		Tap(send);
		Assert.True(show.showObj.activeSelf && Hint.StartsWith("Face"));
		show.showObj.SetActive(false);
		// isOneTime: the second tap sends nothing, so the hidden object stays hidden.
		Tap(send);
		Assert.False(show.showObj.activeSelf);
		Tap(change);
		Assert.True(change.nextObj.All(o => o.activeSelf) && !change.gameObject.activeSelf);
		Tap(side);
		Assert.True(Made("se_ItemUse") && side.showObj[0].activeSelf && Cam.x != 0);
		Assert.False(side.hideObj[0].activeSelf || side.gameObject.activeSelf);
	}
}
