/*
 * Drives whole rounds: starting, moving the basket across four lanes, catching and missing
 * candies, lives, game over and pause. Candy outcomes come from SceneTest's CatchTenth and Miss.
 * These steer the basket under the first candy's lane, or the lane next to it, then wait for the
 * candy to land.
 */
using System.Linq;
using Xunit;

public class RoundTests : SceneTest
{
	[Fact]
	public void PlayAndStartBeginARoundThatSpawnsCandies()
	{
		Run("tap play", "tap start", "wait 3");
		Assert.Null(Find("homescreen"));
		// A fresh round starts with 5 lives.
		Assert.Equal("5", Find("lives").GetComponent<UILabel>().text);
		Assert.NotEmpty(Candies);
	}

	[Fact]
	public void BasketMovesBetweenLanesButNotWhileTheHudIsLocked()
	{
		StartRound();
		Run("tap right");
		// The basket starts under machine2. One right moves it to machine3, and three lefts stop
		// at machine1.
		Assert.Equal(X("machine3"), X("basket"));
		Run("tap left", "tap left", "tap left");
		Assert.Equal(X("machine1"), X("basket"));
		// While paused, the right tap is ignored.
		Run("tap pause", "tap right");
		Assert.Equal(X("machine1"), X("basket"));
	}

	[Fact]
	public void CaughtCandyAddsItsScoreAndTheTenthCatchOpensTheNextLevel()
	{
		StartRound();
		// The caught candy's score is the whole current score. The tenth catch raises currLevel to
		// 2 and clears the candies.
		Assert.Equal(CatchTenth(), Game.currScore);
		Assert.Equal(2, Game.currLevel);
		Assert.True(Find("nextlevel").activeSelf);
		Assert.Empty(Candies);
	}

	[Fact]
	public void MissedCandyCostsALifePurchasedLivesFirst()
	{
		// One purchased life means 6 lives at the start. The miss spends that life first, leaving
		// 5 lives, PurchasedOneLife at 0 and the game still running.
		GameIDs.Instance.PurchasedOneLife = 1;
		StartRound();
		Assert.Equal(6, Game.currlife);
		Miss(1);
		Assert.Equal(5, Game.currlife);
		Assert.Equal(0, GameIDs.Instance.PurchasedOneLife);
		Assert.NotNull(Find("game"));
	}

	[Fact]
	public void MissedTypeThreeCandyEndsTheGameOnTheGameOverScreen()
	{
		StartRound();
		// A missed type-3 candy ends the game at once, even with lives left.
		Miss(3);
		Assert.Null(Find("game"));
		Assert.NotNull(Find("homescreen"));
		Assert.NotNull(Find("gameover"));
		Run("tap gameoverhome");
		Assert.Null(Find("gameover"));
		Assert.NotNull(Find("homescreen"));
	}

	[Fact]
	public void NoLivesLeftEndsTheRoundWithTheLivesReset()
	{
		StartRound();
		// With one life left, the miss ends the round and currlife returns to 5.
		Game.currlife = 1;
		Miss(1);
		Assert.Null(Find("game"));
		Assert.NotNull(Find("homescreen"));
		Assert.Equal(5, Game.currlife);
	}

	[Fact]
	public void PauseFreezesTheCandiesAndResumeFreesThem()
	{
		Run("tap play");
		// Before start, pause only prints that it can't be tapped, and no panel opens.
		Assert.Contains("pause can't be tapped", Run("tap pause"));
		Assert.Null(Find("pausepanel"));
		Run("tap start", "wait 0.5", "tap pause");
		var candy = Candies[0].transform;
		float y = candy.position.y;
		Run("wait 2");
		// While paused the candy's y stays fixed over 2 s; after resume it falls.
		Assert.Equal(y, candy.position.y);
		Run("tap resume", "wait 0.5");
		Assert.True(candy.position.y < y);
	}
}
