/*
 * Solves the stage puzzles with taps, colliders and animation-event messages, and checks each
 * stage's reward. StageScene.Build(n) makes stage n with its GameManager; each test adds the
 * stage's manager and parts and links parts to the manager by panelPos. A door counts as open when
 * m.door.jewel is active. Items are received and picked through Items.buttons, whose sprite
 * animation plays are counted to see how often an item was given.
 */
using UnityEngine;
using Xunit;

/// <summary>The stage puzzles, solved with the player's taps, contacts and animation events.</summary>
public class PuzzleTests : SceneTest
{
	static GameObject Go(string n, bool on = true) { var o = new GameObject(n); o.SetActive(on); return o; }
	/// <summary>
	/// Each object gets a Renderer so X can read its material's texture offset.
	/// </summary>
	static GameObject[] Gos(int n, bool on)
	{
		var a = new GameObject[n];
		for (int i = 0; i < n; i++) (a[i] = Go("g" + i, on)).AddComponent<Renderer>();
		return a;
	}
	/// <summary>
	/// Each component sits on an object named after its type and index, and set wires it with that
	/// index.
	/// </summary>
	static T[] Many<T>(int n, System.Action<T, int> set) where T : Component, new()
	{
		var a = new T[n];
		for (int i = 0; i < n; i++) set(a[i] = Make<T>(typeof(T).Name + i), i);
		return a;
	}
	/// <summary>
	/// Each digit indexes the array: "1023" taps 1, 0, 2, 3.
	/// </summary>
	static void Taps(Component[] b, string keys) { foreach (char c in keys) Tap(b[c - '0']); }
	/// <summary>
	/// Waits 0.3 s after each tap so one quarter turn ends before the next; a tap during a turn is
	/// ignored, as the 90 degrees after two quick taps shows.
	/// </summary>
	static void Turn(Component p, int n) { while (n-- > 0) { Tap(p); Engine.Run(0.3f); } }
	static float X(GameObject o) => o.renderer.material.mainTextureOffset.x;
	static bool Open(GameManager m) => m.door.jewel.activeSelf;
	static void Pick(int k) => Items.buttons[k].gameObject.SendMessage("OnClick");

	[Fact]
	public void Stage02WrongOrderPopsTheButtonsBackAfterASecondThenTheRightOrderOpens()
	{
		GameManager m = StageScene.Build(2);
		Stage02Manager s = StageScene.Stage02();
		Engine.Frame();
		// The wrong order pushes the buttons down. Button 3 is still at -0.2 at 0.9 s and back at
		// 0 by 1.6 s.
		Taps(s.buttonObj, "1023");
		Engine.Run(0.9f);
		Assert.Equal(-0.2f, s.buttonObj[3].transform.position.y, 3);
		Engine.Run(0.7f);
		Assert.Equal(0, s.buttonObj[3].transform.position.y, 3);
		Assert.False(Open(m));
		Taps(s.buttonObj, "0123");
		Assert.True(Open(m));
	}

	[Fact]
	public void Stage04Items123OnThePanelsOpenTheDoorAndALitPanelGivesItsItemBack()
	{
		GameManager m = StageScene.Build(4);
		var s = Make<Stage04Manager>("s");
		var p = Many<Stage04Panel>(3, (x, i) => { x.panelPos = i; x.stageManager = s; x.panels = Gos(3, false); });
		Engine.Frame();
		// Items 1 to 3 are received. A lit panel tapped again gives its item back, so item 1's
		// sprite plays twice.
		for (int i = 1; i < 4; i++) Items.GetItemInGame(i);
		Pick(1);
		Tap(p[0]);
		Assert.True(p[0].panels[0].activeSelf);
		Tap(p[0]);
		Assert.False(p[0].panels[0].activeSelf);
		Assert.Equal(2, Items.buttons[1].itemSprite.animation.played.Count);
		// Panel i takes item i + 1, filled from panel 2 down; the door opens only after the last.
		for (int i = 2; i >= 0; i--)
		{
			Assert.False(Open(m));
			Pick(i + 1);
			Tap(p[i]);
		}
		Assert.True(Open(m));
	}

