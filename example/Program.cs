// Does Unity's part for stage 02: builds the scene, runs its frames and plays the clicks named on the
// command line (button0..button3, door, hint), one second of frames after each and four more at the end.
using System;
using System.Linq;
using UnityEngine;

GameManager manager = StageScene.Build(2);
Stage02Manager stage = StageScene.Stage02();
GameObject door = manager.door.gameObject;
UILabel hint = GameObject.Find("HintLabel").GetComponent<UILabel>();
Engine.Frame();

void Show(string step)
{
	if (door == null) return;
	int pressed = stage.buttonObj.Count(b => b.transform.position.y < -0.1f);
	string state = door.animation.isPlaying ? "opening" : manager.door.jewel.activeSelf ? "unlocked" : "locked";
	Console.WriteLine($"[{step}] buttons pressed: {pressed}, door {state}");
	if (step == "hint") Console.WriteLine("hint: " + hint.text);
}

foreach (string click in args)
{
	if (click == "hint") GameObject.Find("UI_Game").SendMessage("ShowVideo");
	else if (click == "door") door.SendMessage("OnMouseDown");
	else GameObject.Find(click).SendMessage("OnMouseDown");
	Engine.Run(1);
	Show(click);
}
Engine.Run(4);
Show("end");
Console.WriteLine(Application.loadedLevelName == "" ? "level loaded: none" : "level loaded: " + Application.loadedLevelName);
