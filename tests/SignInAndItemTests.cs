/*
 * Drives scenes through Engine frames and SendMessage calls, then checks the engine log, recorded
 * animation lists and active flags. It covers the sign-in result at start, a non-consuming item
 * use, and a trigger wall that must not give its item twice.
 */
using UnityEngine;
using Xunit;

/// <summary>The sign-in callback, an item used without consumption and the item given by the wall.</summary>
public class SignInAndItemTests : SceneTest
{
	[Fact]
	public void SignInIsAskedAtStartAndTheRefusalLogged()
	{
		// One frame is enough for the start-up sign-in to run and log its refusal.
		Make<GameCenterStart>("GameCenter");
		Engine.Frame();
		Assert.Contains("Failed to authenticate", Engine.log);
	}

	[Fact]
	public void ItemUsedWithoutConsumptionStaysInItsSlotAndIsDeselected()
	{
		StageScene.Build(3);
		ItemManager items = Items;
		Stage03Box box = ClosedBox();
		EscapeItemUseNotConsumption use = Make<EscapeItemUseNotConsumption>("lock");
		use.itemNum = 1;
		use.targetObj = box.gameObject;
		use.targetMessage = "BoxOpen";
		Engine.Frame();
		// The item must be in slot 1 and the slot clicked before the tap, so the use sees the
		// right selection.
		items.GetItemInGame(1);
		items.buttons[1].gameObject.SendMessage("OnClick");
		Tap(use);
		Engine.Run(1);
		Assert.True(box.openBox.activeSelf);
		Assert.Equal("Ibtn_selectOff", items.buttonSelectEff[1].animation.played[^1]);
		// A scale of 1 shows the item was not used up, whereas EscapeItemUse drops the scale to 0.
		Assert.Equal(1, items.buttons[1].itemSprite.transform.localScale.x);
		// A second click selects again, so the slot still counts as holding an item.
		items.buttons[1].gameObject.SendMessage("OnClick");
		Assert.Equal("Ibtn_select", items.buttonSelectEff[1].animation.played[^1]);
	}

	[Fact]
	public void PlayerEnteringTheWallAgainIsNotGivenTheItemTwice()
	{
		StageScene.BuildClock();
		ItemManager items = Items;
		EscapeGetItemWithWall wall = Make<EscapeGetItemWithWall>("wall");
		wall.itemButtonNum = 2;
		GameBallSetFirst setFirst = Make<GameBallSetFirst>("start");
		setFirst.ballObj = new GameObject("ball") { tag = "Player" };
		Collider ball = setFirst.ballObj.AddComponent<BoxCollider>();
		Engine.Frame();
		setFirst.SetBall();
		wall.gameObject.SendMessage("OnTriggerEnter", ball);
		Assert.False(ball.gameObject.activeSelf);
		// The ball is placed again before the second entry; a single recorded animation in slot 2
		// proves the second entry gave nothing.
		setFirst.SetBall();
		wall.gameObject.SendMessage("OnTriggerEnter", ball);
		Assert.Single(items.buttons[2].itemSprite.animation.played);
	}
}