	[Fact]
	public void Stage05CameraDraggedRoundMoreThanThreeTimesOpensTheBoxOnce()
	{
		StageScene.Build(5);
		GameObject cam = GameObject.Find("Main Camera");
		var box = Make<Stage05Box>("box");
		box.camera = cam.AddComponent<CountRotations>();
		box.openBox = Go("open", false);
		box.closeBox = Go("closed");
		var slider = Make<CalneniaSliderCamera>("slider");
		slider.mainCamera = cam;
		Engine.Frame();
		// Each drag moves the mouse another 360 px left. The box must still be shut after step 14
		// and open by step 17.
		slider.gameObject.SendMessage("OnPress");
		for (int i = 0; i < 22; i++)
		{
			Engine.MoveMouse(-360 * i, 0);
			slider.gameObject.SendMessage("OnDrag");
			Engine.Frame();
			if (i == 14) Assert.False(box.openBox.activeSelf);
			if (i != 17) continue;
			Assert.True(box.openBox.activeSelf);
			Assert.False(box.closeBox.activeSelf);
			Object.Destroy(GameObject.Find("se_ItemUse(Clone)"));
		}
		// The sound destroyed at step 17 is not spawned again, so the box opens only once.
		Assert.Null(GameObject.Find("se_ItemUse(Clone)"));
	}

	[Fact]
	public void Stage06PillarsTurnedTo2020OpenTheDoor()
	{
		GameManager m = StageScene.Build(6);
		var s = Make<Stage06Manager>("s");
		var p = Many<Stage06Pillar>(4, (x, i) => { x.panelPos = i; x.pillar = x.gameObject; x.stageManager = s; });
		Engine.Frame();
		Tap(p[0]);
		Tap(p[0]);
		Engine.Run(0.3f);
		Assert.Equal(90, p[0].transform.eulerAngles.y, 1);
		// Each tap is a quarter turn and four wrap to 0. The totals 2, 4, 2, 3 give 2, 0, 2, 3,
		// and one more on pillar 3 gives 2020.
		Turn(p[0], 1);
		Turn(p[1], 4);
		Turn(p[2], 2);
		Turn(p[3], 3);
		Assert.False(Open(m));
		Turn(p[3], 1);
		Assert.True(Open(m));
	}

	[Fact]
	public void Stage07EveryButtonPressedAndEveryLidClosedOpenTheDoor()
	{
		GameManager m = StageScene.Build(7);
		var s = Make<Stage07Manager>("s");
		var b = Many<Stage07Button>(3, (x, i) => { x.panelPos = i; x.pillar = x.gameObject; x.mouseEff = Go("eff", false); x.stageManager = s; });
		var h = Many<Stage07Huta>(3, (x, i) => { x.panelPos = i + 3; x.pillar = x.gameObject; x.eyeEff = Gos(1, true); x.stageManager = s; });
		Engine.Frame();
		Taps(b, "012");
		Taps(h, "012");
		// One tap on each lid turns it to 135 degrees and hides its eye. A second tap on a lid
		// brings the eye back, and the door opens only once all three have their second tap.
		Engine.Run(0.6f);
		Assert.True(b[2].mouseEff.activeSelf);
		Assert.False(h[0].eyeEff[0].activeSelf);
		Assert.Equal(135, h[0].transform.eulerAngles.y, 1);
		Taps(h, "01");
		Engine.Run(0.6f);
		Assert.True(h[0].eyeEff[0].activeSelf);
		Assert.False(Open(m));
		Taps(h, "2");
		Engine.Run(0.6f);
		Assert.True(Open(m));
	}

