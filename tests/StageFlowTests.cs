/*
 * Drives whole stage flows by building scenes, advancing Engine frames and time, and sending taps
 * and clicks, then checks PlayerPrefs, the loaded level name, animation lists and transforms.
 * Tests that loop over cases call Engine.Reset per case, because values such as stageClear and
 * hint keys would otherwise carry into the next case.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class StageFlowTests : SceneTest
{
	[Fact]
	public void Stage02ButtonsInOrderOpenTheDoorAndLoadStage03()
	{
		GameManager manager = StageScene.Build(2);
		Stage02Manager stage = StageScene.Stage02();
		Engine.Frame();
		// Taps the buttons in their array order, which is the order that opens the door.
		foreach (Stage02Button button in stage.buttonObj) Tap(button);
		Engine.Frame();
		Tap(manager.door);
		Engine.Run(1);
		// After one second the fourth button sits at y −0.2, checked to three decimals, and the
		// camera has played only its goal animation.
		Assert.Equal(-0.2f, stage.buttonObj[3].transform.position.y, 3);
		Assert.True(manager.door.jewel.activeSelf);
		Assert.Equal(new[] { "cameraGoal" }, manager.camera.animation.played);
		Engine.Run(3);
		// Clearing stage 2 stores 3 and loads stage03 within three more seconds.
		Assert.Equal(3, PlayerPrefs.GetInt("stageClear"));
		Assert.Equal("stage03", Application.loadedLevelName);
	}

	/// <summary>
	/// Sends OnClick to each slot in turn; repeats are allowed, so 1, 0, 0, 0, 2 replays five taps.
	/// </summary>
	static void Click(ItemManager m, params int[] slots) { foreach (int i in slots) m.buttons[i].gameObject.SendMessage("OnClick"); }

	[Fact]
	public void StageStartShowsASavedHintInItsLanguageAndTidiesTheScene()
	{
		// The current culture is thread-wide and is changed per case, so finally puts it back for
		// later tests.
		CultureInfo old = CultureInfo.CurrentCulture;
		try
		{
			// The cases are the Japanese text for stage 0 under ja-JP, English for stage 1 under
			// en-US, and English again under ja-JP once isEnglishMode is set, so the flag
			// outweighs the culture.
			foreach (var (culture, english, stage, text) in new[] { ("ja-JP", false, 0, "壁に立ち塞がれた時は\n振り返り過去を見よ"), ("en-US", false, 1, "Behold the walls of the past"), ("ja-JP", true, 1, "Behold the walls of the past") })
			{
				Engine.Reset();
				CultureInfo.CurrentCulture = new CultureInfo(culture);
				// Marks the hint as saved, e.g. stage 1 gives the key "hint01".
				PlayerPrefs.SetInt("hint0" + stage, 1);
				// Made before the build so the test can see that starting the stage removes it.
				new GameObject("GoKit");
				StageScene.Build(stage);
				GameObject tutorial = GameObject.Find("tutorial_00");
				// Set after the build but before the first frame, so start-up reads it.
				GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>().isEnglishMode = english;
				Engine.Frame();
				Assert.Equal(text, GameObject.Find("HintLabel").GetComponent<UILabel>().text);
				// With the hint saved, the video button is gone, tutorial_00 stays active only on
				// stage 0, and BGM is instantiated.
				Assert.Null(GameObject.Find("btn_HintVideo"));
				Assert.Equal(stage == 0, tutorial.activeSelf);
				Assert.Null(GameObject.Find("GoKit"));
				Assert.NotNull(GameObject.Find("BGM(Clone)"));
			}
		}
		finally { CultureInfo.CurrentCulture = old; }
	}

	[Fact]
	public void EarlyDoorTapDoesNothingStageClearIsNeverLoweredAndStage19LoadsTheEnding()
	{
		// With stageClear at 10, stage 3 must leave it at 10 while stage 19 raises it to 20 and
		// loads the ending.
		foreach (var (stage, level, clear) in new[] { (3, "stage04", 10), (19, "ending", 20) })
		{
			Engine.Reset();
			PlayerPrefs.SetInt("stageClear", 10);
			GameManager m = StageScene.Build(stage);
			Engine.Frame();
			Tap(m.door);
			Engine.Run(4);
			// A tap before SetDoorOpen loads nothing and leaves prefs alone, even after four
			// seconds.
			Assert.Equal("", Application.loadedLevelName);
			Assert.Equal(10, PlayerPrefs.GetInt("stageClear"));
			m.SetDoorOpen();
			Tap(m.door);
			// The tap is repeated, yet the door and wipe each record one animation, so the second
			// tap is ignored.
			Tap(m.door);
			Engine.Run(4);
			Assert.Equal(new[] { "(default)" }, m.door.animation.played);
			Assert.Equal(new[] { "wipe_in" }, m.wipeAnim.animation.played);
			Assert.Equal(clear, PlayerPrefs.GetInt("stageClear"));
			Assert.Equal(level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void AWatchedVideoShowsTheHintOnce()
	{
		StageScene.Build(4);
		GameObject.Find("CalneniaLocalizeRoot").GetComponent<CalneniaLocalizeRoot>().isEnglishMode = true;
		Engine.Frame();
		GameObject video = GameObject.Find("UI_Game");
		UILabel label = GameObject.Find("HintLabel").GetComponent<UILabel>();
		// The video button shows because hint04 is not yet saved.
		Assert.NotNull(GameObject.Find("btn_HintVideo"));
		video.SendMessage("ShowVideo");
		Assert.Equal("Do not go against the flow of time", label.text);
		// ShowVideo sets the English hint, saves hint04 as 1 and removes the button.
		Assert.Equal(1, PlayerPrefs.GetInt("hint04"));
		Assert.Null(GameObject.Find("btn_HintVideo"));
		label.text = "";
		// The label was emptied, and a second ShowVideo leaves it empty, so the hint is shown only
		// once.
		video.SendMessage("ShowVideo");
		Assert.Equal("", label.text);
	}

	[Fact]
	public void StageSelectLaysOutTwentyPanelsAndOnlyOpenOnesLoad()
	{
		// With stageClear at 9, panels at index 0 to 9 count as open: effect active and full
		// alpha.
		PlayerPrefs.SetInt("stageClear", 9);
		SelectPanelControl p = Make<SelectPanelControl>("panel");
		p.panelBg = Make<UISprite>("bg");
		p.panelNumber = Make<UILabel>("number");
		p.effObj = new GameObject("eff");
		foreach (Component c in new Component[] { p.panelBg, p.panelNumber, p.effObj.transform }) c.transform.parent = p.transform;
		SelectManager s = Make<SelectManager>("select");
		s.listObj = Engine.Prefab(p.gameObject);
		s.gridObj = Make<UIGrid>("grid");
		s.gridObj.enabled = false;
		Engine.Run(0.04f);
		for (int i = 0; i < 20; i++)
		{
			// Panels are named by index while their label shows index + 1, e.g. panel "09" reads
			// "10".
			p = GameObject.Find(i.ToString("00")).GetComponent<SelectPanelControl>();
			Assert.Equal((i + 1).ToString("00"), p.panelNumber.text);
			// Indexes 0–7 use the _R sprite, 8–14 the _G sprite, and 15–19 none.
			Assert.Equal(i < 8 ? "stageSelect_btn_R" : i < 15 ? "stageSelect_btn_G" : "", p.panelBg.spriteName);
			Assert.Equal(i <= 9, p.effObj.activeSelf);
			Assert.Equal(i <= 9 ? 1 : 0.5f, p.panelBg.color.a);
			// Panels are spaced 200 apart, so index 19 sits at x 3800.
			Assert.Equal(i * 200, p.transform.localPosition.x, 3);
		}
		// Panel "10" is not open and loads nothing, while panel "09" loads stage09.
		GameObject.Find("10").SendMessage("OnClick");
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		GameObject.Find("09").SendMessage("OnClick");
		Engine.Frame();
		Assert.Equal("stage09", Application.loadedLevelName);
	}

	[Fact]
	public void ItemsArePickedUpOnceByTapOrByThePlayerEnteringTheWall()
	{
		StageScene.BuildClock();
		PlayerPrefs.SetInt("hint01", 1);
		EscapeGetItem item = Make<EscapeGetItem>("key");
		item.itemButtonNum = 1;
		EscapeGetItemWithWall wall = Make<EscapeGetItemWithWall>("wall");
		wall.itemButtonNum = 2;
		GameObject ball = new GameObject("ball") { tag = "Player" };
		Engine.Frame();
		Assert.NotNull(GameObject.Find("btn_HintVideo"));
		Tap(item);
		// Pickup is called a second time after the tap; one recorded animation proves only one
		// pickup counted.
		item.GetItem();
		Assert.False(item.gameObject.activeSelf);
		Assert.Single(Items.buttons[1].itemSprite.animation.played);
		Assert.NotNull(GameObject.Find("se_GetItem(Clone)"));
		// A Player-tagged collider entering the wall hides the ball and fills slot 2.
		wall.gameObject.SendMessage("OnTriggerEnter", ball.AddComponent<BoxCollider>());
		Assert.False(ball.activeSelf);
		Assert.Single(Items.buttons[2].itemSprite.animation.played);
		// The video button shown after the first frame is gone once both items are picked up.
		Assert.Null(GameObject.Find("btn_HintVideo"));
	}

	[Fact]
	public void SlotTapsSelectDeselectAndMoveTheSelectionButEmptySlotsAreIgnored()
	{
		StageScene.Build(1);
		ItemManager m = Items;
		Engine.Frame();
		m.GetItemInGame(0);
		m.GetItemInGame(2);
		// Slot 1 is empty and ignored; slot 0 toggles select, off, select; clicking 2 moves the
		// selection, turning 0 off and 2 on.
		Click(m, 1, 0, 0, 0, 2);
		Assert.Empty(m.buttonSelectEff[1].animation.played);
		Assert.Equal(new[] { "Ibtn_select", "Ibtn_selectOff", "Ibtn_selectOff", "Ibtn_select", "Ibtn_selectOff" }, m.buttonSelectEff[0].animation.played);
		Assert.Equal(new[] { "Ibtn_select" }, m.buttonSelectEff[2].animation.played);
	}

	[Fact]
	public void TheSelectedItemOpensTheStage03BoxAndIsUsedUpButAWrongOrNoSelectionDoesNothing()
	{
		StageScene.Build(3);
		ItemManager m = Items;
		Stage03Box box = ClosedBox();
		EscapeItemUse use = Make<EscapeItemUse>("lock");
		use.itemNum = 1;
		use.targetObj = box.gameObject;
		use.targetMessage = "BoxOpen";
		Engine.Frame();
		m.GetItemInGame(0);
		m.GetItemInGame(1);
		Tap(use);
		Click(m, 0);
		// Neither a tap with nothing selected nor one with the wrong item (slot 0) opens the box
		// or plays the use sound.
		Tap(use);
		Assert.False(box.openBox.activeSelf);
		Assert.Null(GameObject.Find("se_ItemUse(Clone)"));
		Click(m, 1);
		Tap(use);
		Engine.Run(1);
		Assert.True(box.openBox.activeSelf);
		Assert.False(box.closeBox.activeSelf);
		Assert.NotNull(GameObject.Find("se_ItemUse(Clone)"));
		Assert.False(use.gameObject.activeSelf);
		// The right item opens the box, hides the lock and shrinks slot 1 to scale 0, so it is
		// used up.
		Assert.Equal(0, m.buttons[1].itemSprite.transform.localScale.x);
		Click(m, 1, 0);
		// Slot 1 keeps its two earlier entries, so the later clicks on the empty slot and on slot
		// 0 add nothing to it.
		Assert.Equal(new[] { "Ibtn_select", "Ibtn_selectOff" }, m.buttonSelectEff[1].animation.played);
	}

	[Fact]
	public void ASpotTappedOrTouchedBringsTheCameraCloserUntilBackCamera()
	{
		StageScene.BuildClock();
		EscapeCameraControl cam = GameObject.Find("Main Camera").GetComponent<EscapeCameraControl>();
		CalneniaCameraChange spot = Make<CalneniaCameraChange>("spot");
		spot.gameObject.AddComponent<BoxCollider>();
		// The spot sits ahead of the camera, which starts at the origin, and moves the camera to
		// (0,1,5) tilted 30° on x.
		spot.transform.position = new Vector3(0, 0, 10);
		spot.toPosition = new Vector3(0, 1, 5);
		spot.toRotaion = new Vector3(30, 0, 0);
		Engine.Frame();
		Tap(spot);
		Engine.Run(1);
		Assert.Equal(new Vector3(0, 1, 5), cam.transform.position);
		Assert.Equal(30, cam.transform.eulerAngles.x, 3);
		Tap(spot);
		// BackCamera returns the camera to the origin after the spot was tapped again.
		cam.BackCamera();
		Engine.Run(1);
		Assert.Equal(Vector3.zero, cam.transform.position);
		// A touch at the screen centre reaches the same spot and moves the camera like a tap.
		Engine.Touch(Screen.width / 2, Screen.height / 2);
		Engine.Run(1);
		Assert.Equal(new Vector3(0, 1, 5), cam.transform.position);
	}

	[Fact]
	public void DraggingTheSliderTurnsTheMainCamera()
	{
		StageScene.Build(1);
		GameObject cam = GameObject.Find("Main Camera");
		CalneniaSliderCamera slider = Make<CalneniaSliderCamera>("slider");
		slider.mainCamera = cam;
		Engine.Frame();
		Engine.MoveMouse(400, 100);
		slider.gameObject.SendMessage("OnPress");
		slider.gameObject.SendMessage("OnDrag");
		Engine.MoveMouse(360, 100);
		slider.gameObject.SendMessage("OnDrag");
		// Pressing at x 400 and dragging 40 px left turns the yaw to 10; at 440 it reads 350, i.e.
		// −10 wrapped, so each 4 px is one degree the opposite way.
		Assert.Equal(10, cam.transform.eulerAngles.y, 3);
		Engine.MoveMouse(440, 100);
		slider.gameObject.SendMessage("OnDrag");
		Assert.Equal(350, cam.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void CatchShakeMovesTheCameraAMomentThenPutsItBack()
	{
		StageScene.Build(1);
		GameObject cam = GameObject.Find("Main Camera");
		Vector3 at = cam.transform.position = new Vector3(1, 2, 3);
		Engine.Frame();
		cam.SendMessage("CatchShake");
		Engine.Frame();
		// The next frame displaces the camera, and after one second it is back exactly where it
		// started.
		Assert.NotEqual(at, cam.transform.position);
		Engine.Run(1);
		Assert.Equal(at, cam.transform.position);
	}
}
