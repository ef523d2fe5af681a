/*
 * Loads a room with Game.At and drives it through Run with commands such as enter, stay, leave,
 * bump and wait. Each test then searches the returned text for sprite changes, sounds and scene
 * loads. Opened is the shared check for success, and Roll repeats dice taps until a wanted face
 * comes up.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Each room's puzzle, solved and failed; the exit shows only when the lever finds it solved.
/// </summary>
public class PuzzleTests
{
	static bool Opened(Game game)
	{
		// Waits 0.4 s, then touches the lever with the probe. Only output that shows the exit
		// taking its stairsUp sprite counts as opened.
		return game.Run("wait 0.4", "enter WRef lever").Contains("exit: sprite stairsUp");
	}

	static void Roll(Game game, string dice, int face)
	{
		// Dice results are random, so this taps and waits 0.5 s, up to 300 times, and then asserts
		// that the face did come up.
		for(int i = 0; i < 300 && GameObject.Find(dice).GetComponent<DiceRolling>().result != face; i++)
			game.Run("enter WRef " + dice, "wait 0.5");
		Assert.Equal(face, GameObject.Find(dice).GetComponent<DiceRolling>().result);
	}

	[Fact]
	public void DiceOfThreeThreeThreeOpenTheExit()
	{
		Game game = Game.At("lvl02");
		Roll(game, "dice1", 3);
		Roll(game, "dice2", 3);
		Assert.False(Opened(game));
		Roll(game, "dice3", 3);
		Assert.True(Opened(game));
	}

	[Fact]
	public void DiceOfSixSixSixCallTheGhost()
	{
		Game game = Game.At("lvl02");
		Roll(game, "dice1", 6);
		Roll(game, "dice2", 6);
		Roll(game, "dice3", 6);
		// Six, six, six makes the lever play the error sound and show the ghost instead of the
		// exit; a second later the ghost is hidden.
		string called = game.Run("enter WRef lever");
		Assert.Contains("sound error", called);
		Assert.Contains("ghost: sprite ghost", called);
		Assert.DoesNotContain("exit", called);
		Assert.Contains("ghost hidden", game.Run("wait 1"));
	}

	[Theory]
	[InlineData("lvl03")]
	[InlineData("lvl07")]
	public void TheBallOnTheIronSwitchOpensTheExitAndTheLeverReturnsIt(string room)
	{
		Game game = Game.At(room);
		Assert.DoesNotContain("exit", game.Run("enter ironSwitch Wigo"));
		game.Run("bump ball Wigo");
		// Wigo on the switch does nothing, and bumping only starts the ball, so the test puts the
		// ball on the switch's spot at (4, 2) itself.
		GameObject.Find("ball").transform.position = new Vector3(4, 2, 0);
		Assert.Contains("exit: sprite stairsUp", game.Run("enter ironSwitch ball"));
		// The lever then plays ballStop, returns the ball to the origin, and is back on leverOff
		// within 0.4 s.
		string back = game.Run("enter WRef lever");
		Assert.Contains("sound ballStop", back);
		Assert.StartsWith("ball (0.00, 0.00)", game.Look("ball"));
		Assert.Contains("lever: sprite leverOff", game.Run("wait 0.4"));
	}

	[Fact]
	public void PianistsEachOnTheirFloorOpenTheExit()
	{
		Game game = Game.At("lvl04");
		// pianist2 also stays on flr1, and that one wrong pairing keeps the exit shut until
		// pianist1 stays there.
		game.Run("stay flr1 pianist2", "stay flr2 pianist2", "stay flr3 pianist3");
		Assert.False(Opened(game));
		game.Run("stay flr1 pianist1");
		Assert.True(Opened(game));
	}

	[Fact]
	public void TheClockOpensTheExitOnlyAtTwelveFifteenOrEighteenOClock()
	{
		Game game = Game.At("lvl05");
		Clock clock = GameObject.Find("clock").GetComponent<Clock>();
		// Disabled so the clock no longer changes the hour and minute that the test writes. 15:01
		// and 13:00 fail, while 18:00 opens the exit.
		clock.enabled = false;
		clock.hour = "15";
		clock.minute = "01";
		Assert.False(Opened(game));
		clock.hour = "13";
		clock.minute = "00";
		Assert.False(Opened(game));
		clock.hour = "18";
		Assert.True(Opened(game));
	}

	[Fact]
	public void CurtainsBAndEAloneOpenTheExit()
	{
		Game game = Game.At("lvl06");
		game.Run("enter WRef curtains1b", "enter WRef curtains1e", "enter WRef curtains1c");
		Assert.Contains("sprite curtainsOn", game.Look("curtains1c"));
		Assert.False(Opened(game));
		Assert.Contains("curtains1c: sprite curtainsOff", game.Run("enter WRef curtains1c"));
		Assert.True(Opened(game));
	}

	[Fact]
	public void CardsOneThreeFourTwoOpenTheExit()
	{
		Game game = Game.At("lvl08");
		// The decks get 1, 3, 4 and 2 taps in order. The lever is tried before deck4's second tap,
		// which is the one that shows the diamond.
		string[] taps = { "deck1", "deck2", "deck2", "deck2", "deck3", "deck3", "deck3", "deck3", "deck4" };
		foreach(string deck in taps) game.Run("enter WRef " + deck);
		Assert.False(Opened(game));
		Assert.Contains("deck4: sprite diamond", game.Run("enter WRef deck4"));
		Assert.True(Opened(game));
	}

	[Fact]
	public void RingsThreeThreeTwoOpenTheExitAndAWrongOrderStartsOver()
	{
		Game game = Game.At("lvl09");
		Assert.Contains("sound ring3", game.Run("enter WRef ring3"));
		// ring3, ring2, ring3 is a wrong order: the lever plays error and empties
		// ObjListener.sequence, so 3, 3, 2 is then entered from scratch.
		game.Run("enter WRef ring2", "enter WRef ring3");
		string wrong = game.Run("enter WRef lever");
		Assert.Contains("sound error", wrong);
		Assert.Equal(string.Empty, ObjListener.sequence);
		game.Run("enter WRef ring3", "enter WRef ring3", "enter WRef ring2");
		Assert.True(Opened(game));
	}

	[Fact]
	public void QueensOnEveryASquareOrEveryBSquareOpenTheExit()
	{
		Game game = Game.At("lvl10");
		game.Run("stay chessCheckA1 queen1", "stay chessCheckA2 queen2", "stay chessCheckA3 queen3", "stay chessCheckB4 queen4");
		Assert.False(Opened(game));
		game.Run("stay chessCheckA4 queen4");
		Assert.True(Opened(game));

		game.Run("load lvl10", "stay chessCheckB1 queen1", "stay chessCheckB2 queen2", "stay chessCheckB3 queen3", "stay chessCheckB4 queen4");
		Assert.True(Opened(game));
	}

	[Fact]
	public void ElementsEachOnTheirSquareOpenTheExit()
	{
		Game game = Game.At("lvl11");
		// Leaving chess4 takes fire's match back, so the exit stays shut until fire stays on it
		// again.
		game.Run("stay chess1 water", "stay chess2 earth", "stay chess3 wind", "stay chess4 fire", "leave chess4 fire");
		Assert.False(Opened(game));
		game.Run("stay chess4 fire");
		Assert.True(Opened(game));
	}
}