	[Fact]
	public void Stage08SwordsShowTheTimeLeftAndTimeOutResetsAll()
	{
		GameManager m = StageScene.Build(8);
		var s = Make<Stage08Manager>("s");
		s.time = 3;
		s.buttons = Many<Stage08Button>(3, (x, i) => { x.panelPos = i; x.pillar = x.gameObject; x.movePos = Vector3.one; x.stageManager = s; });
		s.swords = new[] { Make<Stage08Sword>("sword") };
		s.swords[0].rot = new Vector3(0, 0, 90);
		Engine.Frame();
		Tap(s.buttons[0]);
		// With a 3 s limit, the sword shows 45 degrees after 1.76 s. The timeout returns the sword
		// to 0 and the pressed button to x 0.
		Engine.Run(1.76f);
		Assert.Equal(45, s.swords[0].transform.eulerAngles.z, 0);
		Engine.Run(3);
		Assert.Equal(0, s.swords[0].transform.eulerAngles.z, 3);
		Assert.Equal(0, s.buttons[0].transform.localPosition.x);
		Taps(s.buttons, "12");
		Engine.Run(0.3f);
		Assert.False(Open(m));
		Taps(s.buttons, "0");
		Engine.Run(0.3f);
		Assert.True(Open(m));
	}

	[Fact]
	public void Stage09StopCatchesTheJewelOnlyInItsWindowAndResetFreesTheStart()
	{
		StageScene.Build(9);
		var j = Make<Stage09jewel>("jewel");
		j.gameObject.AddComponent<Animation>();
		j.getJewel = Go("got", false);
		var st = j.startButton = Make<Stage09ButtonStart>("start");
		var sp = Make<Stage09ButtonStop>("stop");
		st.jewel = sp.jewel = j;
		st.pillar = st.gameObject;
		sp.pillar = sp.gameObject;
		Engine.Frame();
		Tap(st);
		// A second start tap while the jewel moves is ignored: one play.
		Tap(st);
		Assert.Single(j.animation.played);
		j.gameObject.SendMessage("SetOK");
		// NG after OK closes the window, so the stop misses.
		j.gameObject.SendMessage("SetNG");
		Tap(sp);
		Assert.False(j.getJewel.activeSelf);
		j.transform.localPosition = Vector3.one;
		// Reset brings the jewel back to x 0 within 0.8 s and stops its animation, so start works
		// again.
		j.gameObject.SendMessage("Reset");
		Engine.Run(0.8f);
		Assert.Equal(0, j.transform.localPosition.x);
		Assert.False(j.animation.isPlaying);
		Tap(st);
		Assert.Equal(2, j.animation.played.Count);
		j.gameObject.SendMessage("SetOK");
		Tap(sp);
		Assert.True(j.getJewel.activeSelf);
		// Unity's == null is true for a destroyed object, so the caught jewel is expected to be
		// destroyed.
		Assert.True(j == null);
	}

	[Fact]
	public void Stage09ManagerLockIsClearedWhenTimeRunsOut()
	{
		GameManager m = StageScene.Build(9);
		var s = Make<Stage09Manager>("s");
		s.time = 2;
		Engine.Frame();
		s.SetPanel(0, 1);
		s.SetPanel(1, 1);
		// After the 2 s limit the partial entry is dropped, so panel 2 alone fails and a fresh 0,
		// 1 opens the door.
		Engine.Run(2.1f);
		s.SetPanel(2, 1);
		Assert.False(Open(m));
		s.SetPanel(0, 1);
		s.SetPanel(1, 1);
		Assert.True(Open(m));
	}

	[Fact]
	public void Stage10Dials507OpenTheBoxAndTheRedCodeFromTheLightsShowsTheLastSwitch()
	{
		StageScene.BuildClock();
		var s = Make<Stage10Manager>("s");
		s.displays = Gos(3, true);
		s.greenMat = new Material { name = "green" };
		s.redMat = new Material { name = "red" };
		s.closeObj = Go("closed");
		s.openObj = Go("open", false);
		s.lastSwitch = Go("last", false);
		s.topSwitch = Make<GameTopSwitch>("top");
		s.bottomDriver = Go("driver").AddComponent<BoxCollider>();
		// Buttons come in pairs: index i drives dial i / 2, and odd indices turn it up. "000334"
		// is dial 0 down three times, dial 1 up twice and dial 2 down once.
		var b = Many<Stage10Button>(6, (x, i) => { x.panelPos = i / 2; x.isUp = i % 2 > 0; x.stageManager = s; });
		Engine.Frame();
		Taps(b, "000334");
		Assert.True(s.openObj.activeSelf);
		Assert.False(s.closeObj.activeSelf);
		Assert.Equal(0.7f, X(s.displays[2]), 3);
		// In the second mode the codes show in red. The last switch appears only with the final
		// tap, and the bottom driver's collider is disabled.
		s.ChangeNext(true);
		Taps(b, "0000034444");
		Assert.False(s.lastSwitch.activeSelf);
		Taps(b, "4");
		Assert.StartsWith("red", s.displays[1].renderer.material.name);
		Assert.Equal(0.1f, X(s.displays[1]), 3);
		Assert.True(s.lastSwitch.activeSelf);
		Assert.False(s.bottomDriver.enabled);
	}

