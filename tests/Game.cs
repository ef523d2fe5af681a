using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A run of the game through the example's host, saving in a folder of its own.
/// </summary>
public sealed class Game
{
	public readonly string Dir;
	readonly Host host;

	public Game(string dir = null)
	{
		Dir = dir ?? Path.Combine(Path.GetTempPath(), "wigo-tests", Guid.NewGuid().ToString("N"));
		// A new process starts with these as the game declares them.
		WigoGame.backed = false;
		WigoGame.te = null;
		host = new Host(Dir);
		host.Run(string.Empty);
	}

	/// <summary>
	/// Runs the commands and gives back what they printed; a script's exception fails the test.
	/// </summary>
	public string Run(params string[] commands)
	{
		string printed = Tolerant(commands);
		Assert.DoesNotMatch(new Regex("(?m)^error "), printed);
		return printed;
	}

	public string Tolerant(params string[] commands)
	{
		return string.Concat(commands.Select(host.Run));
	}

	/// <summary>
	/// The object's line in what `look` prints.
	/// </summary>
	public string Look(string name)
	{
		return host.Run("look").Split('\n').FirstOrDefault(l => l.StartsWith(name + " ("));
	}

	public static Game At(string scene)
	{
		Game game = new Game();
		game.Run("load " + scene);
		return game;
	}

	/// <summary>
	/// From the title's New game, as a player starts, into the room.
	/// </summary>
	public static Game NewGameAt(string scene)
	{
		Game game = At("title");
		game.Run("wait 4", "tap GUINew", "load " + scene);
		return game;
	}
}
