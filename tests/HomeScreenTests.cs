/*
 * Checks the home screen's buttons by typing scene commands. Each test taps or calls objects by
 * name, then inspects objects found by name, GameManager state or the printed output. SceneTest
 * builds a fresh scene before each test. The goal-popup tests reach the next level through
 * StartRound and CatchTenth.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HomeScreenTests : SceneTest
{
	[Fact]
	public void PolicyWindowOpensLockedAndClosesUnlocked()
	{
		Run("tap policy");
		Assert.NotNull(Find("policywindow"));
		// Opening the policy window sets lockHud, and closing it clears the flag again.
		Assert.True(Game.lockHud);
		Run("tap closepolicy");
		Assert.Null(Find("policywindow"));
		Assert.False(Game.lockHud);
	}

	[Fact]
	public void FeedbackOpensTheStorePage()
	{
		// Feedback prints that it is opening a secure web address.
		Assert.Contains("Opening https://", Run("tap feedback"));
	}

	[Fact]
	public void PhotoCapturesTheScreenAndHandsItToTheDevice()
	{
		Run("tap photo");
		Assert.Null(Find("finalbuttons"));
		// The capture is taken to be the newest file in the persistent data folder, by last write
		// time.
		var file = Directory.GetFiles(Application.persistentDataPath).OrderBy(File.GetLastWriteTime).Last();
		// The device call is printed only after a delay, and finalbuttons stays hidden until then;
		// waiting 3 seconds covers both.
		Assert.Contains("takePicture(com.unity3d.player.UnityPlayer.currentActivity, " + file + ")", Run("wait 3"));
		Assert.NotNull(Find("finalbuttons"));
	}

	[Fact]
	public void FourthFinishTapShowsTheFinalButtons()
	{
		// Three taps still leave final1 absent; only the fourth tap hides finish and shelf and
		// shows final1 through final5.
		Run("tap finish", "tap finish", "tap finish");
		Assert.Null(Find("final1"));
		Run("tap finish");
		Assert.Null(Find("finish"));
		Assert.Null(Find("shelf"));
		Assert.All(Enumerable.Range(1, 5), i => Assert.NotNull(Find("final" + i)));
	}

	[Fact]
	public void ColorNodragAndShowallChangeTheirObjects()
	{
		var witch = Find("witch");
		Run("tap color", "tap nodrag", "tap showall");
		// color makes the witch sprite opaque red (1,0,0,1), nodrag disables its UIDragObject, and
		// showall makes final5 findable.
		Assert.Equal(new Color(1, 0, 0, 1), witch.GetComponent<UISprite>().color);
		Assert.False(witch.GetComponent<UIDragObject>().enabled);
		Assert.NotNull(Find("final5"));
	}

	[Fact]
	public void WitchTurnsAndTweensBackAndForthByTurns()
	{
		var witch = Find("witch").transform;
		var tween = witch.GetComponent<TweenPosition>();
		// AnimateWitch calls take turns: the first turns the witch 180 degrees about y and ends at
		// tween.from, the second turns it back to 0 and ends at tween.to.
		Run("call witch AnimateWitch", "wait 12");
		Assert.Equal(Vector3.up * 180, witch.localEulerAngles);
		Assert.Equal(tween.from, witch.localPosition);
		Run("call witch AnimateWitch", "wait 12");
		Assert.Equal(Vector3.zero, witch.localEulerAngles);
		Assert.Equal(tween.to, witch.localPosition);
		// The tween target's y must lie within -300 to 299 inclusive.
		Assert.InRange(tween.to.y, -300, 299);
	}

	[Fact]
	public void DuckBlinksOnItsOwn()
	{
		var duck = Find("duck").GetComponent<UISprite>();
		// The duck starts on frame duck3 and shows duck1 after 0.6 seconds with no command.
		Assert.Equal("duck3", duck.spriteName);
		Run("wait 0.6");
		Assert.Equal("duck1", duck.spriteName);
	}

	[Fact]
	public void ReloadRebuildsTheSceneAndKeepsTheAdsObject()
	{
		var home = Find("homescreen");
		// The ads object is captured before the reload. Afterwards the roots must hold exactly one
		// DialogAd, and it must be that same object, while homescreen is a new one.
		var ads = DialogAd.instance.gameObject;
		Run("tap reload");
		Assert.NotSame(home, Find("homescreen"));
		Assert.Single(Host.Roots, t => t.GetComponent<DialogAd>() != null);
		Assert.Same(ads, DialogAd.instance.gameObject);
	}

	[Fact]
	public void GoalPopupShowsTheNextLevelAndContinueResumesIt()
	{
		StartRound();
		// CatchTenth makes the caught candy the tenth of level 1, so the popup shows day 2 with a
		// goal of 20.
		CatchTenth();
		Assert.Equal("2", Find("day").GetComponent<UILabel>().text);
		Assert.Equal("20", Find("goal").GetComponent<UILabel>().text);
		// Half a second after continue, the popup is gone and candies fall again.
		Run("tap continue", "wait 0.5");
		Assert.Null(Find("nextlevel"));
		Assert.NotEmpty(Candies);
	}

	[Fact]
	public void GoalhomeEndsTheRound()
	{
		StartRound();
		CatchTenth();
		// Tapping goalhome instead of continue removes the game object and returns to homescreen.
		Run("tap goalhome");
		Assert.Null(Find("game"));
		Assert.NotNull(Find("homescreen"));
	}
}
