/*
 * Covers the screens outside the rooms (splash, title, intro and settings) and the saves that New
 * game and Continue read and write. new Game() starts at the splash and Game.At jumps to a named
 * scene. A second Game built on the same Dir sees the files the first one wrote.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void SplashShowsLogoThenOpenEyeWithSoundThenTitle()
	{
		Game game = new Game();
		// The logo shows between 0.4 and 0.6 s, the open eye and its sound come within the next
		// second, and the title loads within two more.
		Assert.DoesNotContain("GUILogo", game.Run("wait 0.4"));
		Assert.Contains("GUILogo: texture eyeClosed", game.Run("wait 0.2"));
		string eye = game.Run("wait 1");
		Assert.Contains("sound splashScr", eye);
		Assert.Contains("GUILogo: texture eyeOpen", eye);
		Assert.Contains("scene title", game.Run("wait 2"));
	}

	[Fact]
	public void TitleShowsTowerTitleAndButtonsInTurnWithContinueOnlyWhenSaved()
	{
		Game game = new Game();
		// The title builds up in turn: labels hidden at 1 s, the tower text by 2 s, the game title
		// by 3 s and the buttons by 4 s.
		Assert.Contains("GUINewGameTxt: \"New game\" (hidden)", game.Run("load title", "wait 1"));
		Assert.Contains("GUITowerText", game.Run("wait 1"));
		Assert.Contains("GUIGameTitle", game.Run("wait 1"));
		string buttons = game.Run("wait 1");
		Assert.Contains("GUINewGameTxt: \"New game\"\n", buttons);
		// Continue stays away while no level is saved; once level 3 is saved it shows, in Spanish
		// for language 1.
		Assert.DoesNotContain("GUIContinue", buttons);

		WigoGame.setLvl(3);
		WigoGame.setLanguage(1);
		string saved = game.Run("load title", "wait 4");
		Assert.Contains("GUIContinueTxt: \"Continuar\"\n", saved);
		Assert.Contains("GUINewGameTxt: \"Nuevo juego\"\n", saved);
	}

	[Fact]
	public void NewGameSavesLevelZeroRewritesTextsUnreadAndLoadsIntro()
	{
		Game game = Game.At("title");
		WigoGame.setLvl(5);
		WigoGame.clearTextsXml();
		WigoGame.markTextAsViewed(3);
		WigoGame.writeTextsXml();

		string printed = game.Run("load title", "wait 4", "tap GUINew");
		// New game plays coin, loads intro, saves level 0 and rewrites texts.xml with ids 1 to 40
		// all unread, dropping the mark on text 3.
		Assert.Contains("sound coin\nscene intro", printed);
		Assert.Equal(0, WigoGame.getLvl());
		TextElements saved = TextElements.Load(Path.Combine(game.Dir, "texts.xml"));
		Assert.Equal(Enumerable.Range(1, 40), saved.Texts.Select(t => t.id));
		Assert.DoesNotContain(saved.Texts, t => t.viewed);
	}

	[Fact]
	public void ContinueLoadsTheSavedRoomWithTheTextsRead()
	{
		Game first = Game.At("title");
		WigoGame.setLvl(4);
		WigoGame.clearTextsXml();
		WigoGame.markTextAsViewed(7);
		WigoGame.writeTextsXml();

		Game next = new Game(first.Dir);
		Assert.Contains("scene lvl04", next.Run("load title", "wait 4", "tap GUIContinue"));
		// markTextAsViewed(7) set Texts[6], so ids run one above their indexes.
		Assert.True(WigoGame.te.Texts[6].viewed);
		Assert.False(WigoGame.te.Texts[5].viewed);

		File.Delete(Path.Combine(first.Dir, "texts.xml"));
		Game fresh = new Game(first.Dir);
		// With texts.xml gone, Continue still loads the room and writes a fresh file of 40
		// entries.
		Assert.Contains("scene lvl04", fresh.Run("load title", "wait 4", "tap GUIContinue"));
		Assert.True(File.Exists(Path.Combine(first.Dir, "texts.xml")));
		Assert.Equal(40, WigoGame.te.Texts.Length);
	}

	[Fact]
	public void SettingsSwitchLanguageMusicAndSoundAndBackReloadsTheTitle()
	{
		Game game = Game.At("title");
		string opened = game.Run("wait 4", "tap GUISettings");
		Assert.Contains("setMusicTxt: \"Music: On\"", opened);

		string spanish = game.Run("tap setLanguage");
		Assert.Contains("setTitleTxt: \"Opciones\"", spanish);
		Assert.Contains("setBackTxt: \"Regresar\"", spanish);
		Assert.Equal(1, WigoGame.getLanguage());

		// The music switch mutes bgMusic at once, and the mute lasts through the title reload
		// until the switch is tapped again.
		Assert.Contains("setMusicTxt: \"Música: No\"", game.Run("tap setMusic"));
		Assert.Equal(1, WigoGame.getBlockMusic());
		Assert.True(GameObject.Find("bgMusic").GetComponent<AudioSource>().mute);

		game.Run("tap setSound");
		Assert.Equal(1, WigoGame.getBlockSound());
		string back = game.Run("tap setBack", "wait 4");
		// With sound blocked, the reload plays nothing.
		Assert.DoesNotContain("sound", back);
		Assert.Contains("scene title", back);
		Assert.Contains("GUINewGameTxt: \"Nuevo juego\"\n", back);
		Assert.True(GameObject.Find("bgMusic").GetComponent<AudioSource>().mute);

		game.Run("tap GUISettings", "tap setMusic");
		Assert.False(GameObject.Find("bgMusic").GetComponent<AudioSource>().mute);
	}

	[Fact]
	public void StoryTurnsThreePagesThenSetsLevelOneAndLoadsTheFirstRoom()
	{
		Game game = new Game();
		Assert.Contains("GUIStory: \"- My wife", game.Run("load intro", "wait 1"));
		// Each tap turns a page with a coin sound; the third tap sets level 1 and loads lvl01.
		string second = game.Run("tap 600 300");
		Assert.Contains("tallest building known in the | continent. I trust that at the | top of the tower I will find | the way to her.\" (hidden)", second);
		Assert.Contains("sound coin", second);
		Assert.Contains("GUIStory: \"- In war times", game.Run("wait 1", "tap 600 300"));
		Assert.Contains("scene lvl01", game.Run("tap 600 300"));
		Assert.Equal(1, WigoGame.getLvl());
	}

	[Fact]
	public void EscapeOutsideARoomQuits()
	{
		Game game = Game.At("title");
		Assert.EndsWith("quit\n", game.Run("key Escape"));
	}
}
