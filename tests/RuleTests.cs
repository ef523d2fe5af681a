/*
 * Calls the components directly after Game.At has loaded a scene, so TextItems.txt, BooksMenu.menu
 * and WigoGame's static settings are the live ones; the Utils test needs no scene at all.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the game rests on: TextItems' pages and languages, BooksMenu's wrapping and
/// Utils' sizing.
/// </summary>
public class RuleTests
{
	[Fact]
	public void TextItemsCutsTextsIntoPagesOfThreeLines()
	{
		Game.At("title");
		// Text 207 gives four pages of up to three lines each, with every line ending in a
		// newline; the last page holds a single line.
		TextItems.txt.setId(207);
		Assert.Equal(4, TextItems.txt.strings.Count);
		Assert.Equal("Your father? He did not!\nI did kidnap the wife of\nthis poor orc and take it\n", TextItems.txt.strings[0]);
		Assert.Equal("This war must end.\n", TextItems.txt.strings[3]);

		TextItems.txt.setId(12);
		Assert.Equal(new[] { "Fairies are magical creatures\nthat can take different shapes.\n" }, TextItems.txt.strings);
		TextItems.txt.setId(2);
		Assert.Single(TextItems.txt.strings);

		// A negative id still gives text but no pages and no title, and an unknown id such as 99
		// gives empty text.
		TextItems.txt.setId(-33);
		Assert.StartsWith("- In war times", TextItems.txt.text);
		Assert.Empty(TextItems.txt.strings);
		Assert.Equal(string.Empty, TextItems.txt.title);

		TextItems.txt.setId(99);
		Assert.Equal(string.Empty, TextItems.txt.text);
	}

	[Fact]
	public void TextItemsSpeaksTheSavedLanguage()
	{
		Game game = Game.At("title");
		Assert.Equal(TextItems.lang.lEn, TextItems.txt.language);
		TextItems.txt.setId(4);
		Assert.Equal("GREEN BOOK:", TextItems.txt.title);
		Assert.Equal(2, TextItems.txt.strings.Count);

		// Language 1 gives Spanish titles and, for text 4, one page instead of two. The saved
		// language takes effect only on the next load.
		WigoGame.setLanguage(1);
		game.Run("load title");
		TextItems.txt.setId(4);
		Assert.Equal("LIBRO VERDE:", TextItems.txt.title);
		Assert.Single(TextItems.txt.strings);

		WigoGame.setLanguage(2);
		game.Run("load title");
		Assert.Equal(TextItems.lang.lEs, TextItems.txt.language);
	}

	[Fact]
	public void BooksMenuWrapsBooksAndPages()
	{
		Game game = Game.NewGameAt("lvl01");
		game.Run("key Escape", "tap pauseBooks");
		// Page 1 wraps left to 7, and up from the green book wraps to book 5, red. Up moves back a
		// book and down moves forward, so two downs from purple pass red and reach green, where
		// curText is 1.
		Assert.Contains("bookPagTxt: \"pag 7 / 7\"", game.Run("tap bookArLeft"));
		Assert.Contains("bookPagTxt: \"pag 1 / 7\"", game.Run("tap bookArRight"));
		string fifth = game.Run("tap bookArUp");
		Assert.Contains("bookBook: texture redBook", fifth);
		Assert.Contains("bookTitleTxt: \"RED BOOK:\"", fifth);
		string fourth = game.Run("tap bookArUp", "tap bookArLeft");
		Assert.Contains("bookTitleTxt: \"PURPLE BOOK:\"", fourth);
		Assert.Contains("bookPagTxt: \"pag 10 / 10\"", fourth);
		Assert.Contains("bookBook: texture greenBook", game.Run("tap bookArDown", "tap bookArDown"));
		Assert.Equal(1, BooksMenu.menu.curText);
	}

	[Fact]
	public void UtilsScalesFontsAndGuiTexturesToTheScreen()
	{
		Assert.Equal(43, Utils.ScaledFontSize(20));
		GameObject group = new GameObject("group");
		GUITexture gui = new GameObject("button").AddComponent<GUITexture>();
		gui.transform.parent = group.transform;
		gui.pixelInset = new Rect(10, 20, 40, 12);
		// Both sides grow by 5.625 (12 to 67.5 and 40 to 225) while x and y stay. A second resize
		// leaves 67.5, so the sizes do not compound.
		Utils.ResizeGUITexturesInGroup(group, 128);
		Assert.Equal(10, gui.pixelInset.x);
		Assert.Equal(20, gui.pixelInset.y);
		Assert.Equal(67.5f, gui.pixelInset.height, 3);
		Assert.Equal(225f, gui.pixelInset.width, 3);
		Utils.ResizeGUITexturesInGroup(group, 720);
		Assert.Equal(67.5f, gui.pixelInset.height, 3);
	}
}