	[Fact]
	public void Stage11BackAndForthSixTimesOpensTheDoorAndTheDisplayScrollsOnceTapped()
	{
		GameManager m = StageScene.Build(11);
		var s = Make<Stage11Manager>("s");
		s.display = Gos(1, true)[0];
		var b = Many<Stage11Button>(3, (x, i) => { x.panelPos = i; x.stageManager = s; });
		var d = Make<Stage11display>("d");
		d.display = Gos(1, false)[0];
		Engine.Frame();
		Taps(b, "1210");
		// The display has seven positions of 1/7 each. "1210" leaves it at 3/7 = 0.42857, and the
		// next "2" returns it to 0.
		Assert.Equal(0.42857f, X(s.display), 4);
		Taps(b, "2");
		Assert.Equal(0, X(s.display));
		Taps(b, "1012101");
		Assert.True(Open(m));
		// Tapping shows the small display, which scrolls to 0.4 within 0.6 s.
		Tap(d);
		Engine.Run(0.6f);
		Assert.True(d.display.activeSelf);
		Assert.Equal(0.4f, X(d.display), 3);
	}

	[Fact]
	public void Stage12GetJewelGivesTheUnderwaterJewelOnce()
	{
		StageScene.Build(12);
		var s = Make<Stage12Manager>("s");
		s.jewel = Make<EscapeGetItem>("jewel");
		s.jewel.itemButtonNum = 2;
		Engine.Frame();
		s.gameObject.SendMessage("GetJewel");
		// The second GetJewel gives nothing: one sprite play, and the jewel is hidden.
		s.gameObject.SendMessage("GetJewel");
		Assert.False(s.jewel.gameObject.activeSelf);
		Assert.Single(Items.buttons[2].itemSprite.animation.played);
		Assert.NotNull(GameObject.Find("se_GetItem(Clone)"));
	}

	[Fact]
	public void Stage13DolphinJumpsSplashesAndFinishInTheTailGivesTheItem()
	{
		StageScene.Build(13);
		var d = Make<Stage13dolphin>("dolphin");
		d.gameObject.AddComponent<Animation>();
		d.splashEff = Go("splash", false);
		d.transform.position = new Vector3(1, 2, 3);
		var t = Make<Stage13tail>("tail");
		t.item = Make<EscapeGetItem>("key");
		t.item.itemButtonNum = 1;
		Collider c = Go("fish").AddComponent<BoxCollider>();
		Engine.Frame();
		Tap(d);
		Engine.Run(3.9f);
		// A tap 3.9 s after the jump is ignored; one 4.1 s after is accepted.
		Tap(d);
		Assert.Single(d.animation.played);
		Engine.Run(0.2f);
		Tap(d);
		Assert.Equal(2, d.animation.played.Count);
		d.gameObject.SendMessage("EffectOn");
		Assert.True(d.splashEff.activeSelf);
		// The splash sound spawns at the dolphin's height, y 2.
		Assert.Equal(2, GameObject.Find("se_Splash(Clone)").transform.position.y);
		// An untagged fish leaves the item alone; once tagged Finish, it gives the item.
		t.gameObject.SendMessage("OnTriggerEnter", c);
		Assert.True(t.item.gameObject.activeSelf);
		c.tag = "Finish";
		t.gameObject.SendMessage("OnTriggerEnter", c);
		Assert.False(t.item.gameObject.activeSelf);
		Assert.Single(Items.buttons[1].itemSprite.animation.played);
	}

