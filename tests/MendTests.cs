/*
 * Covers behaviour that must hold across restarts and alerts: panels reset when play opens again,
 * the speed purchase slows candies at later levels, and alert answers either stop the run or
 * persist.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MendTests : SceneTest
{
	[Fact]
	public void PanelsResetWhenTheGameOpensAgain()
	{
		// Going home from pause and pressing play again must show howtoplay, not the old pause
		// panel.
		Run("tap play", "tap start", "tap pause", "tap home", "tap play");
		Assert.Null(Find("pausepanel"));
		Assert.NotNull(Find("howtoplay"));
	}

	[Theory]
	[InlineData(5)]
	[InlineData(6)]
	public void SpeedDecreaseMakesACandyFallSlower(int level)
	{
		StartRound();
		Game.currLevel = level;
		var candy = Candies[0].transform;
		float y = candy.position.y;
		Run("wait 0.5");
		// plain is the drop over 0.5 s at normal speed. With Speeddrese set, the next 0.5 s drop
		// must be smaller by more than 0.01.
		float plain = y - candy.position.y;
		GameIDs.Instance.Speeddrese = true;
		y = candy.position.y;
		Run("wait 0.5");
		Assert.True(y - candy.position.y < plain - 0.01f);
	}

	[Fact]
	public void QuitAnsweredOnTheBackKeyAlertEndsTheStart()
	{
		Host.Clear();
		// Program.Main reads these commands from standard input. No on the first back-key alert
		// lets tap first run. Quit on the second alert stops the input before tap second.
		Console.SetIn(new StringReader("key Escape\nanswer No\ntap first\nkey Escape\nanswer Quit\ntap second\n"));
		string printed = Printed(Program.Main);
		Assert.Contains("named first", printed);
		Assert.DoesNotContain("named second", printed);
	}

	[Fact]
	public void YesStopsTheRatingQuestionOnTheNextStart()
	{
		Assert.Contains("Do you like", Run("tap play"));
		// The Yes answer must outlast the round and the reload, so the next play prints no
		// question.
		Run("answer Yes", "tap start", "tap pause", "tap home", "tap reload");
		Assert.DoesNotContain("Do you like", Run("tap play"));
	}
}
