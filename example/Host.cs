// The host's part, in Unity's place: starts the game at "splash", reads one command a line, runs
// frames on the engine stand-in (stubs/UnityEngine) and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host
{
	static readonly Touch[] noTouch = new Touch[0];
	static readonly string[] noKey = new string[0];
	readonly List<string> output = new List<string>();
	Dictionary<Component, string> shown = new Dictionary<Component, string>();
	int loads;

	public static void Main()
	{
		Host host = new Host(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "wigo"));
		Console.Write(host.Run(string.Empty));
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try
			{
				Console.Write(host.Run(line));
			}
			catch(Exception e)
			{
				// A mistyped command is told, and the game goes on.
				Console.WriteLine(e.Message);
			}
		}
	}

	/// <summary>
	/// A new run of the game, saving in dataPath.
	/// </summary>
	public Host(string dataPath)
	{
		Engine.Reset();
		Directory.CreateDirectory(dataPath);
		Application.persistentDataPath = dataPath;
		Engine.sceneBuilder = Scenes.Build;
		Debug.logged = line => { if(!(line.StartsWith("error") && output.Contains(line))) output.Add(line); };
		AudioSource.started = source => { if(source.enabled && !source.mute) output.Add("sound " + source.clip.name); };
		Engine.Load("splash");
		settle();
	}

	/// <summary>
	/// Carries out one command and gives back what it printed (and what came before it, unread).
	/// </summary>
	public string Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch(w.Length == 0 ? string.Empty : w[0])
		{
			case "": break;
			case "wait": frames(seconds(w[1]), noTouch); break;
			case "tap": press(w.Length > 2 ? new Vector2(seconds(w[1]), seconds(w[2])) : centre(w[1]), 0); break;
			case "hold": press(centre(w[1]), seconds(w[2])); break;
			case "key":
				frame(noTouch, new[] { w[1] }, new[] { w[1] }, noKey);
				frame(noTouch, noKey, noKey, new[] { w[1] });
				break;
			case "enter": contact(w[1], w[2], "OnTriggerEnter2D"); break;
			case "stay": contact(w[1], w[2], "OnTriggerStay2D"); break;
			case "leave": contact(w[1], w[2], "OnTriggerExit2D"); break;
			case "bump": contact(w[1], w[2], "OnCollisionEnter2D"); break;
			case "load":
				Engine.Load(w[1]);
				settle();
				break;
			case "look": look(); break;
			default: throw new ArgumentException("unknown command: " + line);
		}
		string printed = string.Concat(output.Select(l => l + "\n"));
		output.Clear();
		return printed;
	}

	static float seconds(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static GameObject find(string name)
	{
		GameObject o = GameObject.Find(name);
		if(o == null) throw new ArgumentException("no active object named " + name);
		return o;
	}

	static Vector2 centre(string name)
	{
		Rect r = find(name).GetComponent<GUITexture>().pixelInset;
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}

	void press(Vector2 at, float held)
	{
		frame(new[] { new Touch { position = at, phase = TouchPhase.Began } }, noKey, noKey, noKey);
		frames(held, new[] { new Touch { position = at, phase = TouchPhase.Stationary } });
		frame(new[] { new Touch { position = at, phase = TouchPhase.Ended } }, noKey, noKey, noKey);
	}

	void frames(float time, Touch[] touches)
	{
		for(int i = 0; i < Mathf.RoundToInt(time / Time.deltaTime); i++) frame(touches, noKey, noKey, noKey);
	}

	void frame(Touch[] touches, string[] down, string[] held, string[] up)
	{
		if(Engine.quit) return;
		Input.Set(touches, down, held, up);
		Engine.Frame();
		Input.Set(noTouch, noKey, noKey, noKey);
		settle();
	}

	/// <summary>
	/// The two objects touch: each is sent the message with the other's collider or collision.
	/// </summary>
	void contact(string a, string b, string message)
	{
		GameObject first = find(a);
		GameObject second = find(b);
		Engine.Send(first, message, touching(second, message));
		Engine.Send(second, message, touching(first, message));
		frame(noTouch, noKey, noKey, noKey);
	}

	static object touching(GameObject o, string message)
	{
		if(message == "OnCollisionEnter2D") return new Collision2D { gameObject = o };
		return o.GetComponent<Collider2D>() ?? o.AddComponent<Collider2D>();
	}

	void settle()
	{
		// A scene loaded in the frame gets one more frame (Awake, Start) before it is shown.
		if(Engine.loads != loads)
		{
			loads = Engine.loads;
			output.Add("scene " + Application.loadedLevelName);
			shown.Clear();
			Engine.Frame();
		}
		Dictionary<Component, string> now = new Dictionary<Component, string>();
		foreach(GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
		{
			foreach(Behaviour c in o.GetComponents<Behaviour>())
			{
				string state = showing(c);
				if(state != null) now[c] = state;
			}
		}
		foreach(KeyValuePair<Component, string> p in now)
		{
			string before;
			if(!shown.TryGetValue(p.Key, out before) || before != p.Value) output.Add(p.Key.gameObject.name + (p.Value == string.Empty ? " shown" : ": " + p.Value));
		}
		foreach(Component c in shown.Keys.Where(c => !now.ContainsKey(c))) output.Add(c.gameObject.name + " hidden");
		shown = now;
		if(Engine.quit) output.Add("quit");
	}

	/// <summary>
	/// What a text, GUI texture or sprite shows, empty for blank art, or null when nothing shows.
	/// </summary>
	static string showing(Behaviour c)
	{
		GUIText text = c as GUIText;
		GUITexture gui = c as GUITexture;
		SpriteRenderer sprite = c as SpriteRenderer;
		// A text is printed when it changes even while hidden, as TitleScreen sets its labels.
		if(text != null && text.text != string.Empty) return "\"" + text.text.TrimEnd('\n').Replace("\n", " | ") + "\"" + (text.enabled && text.color.a > 0 ? string.Empty : " (hidden)");
		if(!c.enabled) return null;
		if(gui != null && gui.color.a > 0) return gui.texture == null ? string.Empty : "texture " + gui.texture.name;
		if(sprite != null && sprite.color.a > 0) return sprite.sprite == null ? string.Empty : "sprite " + sprite.sprite.name;
		return null;
	}

	void look()
	{
		foreach(GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
		{
			List<string> seen = new List<string> { o.name + " " + (Vector2)o.transform.position };
			if(o.transform.localScale.x < 0) seen.Add("flipped");
			foreach(Behaviour c in o.GetComponents<Behaviour>())
			{
				string state = showing(c);
				if(!string.IsNullOrEmpty(state)) seen.Add(state);
				SpriteRenderer sprite = c as SpriteRenderer;
				if(state != null && sprite != null && sprite.color.a < 1) seen.Add(string.Format(CultureInfo.InvariantCulture, "alpha {0:0.00}", sprite.color.a));
				Animator anim = c as Animator;
				if(anim != null) seen.Add(("anim " + anim.state + string.Concat(anim.bools.Where(b => b.Value).Select(b => " " + b.Key))).Trim());
				AudioSource audio = c as AudioSource;
				if(audio != null && audio.isPlaying) seen.Add("playing " + audio.clip.name);
			}
			output.Add(string.Join(", ", seen));
		}
	}
}