	[Fact]
	public void Stage14Pillars032OpenTheBox()
	{
		StageScene.Build(14);
		var s = Make<Stage14Manager>("s");
		var box = s.boxObj = Make<Stage14Box>("box");
		box.openObj = Go("open", false);
		box.closeObj = Go("closed");
		var p = Many<Stage14Pillar>(3, (x, i) => { x.panelPos = i; x.pillar = x.gameObject; x.stageManager = s; });
		Engine.Frame();
		// Four quarter turns wrap to 0, so pillar 0's 3 + 1 turns give 0 and the code reads 0, 3,
		// 2.
		Turn(p[1], 3);
		Turn(p[2], 2);
		Turn(p[0], 3);
		Assert.False(box.openObj.activeSelf);
		Turn(p[0], 1);
		Assert.True(box.openObj.activeSelf);
		Assert.False(box.closeObj.activeSelf);
	}

	[Fact]
	public void Stage16DisplaysDownDownUpOpenTheDoor()
	{
		GameManager m = StageScene.Build(16);
		var s = Make<Stage16Manager>("s");
		s.display = Gos(4, true);
		var b = Many<Stage16Button>(4, (x, i) => { x.panelPos = i; x.stageManager = s; });
		Engine.Frame();
		// Two taps on button 0 put display 0 at 2/7 = 0.28571.
		Taps(b, "001");
		Assert.False(Open(m));
		Taps(b, "3");
		Assert.True(Open(m));
		Assert.Equal(0.28571f, X(s.display[0]), 4);
	}

	[Fact]
	public void Stage17Displays3652OpenTheDoorAndWrapFrom6To0()
	{
		GameManager m = StageScene.Build(17);
		var s = Make<Stage17Manager>("s");
		s.display = Gos(4, true);
		var b = Many<Stage17Button>(4, (x, i) => { x.panelPos = i; x.stageManager = s; });
		Engine.Frame();
		// With seven values 0 to 6, thirteen taps on button 1 give 13 mod 7 = 6, that is offset
		// 6/7 = 0.85714. The other totals are 3, 5 and then 2 after the second tap on button 3.
		Taps(b, "000111111111111122222" + "3");
		Assert.Equal(0.85714f, X(s.display[1]), 4);
		Assert.False(Open(m));
		Taps(b, "3");
		Assert.True(Open(m));
	}

	[Fact]
	public void Stage19BombWallAndTapStartTheEnding()
	{
		GameManager m = StageScene.Build(19);
		var s = Make<Stage19Manager>("s");
		s.bonbe = Go("bomb", false);
		s.wallNormal = Go("wall");
		s.wallDestroy = Go("broken", false);
		s.effect = Go("effect", false);
		s.camera = m.camera.gameObject;
		s.ui = Go("ui");
		s.wipe = m.wipeAnim.animation;
		Engine.Frame();
		Tap(s);
		s.gameObject.SendMessage("BonbeOn");
		Assert.True(s.bonbe.activeSelf && s.ui.activeSelf);
		s.gameObject.SendMessage("WallDestroy");
		Assert.False(s.bonbe.activeSelf || s.wallNormal.activeSelf);
		Assert.True(s.wallDestroy.activeSelf && s.effect.activeSelf);
		// The two taps end the stage. The UI hides, the camera plays its default clip once and
		// stageClear becomes 20.
		Tap(s);
		Tap(s);
		Assert.False(s.ui.activeSelf);
		Assert.Equal(new[] { "(default)" }, s.camera.animation.played);
		Assert.Equal(20, PlayerPrefs.GetInt("stageClear"));
		// The wipe starts between 5.45 s and 5.55 s. The "ending" level loads by 6.05 s at the end
		// of a frame.
		Engine.Run(5.45f);
		Assert.Empty(s.wipe.played);
		Engine.Run(0.1f);
		Assert.Equal(new[] { "wipe_in" }, s.wipe.played);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.5f);
		Assert.Equal("ending", Application.loadedLevelName);
	}
}
