/*
 * Checks the UI and app-level components each on a fresh scene. The areas covered are localisation
 * by culture, voices, scene changes, back keys, sub-windows, timed animations, UV scrolling,
 * music, save flags, sharing, frame rate, screen size, screenshots and HUD placement. Each test
 * builds components with Make, wires their fields, runs a Frame, then drives input or time through
 * the statically imported Engine helpers. Most results are compared as one tuple per Equal call.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;
using static UnityEngine.Engine;
using static Xunit.Assert;

public class InterfaceTests : SceneTest
{
	/// <summary>
	/// Application.systemLanguage and the Android Java bridge both read
	/// CultureInfo.CurrentCulture's two-letter name, so ja-JP yields Japanese and en-US English.
	/// Reset runs under the new culture, and the finally restores the old culture even when an
	/// assertion throws.
	/// </summary>
	static void In(bool ja, System.Action a)
	{
		var old = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo(ja ? "ja-JP" : "en-US");
		try { Reset(); a(); } finally { CultureInfo.CurrentCulture = old; }
	}

	static void Click(Component c) => c.gameObject.SendMessage("OnClick");
	static T On<T>(Component c) where T : Component, new() => c.gameObject.AddComponent<T>();
	static GameObject Off(string n) { var o = new GameObject(n); o.SetActive(false); return o; }
	/// <summary>
	/// The default of -1 tells "never written" apart from a stored 0.
	/// </summary>
	static int P(string k) => PlayerPrefs.GetInt(k, -1);
	static string Level => Application.loadedLevelName;

	[Fact]
	public void LanguageSetsLabelAndSprite()
	{
		// The cases are a Japanese machine, an English machine, and a Japanese machine with
		// English forced. en = !ja || force is true only for the last two.
		foreach (var (ja, force) in new[] { (true, false), (false, false), (true, true) })
			In(ja, () =>
			{
				Make<CalneniaLocalizeRoot>("CalneniaLocalizeRoot").isEnglishMode = force;
				var l = Make<UILabel>("l"); var loc = On<UILocalizeLabel>(l);
				var s = Make<UISpriteLocalize>("s");
				s.objJPN = new GameObject("J"); s.objENG = new GameObject("E");
				Frame();
				var en = !ja || force;
				Equal((en ? loc.enText : loc.jpText, en, !en), (l.text, s.objENG.activeSelf, s.objJPN.activeSelf));
			});
	}

	[Fact]
	public void VoicesAndNewRecord()
	{
		foreach (bool ja in new[] { true, false })
			In(ja, () =>
			{
				var a = Make<calneniaAudioLocalize>("a");
				a.audioJPN = Off("aJ"); a.audioENG = Off("aE");
				var r = Make<calneniaResultVoice>("r");
				r.kekkaVoice = Off("k"); r.newRecordJp = Off("J"); r.newRecordEn = Off("E"); r.effect = Off("fx");
				PlayerPrefs.SetInt("calneniaNewRecord", 1);
				// After 1.2 s the new-record flag must be consumed (0), the language's voice
				// active and the effect still off. By 1.3 s the effect and that language's
				// new-record object are on.
				Run(1.2f); Equal((ja, !ja, ja, 0, false), (a.audioJPN.activeSelf, a.audioENG.activeSelf, r.kekkaVoice.activeSelf, P("calneniaNewRecord"), r.effect.activeSelf));
				Run(0.1f); Equal((true, ja, !ja), (r.effect.activeSelf, r.newRecordJp.activeSelf, r.newRecordEn.activeSelf));
			});
	}

	[Fact]
	public void SceneChanges()
	{
		Make<CalneniaAutoLoading>("auto").sceneName = "title";
		Run(0.12f); Equal("title", Level);
		Make<CalneniaTapToSkip>("skip").nextScene = "menu";
		// The skip reacts to a mouse release; the level name changes at the frame's end.
		MouseUp(); Frame(); Equal("menu", Level);
		var next = Make<UINextScene>("next"); next.sceneName = "select"; next.delayTime = 1;
		Frame(); Click(next);
		// The delay is 1 s: the name is still "menu" at 0.9 s and "select" by 1.1 s.
		Run(0.9f); Equal("menu", Level);
		Run(0.2f); Equal("select", Level);
		Make<CalneniaBackScene>("back").sceneName = "title";
		Frame(); Press(KeyCode.Escape); Frame(); Equal("title", Level);
	}

	[Fact]
	public void BackKeysPlayAnim()
	{
		var b = Make<CalneniaBackAnim>("b");
		b.animObj = On<Animation>(b); b.animName = "in";
		Frame();
		// Home, Escape and Menu each play the clip; C does not, so three plays are expected.
		foreach (KeyCode k in new[] { KeyCode.Home, KeyCode.Escape, KeyCode.Menu, KeyCode.C }) { Press(k); Frame(); }
		Equal(new[] { "in", "in", "in" }, b.animObj.played);
	}

	[Fact]
	public void SubWindows()
	{
		var w = Make<UISubWindowOpen>("w");
		w.flagName = "f"; w.openAnimName = "o"; w.closeAnimName = "c"; w.animObj = w.gameObject;
		On<Animation>(w);
		var show = Make<UIButtonShowSubWindow>("show");
		GameObject a = Off("a"), b = new GameObject("b");
		show.showObj = new[] { a }; show.hideObj = new[] { b };
		PlayerPrefs.SetInt("f", 1);
		// Two opens, one close and one click are expected to yield the plays c, o, c and leave
		// flag f at 0. The second open adds no extra "o".
		Frame(); w.WindowOpen(); w.WindowOpen(); w.WindowClose(); Click(show);
		Equal((0, true, false), (P("f"), a.activeSelf, b.activeSelf));
		Equal(new[] { "c", "o", "c" }, w.animation.played);
	}

	[Fact]
	public void TimedAnimsAndObjects()
	{
		var click = Make<UIPlayAnim>("btn");
		click.obj = click.gameObject; click.animationName = "slide";
		var delay = Make<UIDelayAnim>("logo"); delay.delayTime = 1;
		var next = Make<NextAnimPlay>("chara"); next.nextAnim = new[] { "walk", "jump" };
		var rnd = Make<CalneniaRandomAnimSpeed>("bird"); rnd.animName = "fly"; rnd.minSpeed = 0.5f; rnd.maxSpeed = 0.8f;
		foreach (var c in new Component[] { click, delay, next, rnd }) On<Animation>(c);
		var show = Make<calneniaDelayActive>("show"); show.delayTime = 1; show.obj = Off("star");
		var se = Make<AudioSource>("se"); On<calneniaDelaySound>(se).delayTime = 1;
		Make<calneniaAutoDestroy>("fx").destroyTime = 1;
		Frame(); Click(click); Equal("slide", click.animation.played[0]);
		Equal(new[] { "walk", "jump" }, next.animation.queued);
		InRange(rnd.animation["fly"].speed, 0.5f, 0.8f);
		// At 0.9 s no 1 s delay has fired. At 1.1 s the star is shown, the sound plays and fx is
		// destroyed.
		Run(0.9f); False(delay.animation.isPlaying || show.obj.activeSelf || se.isPlaying || GameObject.Find("fx") == null);
		Run(0.2f); True(show.obj.activeSelf && se.isPlaying && GameObject.Find("fx") == null);
		Equal(new[] { "(default)" }, delay.animation.played);
	}

	[Fact]
	public void RotationAndUVScroll()
	{
		var gear = Make<CalneniaAutoRot>("gear"); gear.rot = new Vector3(0, 90, 0);
		var uv = new[] { Make<CalneniaUVAnimation>("loop"), Make<CalneniaUVAnimation>("once") };
		var m = new[] { On<Renderer>(uv[0]).material, On<Renderer>(uv[1]).material };
		uv[0].isLoop = true; uv[0].posGoal = uv[1].posGoal = new Vector2(1, 0);
		(float, float) X() => (m[0].mainTextureOffset.x, m[1].mainTextureOffset.x);
		// posGoal x is 1 and both reach 0.5 after 0.5 s. At 1.1 s the looping one is back at 0 and
		// the single one stays at 1. Play restarts the single one from 0.
		Frame(0.5f); Equal((0.5f, 0.5f), X());
		Frame(0.6f); Equal((0f, 1f), X());
		uv[1].Play(); Frame(0.25f); Equal((0.25f, 0.25f), X());
		// The gear turns 90 degrees per second over 0.5 + 0.6 + 0.25 = 1.35 s: 90 × 1.35 = 121.5.
		Equal(121.5, gear.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void OneMusicCopyAndPitch()
	{
		Make<calneniaBGMPitchSet>("pitch").newPitch = 2;
		// A pitch setter with no music present logs nothing.
		Frame(); Empty(log);
		var bgm = Prefab(Make<AudioSource>("_BGM").gameObject);
		Make<calneniaBGMSpawn>("spawn").bgmObj = bgm;
		Frame();
		var music = GameObject.Find("_BGM(Clone)");
		// The music copy survives the level load, and the second spawner adds no copy. The later
		// pitch setter applies 0.8 to the copy that survived.
		Application.LoadLevel("s1"); Frame();
		Same(music, GameObject.Find("_BGM(Clone)"));
		Make<calneniaBGMSpawn>("spawn").bgmObj = bgm;
		Make<calneniaBGMPitchSet>("pitch").newPitch = 0.8f;
		Frame(); Equal(0.8f, music.audio.pitch);
		Object.Destroy(music);
		Null(GameObject.Find("_BGM(Clone)"));
	}

	[Fact]
	public void SaveFlagsAndDebugButtons()
	{
		PlayerPrefs.SetInt("stageClear", 5); PlayerPrefs.SetInt("coin", 7);
		var flag = Make<CalneniaFlagOn>("on"); flag.flagName = "hint03"; flag.flagInput = 1;
		Make<ResetSaveData>("reset").saveName = "stageClear";
		var coin = Make<UILabel>("coin"); On<UILabelPrefs>(coin).saveData = "coin";
		var dbg = Make<CalneniaFlagDebug>("debug"); dbg.saveData = new[] { "a", "b" };
		Frame(); Equal((1, 0, "7"), (P("hint03"), P("stageClear"), coin.text));
		// GUI.Button flips y against Screen.height 960, so mouse y 50 is GUI y 910 and y 150 is
		// GUI y 810. With debug off nothing is written (-1). With it on, the lower button writes 1
		// and the higher one writes 0.
		foreach (var (y, on, v) in new[] { (50, false, -1), (50, true, 1), (150, true, 0) })
		{
			dbg.debugMode = on;
			MoveMouse(10, y); MouseDown(); Frame(); MouseUp(); Frame();
			Equal((v, v), (P("a"), P("b")));
		}
	}

	[Fact]
	public void ShareAndReview()
	{
		// persistentDataPath is the "unity-persistent" folder under the temp path, created on each
		// read.
		var shot = Application.persistentDataPath + "/screenshot.png";
		foreach (bool ja in new[] { true, false })
			In(ja, () =>
			{
				File.Delete(shot);
				var s = Make<UIShareButton>("share");
				s.appName = "jp"; s.appNameEn = "en"; s.urlAndroid = "url"; s.isCapture = ja;
				Frame(); Click(s);
				var cap = ja ? "jp" : "en";
				// The caption follows the culture and the message appends the URL. The screenshot
				// file appears only when isCapture is set.
				Equal((cap, cap + " url", ja), (AndroidSocialGate.lastCaption, AndroidSocialGate.lastMessage, File.Exists(shot)));
			});
		var r = Make<UIButtonReview>("review"); r.urlAndroid = "store";
		Frame(); Click(r); Equal("store", Application.openedURL);
	}

	[Fact]
	public void FrameRateAndScreen()
	{
		Make<SetFPS>("fps").fps = 30;
		var fps = Make<GUIText>("fpsText"); On<ShowFPS>(fps);
		var size = Make<calneniaCheckScreenSize>("size");
		size.widthText = Make<GUIText>("w"); size.heightText = Make<GUIText>("h");
		var s = new[] { Make<UIIpadScale>("phone"), Make<UIIpadScale>("debug"), Off("pad").AddComponent<UIIpadScale>() };
		foreach (var u in s) u.setScale = 0.8f;
		s[1].debugFlag = true;
		Run(0.75f, 0.25f); Equal((30, "6", "640", "960"), (Application.targetFrameRate, fps.text, size.widthText.text, size.heightText.text));
		// The iPad model is set only while the third scaler activates, and finally clears it for
		// later tests. The plain one stays at 1; the debug-flagged one and the iPad one take 0.8.
		try { iPhoneSettings.model = "iPad3,1"; s[2].gameObject.SetActive(true); Frame(); }
		finally { iPhoneSettings.model = ""; }
		Equal((1f, 0.8f, 0.8f), (s[0].transform.localScale.x, s[1].transform.localScale.x, s[2].transform.localScale.x));
	}

	[Fact]
	public void CKeyCapturesScreen()
	{
		// The expected file name is the number 0.09 followed by ".png", written in the current
		// culture.
		var shot = Path.Combine(Application.persistentDataPath, 0.09f + ".png");
		File.Delete(shot);
		Make<calneniaScreenCapture>("capture").captureSize = 2;
		// The capture object is expected to survive the level load and still answer the C key.
		Frame(); Application.LoadLevel("s1"); Frame();
		Release(KeyCode.C); Frame(0.05f); True(File.Exists(shot));
	}

	[Fact]
	public void UnitHUDUnderUICamera()
	{
		var hud = Prefab(Make<UnitHUD>("hud").gameObject); hud.layer = 5;
		Make<AddUnitHUD>("lone").prefab = hud;
		// Layer 5 is "UI" in LayerMask's names, so without a camera on that layer a warning is
		// logged and AddUnitHUD removes itself.
		Frame(); Contains("Warning: No camera found for layer UI", log);
		Null(GameObject.Find("lone").GetComponent<AddUnitHUD>());
		Make<UICamera>("cam").gameObject.layer = 5;
		var unit = Make<AddUnitHUD>("unit"); unit.prefab = hud;
		Frame();
		var t = GameObject.Find("hud(Clone)").transform;
		// With a UI camera, the HUD copy hangs under "cam", targets the unit's transform, and the
		// adder removes itself.
		Equal(("cam", unit.transform, (AddUnitHUD)null), (t.parent.name, t.gameObject.GetComponent<UnitHUD>().target, unit.gameObject.GetComponent<AddUnitHUD>()));
	}
}
