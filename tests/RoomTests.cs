/*
 * Checks what every room shares rather than its puzzle: the caption and music on entry, walking
 * and the probe, the text and message boxes, the exit and the way back, the pause and books menus,
 * the closing scene and Wigo's death. Each test loads a scene with Game.At or Game.NewGameAt and
 * drives it with Run, or with Input.Set plus Engine.Frame. It then reads the returned text, Look,
 * or the components' static instances.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RoomTests
{
	static float WigoX()
	{
		return WigoController.wigo.transform.position.x;
	}

	[Fact]
	public void RoomStartShowsItsNameAndPlaysTheMusicThatTheTitleStops()
	{
		Game game = Game.At("lvl03");
		Assert.Equal(3, WigoGame.puzLvl);
		// The caption is still showing at 4.5 s and hidden by 5.1 s.
		Assert.DoesNotContain("TitleText: \"Iron Stand\" (hidden)", game.Run("wait 4.5"));
		Assert.Contains("TitleText: \"Iron Stand\" (hidden)", game.Run("wait 0.6"));
		Assert.True(InsideMusic.Instance.GetComponent<AudioSource>().isPlaying);
		SoundEffects effects = SoundEffects.Instance;
		// Moving to another room keeps the music playing without restarting it and keeps the same
		// SoundEffects; loading the title stops the music.
		Assert.DoesNotContain("sound insideMusic", game.Run("load lvl04"));
		Assert.Same(effects, SoundEffects.Instance);
		game.Run("load title");
		Assert.False(InsideMusic.Instance.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void WalkingMovesTurnsAndAnimatesWigoUntilReleased()
	{
		Game game = Game.At("lvl01");
		game.Run("hold arrowRight 0.5");
		// Holding right starts the walk and turns Wigo east from his south-facing idle.
		Assert.Contains("anim wIdleS isWalkingE", game.Look("Wigo"));
		game.Run("wait 0.1");
		float x = WigoX();
		Assert.True(x > 1);
		game.Run("wait 0.5");
		// Once the hold ends Wigo stops: x matches to one decimal place and the walk flag is gone.
		Assert.Equal(x, WigoX(), 1);
		Assert.DoesNotContain("isWalkingE", game.Look("Wigo"));
		game.Run("hold arrowLeft 0.2", "wait 0.1");
		Assert.True(WigoX() < x);
		Assert.Contains("flipped", game.Look("Wigo"));
		game.Run("hold arrowUp 0.2", "wait 0.1");
		Assert.True(WigoController.wigo.facingN);
		Assert.True(WigoController.wigo.transform.position.y > 0.5f);
	}

	[Fact]
	public void ATapInTheRightThirdSendsTheProbeAndTheItemItReachesActs()
	{
		Game game = Game.At("lvl08");
		// A tap at x 800 gives no action but one at 900 does, and the probe then lands below Wigo,
		// who faces south.
		Assert.DoesNotContain("sound swing", game.Run("tap 800 300"));
		string action = game.Run("tap 900 300");
		Assert.Contains("sound swing", action);
		Assert.Contains("anim wActionS", game.Look("Wigo"));
		Assert.True(WRef.wref.transform.position.y < 0);
		Assert.Contains("deck1: sprite heart", game.Run("enter WRef deck1"));
	}

	[Fact]
	public void ReadingTurnsPagesByTapsClosesAfterTheLastAndMarksAFirstRead()
	{
		Game game = Game.NewGameAt("lvl01");
		string sign = game.Run("enter WRef sign");
		Assert.Contains("mainTextTitle: \"SIGN:\"", sign);
		// The sign's box sits low, with inset y under 100, while the scroll's box sits high, over
		// 400.
		Assert.True(GameObject.Find("mainTextBg").GetComponent<GUITexture>().pixelInset.y < 100);
		Assert.Contains("mainTextTxt: \"It is said that reading will help | anyone who dares to escape from | this tower.\"", sign);
		// Any tap turns the page, one on the pad too, and Wigo stays.
		Assert.Contains("mainTextTxt: \"Not all the clues are in the same | floor.\"", game.Run("hold arrowRight 0.2"));
		// x still being 0 proves that the press turned the page rather than moving Wigo.
		Assert.Equal(0, WigoX());
		Assert.Contains("mainTextTxt hidden", game.Run("tap 600 600"));
		game.Run("hold arrowRight 0.2");
		Assert.True(WigoX() > 0);

		string scroll = game.Run("enter WRef scroll");
		Assert.Contains("sound coin2", scroll);
		Assert.Contains("mainTextTitle: \"GREEN BOOK:\"", scroll);
		Assert.True(GameObject.Find("mainTextBg").GetComponent<GUITexture>().pixelInset.y > 400);
		Assert.True(WigoGame.te.Texts[0].viewed);
		// Only the first read of the scroll, which marks Texts[0] viewed, plays coin2.
		Assert.DoesNotContain("sound coin2", game.Run("tap 600 300", "enter WRef scroll"));
	}

	[Fact]
	public void MessagesTellTheTimeAndTheHiddenSwitchRemovesTheBlocks()
	{
		Game game = Game.At("lvl05");
		Assert.Matches(new Regex("msgTextTxt: \"Time is [0-2][0-9]:[0-5][0-9]\""), game.Run("enter WRef clock"));
		Assert.Contains("msgTextTxt hidden", game.Run("tap 600 300"));

		game.Run("load lvl01");
		string found = game.Run("enter WRef hiddenSwitch");
		Assert.Contains("msgTextTxt: \"You found a switch.\"", found);
		Assert.Contains("sound unlock1", found);
		// The hidden switch hides all six blocks and keeps Wigo still until the message is tapped
		// away.
		for(int i = 1; i <= 6; i++) Assert.Contains("block" + i + " hidden", found);
		Assert.False(WigoController.wigo.allowMove);
		game.Run("tap 600 300");
		Assert.True(WigoController.wigo.allowMove);
	}

	[Fact]
	public void ATouchThatBeganBeforeABoxShowedDoesNotCloseIt()
	{
		Game game = Game.At("lvl01");
		string[] none = new string[0];
		foreach(string item in new[] { "sign", "hiddenSwitch" })
		{
			// The touch that made Wigo act is still down when the item opens its box.
			Input.Set(new[] { new Touch { position = new Vector2(1200, 300), phase = TouchPhase.Began } }, none, none, none);
			Engine.Frame();
			game.Run("enter WRef " + item);
			Input.Set(new[] { new Touch { position = new Vector2(1200, 300), phase = TouchPhase.Ended } }, none, none, none);
			Engine.Frame();
			// The empty result shows that the touch's end changed nothing. Two taps then close
			// either box, because the sign has two pages.
			Assert.Equal(string.Empty, game.Run("wait 0.1"));
			game.Run("tap 600 300", "tap 600 300");
			Assert.False(MainText.txt.isVisible || MsgText.msg.isVisible);
		}
	}

	[Fact]
	public void TheExitShowsWhenSolvedAndEnteringItSavesAndGoesUpARoom()
	{
		Game game = Game.NewGameAt("lvl01");
		Assert.DoesNotContain("scene", game.Run("enter exit Wigo"));
		string solved = game.Run("enter WRef lever");
		Assert.Contains("sound quake", solved);
		Assert.Contains("exit: sprite stairsUp", solved);
		Assert.Contains("sound unlock1", game.Run("wait 1.1"));
		// Deleting texts.xml proves that going up writes it again.
		File.Delete(Path.Combine(game.Dir, "texts.xml"));

		string up = game.Run("enter exit Wigo");
		Assert.Contains("sound lader1", up);
		Assert.Contains("scene lvl02", up);
		Assert.Equal(2, WigoGame.getLvl());
		Assert.True(File.Exists(Path.Combine(game.Dir, "texts.xml")));
	}

	[Fact]
	public void TheWayBackLoadsTheRoomBelowWithWigoBesideItsExit()
	{
		Game game = Game.At("lvl03");
		string back = game.Run("enter back Wigo");
		Assert.Contains("sound lader1", back);
		Assert.Contains("scene lvl02", back);
		Assert.True(WigoGame.backed);
		// The room below puts Wigo at (4.8, 4), beside its exit at (6.4, 4), facing east.
		Assert.StartsWith("Wigo (4.80, 4.00), sprite wigo, anim wIdleE", game.Look("Wigo"));
	}

	[Fact]
	public void PauseOpensFromButtonsAndEscapeWithContinueRetryBooksAndQuit()
	{
		Game game = Game.At("lvl01");
		Assert.Contains("pauseRetryTxt: \"Retry\"", game.Run("key Escape"));
		Assert.False(WigoController.wigo.allowMove);
		Assert.Contains("pauseBg hidden", game.Run("tap pauseContinue"));
		Assert.True(WigoController.wigo.allowMove);

		Assert.Contains("pauseBg shown", game.Run("tap pauseButton"));
		string books = game.Run("tap pauseBooks");
		Assert.Contains("bookBg shown", books);
		// Books replaces the pause menu and keeps Wigo still, and Back gives his actions back.
		Assert.Contains("pauseBg hidden", books);
		Assert.False(WigoController.wigo.allowMove);
		Assert.Contains("bookBg hidden", game.Run("tap bookBack"));
		Assert.True(WigoController.wigo.allowAction);

		Assert.Contains("pauseBg shown", game.Run("tap tryButton"));
		Assert.Contains("scene lvl01", game.Run("tap pauseRetry"));
		Assert.Contains("scene title", game.Run("key Escape", "tap pauseQuit"));
	}

	[Fact]
	public void BooksShowReadEntriesWholeAndUnreadOnesByTitleAndPage()
	{
		Game game = Game.NewGameAt("lvl01");
		game.Run("enter WRef scroll", "tap 600 300");
		string read = game.Run("key Escape", "tap pauseBooks");
		Assert.Contains("bookBook: texture greenBook", read);
		Assert.Contains("bookTitleTxt: \"GREEN BOOK:\"", read);
		Assert.Contains("bookPagTxt: \"pag 1 / 7\"", read);
		Assert.Contains("bookTextTxt: \"Middle class orcs are the | working class, most are honest | and hardworking.\"", read);
		string unread = game.Run("tap bookArRight");
		Assert.Contains("bookPagTxt: \"pag 2 / 7\"", unread);
		// Unread pages still count toward the total and show their page number, but their text is
		// hidden.
		Assert.Contains("bookTextTxt hidden", unread);
		Assert.Contains("bookBackTxt: \"Back\"", read);
	}

	[Fact]
	public void TheClosingSceneShowsThreeTextsFadesTheFairyInThenEnds()
	{
		Game game = Game.At("lvl11");
		// Level 11 is saved first; entering the exit then loads outTower and leaves the level at
		// 11.
		WigoGame.setLvl(11);
		game.Run("stay chess1 water", "stay chess2 earth", "stay chess3 wind", "stay chess4 fire", "enter WRef lever");
		Assert.Contains("scene outTower", game.Run("enter exit Wigo"));
		Assert.Equal(11, WigoGame.getLvl());

		Assert.Contains("mainTextTitle: \"GIRL:\"", game.Run("wait 2"));
		string second = game.Run("tap 10 10", "wait 0.5");
		Assert.Contains("mainTextTitle: \"CORONYA:\"", second);
		Assert.Contains("fairy1: sprite fairy", second);
		Assert.EndsWith("alpha 0.50", game.Look("fairy1"));
		// Four more taps bring up the text that starts "As for you". The ending scene loads
		// between 1.9 and 2.1 s after the last three taps.
		string third = game.Run("tap 10 10", "tap 10 10", "tap 10 10", "tap 10 10", "wait 0.1");
		Assert.Contains("mainTextTxt: \"As for you", third);
		Assert.DoesNotContain("scene", game.Run("tap 10 10", "tap 10 10", "tap 10 10", "wait 1.9"));
		Assert.Contains("scene ending", game.Run("wait 0.2"));
	}

	[Fact]
	public void WigosDeathPlaysAndRemovesHimAfterTwoSeconds()
	{
		Game game = Game.At("lvl01");
		WigoController.wigo.death();
		game.Run("wait 1.9");
		Assert.Contains("isDead", game.Look("Wigo"));
		// About 2 s after death() Wigo is gone, and both the object and the static reference are
		// null.
		Assert.Contains("Wigo hidden", game.Tolerant("wait 0.2"));
		Assert.Null(game.Look("Wigo"));
		Assert.Null(WigoController.wigo);
	}
}
