// The host's part of a stage scene, built in code as Unity would load it from the stage's scene file: the
// objects every stage holds (the hint label and video button, UI_Game, the localize root, the main camera
// and the item slots), with GameManager (its door and wipe, the tutorial) on a numbered stage or
// GameHintManager on the clock stage; and the stage 02 buttons.
using UnityEngine;

public static class StageScene
{
	/// <summary>Item slots 0..4, each with its sprite and selection effect.</summary>
	public const int Slots = 5;

	public static GameManager Build(int stageNumber)
	{
		CalneniaTapjoyCheckVideo video = Common();
		new GameObject("tutorial_00");
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		manager.stageNumber = stageNumber;
		manager.camera = GameObject.Find("Main Camera").GetComponent<EscapeCameraControl>();
		manager.wipeAnim = new GameObject("wipe");
		manager.wipeAnim.AddComponent<Animation>();
		video.hintManager = manager.gameObject;

		GameObject door = new GameObject("door");
		door.AddComponent<Animation>();
		door.AddComponent<BoxCollider>();
		manager.door = door.AddComponent<EscapeDoorControl>();
		manager.door.jewel = new GameObject("door_jewel");
		manager.door.jewel.SetActive(false);
		return manager;
	}

	public static GameHintManager BuildClock()
	{
		CalneniaTapjoyCheckVideo video = Common();
		GameHintManager hint = new GameObject("GameHintManager").AddComponent<GameHintManager>();
		hint.hintVideoButton = GameObject.Find("btn_HintVideo");
		hint.hintLabel = GameObject.Find("HintLabel").GetComponent<UILabel>();
		hint.checkVideo = video;
		video.hintManager = hint.gameObject;
		return hint;
	}

	static CalneniaTapjoyCheckVideo Common()
	{
		new GameObject("CalneniaLocalizeRoot").AddComponent<CalneniaLocalizeRoot>();
		GameObject label = new GameObject("HintLabel");
		label.AddComponent<UILabel>();
		label.AddComponent<UILocalizeLabel>();
		new GameObject("btn_HintVideo");
		CalneniaTapjoyCheckVideo video = new GameObject("UI_Game").AddComponent<CalneniaTapjoyCheckVideo>();

		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<Animation>();
		camera.AddComponent<EscapeCameraControl>();

		ItemManager items = new GameObject("ItemManager").AddComponent<ItemManager>();
		items.buttons = new ItemButton[Slots];
		items.buttonSelectEff = new GameObject[Slots];
		items.itemInButton = new bool[Slots];
		for (int i = 0; i < Slots; i++)
		{
			items.buttons[i] = new GameObject("Ibtn_" + i).AddComponent<ItemButton>();
			items.buttons[i].manager = items;
			items.buttons[i].buttonNum = i;
			items.buttons[i].itemSprite = new GameObject("item_" + i);
			items.buttons[i].itemSprite.AddComponent<Animation>();
			items.buttonSelectEff[i] = new GameObject("Ibtn_select_" + i);
			items.buttonSelectEff[i].AddComponent<Animation>();
		}
		return video;
	}

	/// <summary>Four buttons "button0".."button3" with flags 0..3, each pushed 0.2 down.</summary>
	public static Stage02Manager Stage02()
	{
		Stage02Manager stage = new GameObject("Stage02Manager").AddComponent<Stage02Manager>();
		stage.buttonObj = new Stage02Button[4];
		for (int i = 0; i < 4; i++)
		{
			stage.buttonObj[i] = new GameObject("button" + i).AddComponent<Stage02Button>();
			stage.buttonObj[i].transform.position = new Vector3(i, 0, 0);
			stage.buttonObj[i].manager = stage;
			stage.buttonObj[i].flagNum = i;
			stage.buttonObj[i].pushPosition = new Vector3(i, -0.2f, 0);
		}
		return stage;
	}
}
