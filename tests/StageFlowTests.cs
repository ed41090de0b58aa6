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
		foreach (Stage02Button button in stage.buttonObj) Tap(button);
		Engine.Frame();
		Tap(manager.door);
		Engine.Run(1);
		Assert.Equal(-0.2f, stage.buttonObj[3].transform.position.y, 3);
		Assert.True(manager.door.jewel.activeSelf);
		Assert.Equal(new[] { "cameraGoal" }, manager.camera.animation.played);
		Engine.Run(3);
		Assert.Equal(3, PlayerPrefs.GetInt("stageClear"));
		Assert.Equal("stage03", Application.loadedLevelName);
	}
}
