// The host's part, in Unity's place: the objects of each scene, as the scene files would hold
// them, with blank art named for what it shows. Sizes of GUI textures are in design pixels
// (WigoGame.scrHeight high).
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds each scene's objects by name: every builder makes fresh GameObjects with blank sprites,
/// textures and clips, then adds the game's components to them, so a scene exists only once Build
/// has run for it.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Maps scene names to builders. The name ending gets only the shared controller and sound
	/// objects from Game(false), and the static constructor adds the rooms lvl01 to lvl11.
	/// </summary>
	static readonly Dictionary<string, Action> table = new Dictionary<string, Action>
	{
		{ "splash", Splash }, { "title", Title }, { "intro", Intro }, { "outTower", OutTower }, { "ending", () => Game(false) },
	};

	static Scenes()
	{
		for(int n = 1; n <= 11; n++)
		{
			// Each pass needs its own copy. A for loop's n is shared by all its lambdas, so once
			// the loop ends they would all see 12 and build Room(12).
			int level = n;
			// ToString("00") pads the number to two digits, so 1 gives lvl01 and 11 gives lvl11.
			table["lvl" + n.ToString("00")] = () => Room(level);
		}
	}

	public static void Build(string scene)
	{
		// An unknown name makes the Dictionary indexer throw KeyNotFoundException before any
		// object is made.
		table[scene]();
	}

	static void Splash()
	{
		// Every scene starts with the shared controller and sound objects, and only rooms pass
		// true.
		Game(false);
		// The logo has a zero-size inset and starts on the closed-eye texture; SplashScreen is
		// given the open-eye one, which ScreenTests sees shown later.
		Tex(null, "GUILogo", 0, 0, "eyeClosed");
		Obj("Splash").AddComponent<SplashScreen>().eyeOpen = new Texture { name = "eyeOpen" };
	}

	static void Title()
	{
		Game(false);
		Sound(Obj("bgMusic"), "titleMusic");
		GameObject options = Obj("GUIOptions");
		Tex(options, "GUIContinue", 40, 12);
		Tex(options, "GUINew", 40, 12);
		Tex(options, "GUISettings", 12, 12, "gear");
		GameObject title = Obj("GUITitle");
		Tex(title, "GUIGameTitle", 100, 40, "gameTitle");
		Tex(title, "GUITowerText", 60, 10, "towerText");
		Text(null, "GUIContinueTxt");
		Text(null, "GUINewGameTxt");
		Text(null, "GUIAbout");
		Obj("cloud1B", null, -4, 3);
		Obj("cloud2B", null, 0, 3.5f);
		Obj("cloud3B", null, 4, 3);
		Obj("TitleScreen").AddComponent<TitleScreen>();
		// This gives a background 100 by 80, the title label setTitleTxt, and four 60 by 12
		// buttons, each with a label such as setMusicTxt that the settings tests read.
		Menu("SettingsMenu", "setBg", 100, "setTitleTxt", "setLanguage", "setMusic", "setSound", "setBack").AddComponent<SettingsMenu>();
	}

	static void Intro()
	{
		Game(false);
		Tex(Obj("GUI"), "GUIArrow", 16, 8, "arrow");
		Text(null, "GUIStory");
		Obj("Introduction").AddComponent<Introduction>();
	}

	/// <summary>
	/// A room: Wigo and his probe, the touch controls, the overlays, the caption, the exit at x 6.4,
	/// the lever, the way back from lvl02 on, and the room's puzzle, its items tagged Items.
	/// </summary>
	static void Room(int level)
	{
		Game(true);
		Wigo();
		GameObject probe = Obj("WRef");
		probe.AddComponent<Rigidbody2D>();
		probe.AddComponent<WRef>();
		GameObject controls = Obj("GUIControls");
		controls.AddComponent<Controller>();
		// Each touch control is a GUI texture under GUIControls with a zero-size inset and no art.
		// The action, pause and try buttons each carry their own handler component.
		foreach(string arrow in new[] { "arrowUp", "arrowDown", "arrowRight", "arrowLeft" }) Tex(controls, arrow, 0, 0);
		Tex(controls, "actionButton", 0, 0).gameObject.AddComponent<ActionButton>();
		Tex(controls, "pauseButton", 0, 0).gameObject.AddComponent<PauseButton>();
		Tex(controls, "tryButton", 0, 0).gameObject.AddComponent<TryButton>();
		Overlays();
		GameObject caption = Obj("TitleText");
		// The caption's font is 20, against the default 10 that Text gives every other label.
		caption.AddComponent<GUIText>().fontSize = 20;
		caption.AddComponent<TitleText>();
		Obj("Scene1").AddComponent<Scene1>().currentLvl = level;
		GameObject camera = Obj("Main Camera");
		Sound(camera, "quake");
		camera.AddComponent<CameraShake>().shake = 1f;
		// The exit sits at (6.4, 4) with its renderer off, so it stays unseen until the room is
		// solved. The way back mirrors it at (-6.4, -4).
		SpriteRenderer exit = Spr("exit", 6.4f, 4, "stairsUp");
		exit.enabled = false;
		exit.gameObject.AddComponent<Appear>();
		exit.gameObject.AddComponent<NextLvl>();
		// The lever is drawn with one leverOff sprite, but onSpr and offSpr are separate blank
		// Sprites, because Art makes a new one on each call. turnBack is set in every room.
		Lever lever = Item<Lever>("lever", 5, -3, "leverOff");
		lever.onSpr = Art("leverOn");
		lever.offSpr = Art("leverOff");
		lever.turnBack = true;
		// Only lvl02 to lvl11 get the way back, so lvl01 has no object named back.
		if(level > 1) Spr("back", -6.4f, -4, "stairsDown").gameObject.AddComponent<BackLvl>();
		if(level == 1)
		{
			TextsCall sign = Item<TextsCall>("sign", -2, 2, "sign");
			sign.idxText = 202;
			Item<TextsCall>("scroll", 2, 2, "scroll").showUp = true;
			Item<HiddenSwitch>("hiddenSwitch", -5, 0, "wall");
			// Six blocks stand in a row at y -2: x = -5 + i runs from -4 for block1 to 1 for
			// block6.
			for(int i = 1; i <= 6; i++) Spr("block" + i, -5 + i, -2, "block");
		}
		if(level == 2)
		{
			for(int i = 1; i <= 3; i++)
			{
				// Three dice stand at x 2i - 4, which is -2, 0 and 2. Each one carries all six
				// face sprites r1 to r6 and its own roll sound.
				DiceRolling dice = Item<DiceRolling>("dice" + i, 2 * i - 4, 1, "dice");
				dice.gameObject.AddComponent<Animator>();
				Sound(dice.gameObject, "diceRoll");
				dice.r1 = Art("r1"); dice.r2 = Art("r2"); dice.r3 = Art("r3");
				dice.r4 = Art("r4"); dice.r5 = Art("r5"); dice.r6 = Art("r6");
			}
			Spr("ghost", 0, 3, "ghost").gameObject.AddComponent<Ghost>();
		}
		// lvl03 and lvl07 share one layout: the ball at the origin, a bare ironFlr object, and the
		// switch at (4, 2).
		if(level == 3 || level == 7)
		{
			GameObject ball = Spr("ball", 0, 0, "ironBall").gameObject;
			ball.AddComponent<Rigidbody2D>();
			Sound(ball, "ballRoll");
			ball.AddComponent<IronBall>();
			Obj("ironFlr", null, 0, 0);
			Spr("ironSwitch", 4, 2, "ironSwitch").gameObject.AddComponent<IronSwitch>();
		}
		if(level == 4 || level == 11)
		{
			// lvl04: each pianist on its floor mark; lvl11: each element on its square.
			string[] squares = level == 4 ? new[] { "flr1", "flr2", "flr3" } : new[] { "chess1", "chess2", "chess3", "chess4" };
			string[] pieces = level == 4 ? new[] { "pianist1", "pianist2", "pianist3" } : new[] { "water", "earth", "wind", "fire" };
			for(int i = 0; i < squares.Length; i++)
			{
				// Squares go at y 2 and x 2i - 3, giving -3, -1 and 1, plus 3 on lvl11. The piece
				// below each square, at y -1, gets the same id counting from 1, and only the
				// square has checkCorrect set.
				Identifier square = Spr(squares[i], 2 * i - 3, 2, squares[i]).gameObject.AddComponent<Identifier>();
				square.id = i + 1;
				square.checkCorrect = true;
				Box(pieces[i], 2 * i - 3, -1).AddComponent<Identifier>().id = i + 1;
			}
		}
		if(level == 5) Sound(Item<Clock>("clock", 0, 3, "clock").gameObject, "chime");
		if(level == 6)
		{
			foreach(char c in "abcdef")
			{
				// c - 'd' is char arithmetic, so curtains1a to curtains1f stand at x -3 to 2.
				Turner curtains = Item<Turner>("curtains1" + c, c - 'd', 3, "curtainsOff");
				curtains.onSpr = Art("curtainsOn");
				curtains.offSpr = Art("curtainsOff");
			}
		}
		if(level == 8)
		{
			for(int i = 1; i <= 4; i++)
			{
				// Decks stand at x -3, -1, 1 and 3, and c1 to c4 are heart, diamond, club and
				// spade.
				Deck deck = Item<Deck>("deck" + i, 2 * i - 5, 2, "cardBack");
				deck.c1 = Art("heart"); deck.c2 = Art("diamond"); deck.c3 = Art("club"); deck.c4 = Art("spade");
			}
		}
		if(level == 9)
		{
			for(int i = 1; i <= 3; i++)
			{
				ObjListener ring = Item<ObjListener>("ring" + i, 2 * i - 4, 2, "ring");
				ring.mark = i.ToString();
				Sound(ring.gameObject, "ring" + i);
			}
		}
		if(level == 10)
		{
			for(int i = 1; i <= 4; i++)
			{
				// Four A squares sit at y 2 and four B squares at y -2, with x from -2 to 1. The
				// queens sit between them at y 0, and the queen boxes get no Identifier.
				Spr("chessCheckA" + i, i - 3, 2, "square").gameObject.AddComponent<ChessChecker>();
				Spr("chessCheckB" + i, i - 3, -2, "square").gameObject.AddComponent<ChessChecker>();
				Box("queen" + i, i - 3, 0);
			}
		}
	}

	static void OutTower()
	{
		Game(false);
		Wigo();
		Overlays();
		Obj("grass").AddComponent<GrassBg>();
		Spr("fairy1", 2, 0, "fairy");
		Obj("OutTower").AddComponent<OutTower>();
	}

	/// <summary>
	/// In every scene: the game's settings and texts, and the kept sound effects and music.
	/// </summary>
	static void Game(bool inGame)
	{
		GameObject game = Obj("GameController");
		game.AddComponent<WigoGame>();
		game.AddComponent<Utils>().inGame = inGame;
		game.AddComponent<TextItems>();
		GameObject sounds = Obj("SoundEffects");
		// The shared AudioSource starts with no clip; SoundEffects gets its clips through the
		// fields set below.
		Sound(sounds, null);
		SoundEffects effects = sounds.AddComponent<SoundEffects>();
		effects.coin = Clip("coin");
		effects.coin2 = Clip("coin2");
		effects.error = Clip("error");
		effects.unlock1 = Clip("unlock1");
		effects.lader1 = Clip("lader1");
		effects.ballStop = Clip("ballStop");
		effects.splashScr = Clip("splashScr");
		GameObject music = Obj("InsideMusic");
		Sound(music, "insideMusic");
		music.AddComponent<InsideMusic>();
	}

	static void Wigo()
	{
		GameObject wigo = Spr("Wigo", 0, 0, "wigo").gameObject;
		wigo.AddComponent<Animator>();
		wigo.AddComponent<Rigidbody2D>();
		Sound(wigo, "swing");
		wigo.AddComponent<WigoController>().facingS = true;
	}

	/// <summary>
	/// The text boxes and menus over a room; BooksMenu before PauseMenu, which opens it.
	/// </summary>
	static void Overlays()
	{
		GameObject main = Obj("MainText");
		Tex(main, "mainTextBg", 200, 40);
		Text(main, "mainTextTitle");
		Text(main, "mainTextTxt");
		main.AddComponent<MainText>();
		GameObject msg = Obj("MsgText");
		Tex(msg, "msgTextBg", 160, 20);
		Text(msg, "msgTextTxt");
		msg.AddComponent<MsgText>();
		GameObject books = Obj("BooksMenu");
		Tex(books, "bookBg", 200, 100);
		Tex(books, "bookBack", 30, 12);
		Tex(books, "bookBook", 16, 16);
		foreach(string arrow in new[] { "bookArUp", "bookArDown", "bookArLeft", "bookArRight" }) Tex(books, arrow, 16, 16);
		foreach(string text in new[] { "bookBackTxt", "bookTitleTxt", "bookPagTxt", "bookTextTxt" }) Text(books, text);
		BooksMenu reader = books.AddComponent<BooksMenu>();
		reader.book1 = new Texture { name = "greenBook" };
		reader.book2 = new Texture { name = "blackBook" };
		reader.book3 = new Texture { name = "blueBook" };
		reader.book4 = new Texture { name = "purpleBook" };
		reader.book5 = new Texture { name = "redBook" };
		Menu("PauseMenu", "pauseBg", 80, null, "pauseContinue", "pauseRetry", "pauseBooks", "pauseQuit").AddComponent<PauseMenu>();
	}

	/// <summary>
	/// A menu's background, its title if any, and its buttons, each with a label named NAMETxt.
	/// </summary>
	static GameObject Menu(string name, string background, float width, string title, params string[] buttons)
	{
		GameObject menu = Obj(name);
		// Every menu background is 80 high whatever its width, and every button is 60 by 12.
		Tex(menu, background, width, 80);
		if(title != null) Text(menu, title);
		foreach(string button in buttons)
		{
			Tex(menu, button, 60, 12);
			Text(menu, button + "Txt");
		}
		return menu;
	}

	/// <summary>
	/// A box to push, with its move sound.
	/// </summary>
	static GameObject Box(string name, float x, float y)
	{
		// The box is drawn with art that has its own name, so queen1 uses a sprite named queen1.
		GameObject box = Spr(name, x, y, name).gameObject;
		box.AddComponent<Rigidbody2D>();
		Sound(box, "push");
		box.AddComponent<BoxPhysics>();
		return box;
	}

	static T Item<T>(string name, float x, float y, string art) where T : Component, new()
	{
		GameObject item = Spr(name, x, y, art).gameObject;
		item.tag = "Items";
		return item.AddComponent<T>();
	}

	static SpriteRenderer Spr(string name, float x, float y, string art)
	{
		SpriteRenderer sprite = Obj(name, null, x, y).AddComponent<SpriteRenderer>();
		sprite.sprite = Art(art);
		return sprite;
	}

	static GUITexture Tex(GameObject group, string name, float width, float height, string art = null)
	{
		GUITexture gui = Obj(name, group).AddComponent<GUITexture>();
		// The inset starts at (0, 0) with the design size. With no art the texture is never
		// assigned.
		gui.pixelInset = new Rect(0, 0, width, height);
		if(art != null) gui.texture = new Texture { name = art };
		return gui;
	}

	static void Text(GameObject group, string name)
	{
		Obj(name, group).AddComponent<GUIText>().fontSize = 10;
	}

	static void Sound(GameObject o, string clip)
	{
		o.AddComponent<AudioSource>().clip = clip == null ? null : Clip(clip);
	}

	static GameObject Obj(string name, GameObject group = null, float x = 0, float y = 0)
	{
		GameObject o = new GameObject(name);
		if(group != null) o.transform.parent = group.transform;
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static Sprite Art(string name)
	{
		// Each call makes a new blank Sprite, so two calls with the same name give two different
		// objects.
		return new Sprite { name = name };
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
}
