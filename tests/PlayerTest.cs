using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the player as a user does, commands on its standard input, in a folder of the test's own, where the saved
/// PlayerPrefs stay from one run to the next.
/// </summary>
public abstract class PlayerTest : IDisposable
{
	private readonly string folder = Directory.CreateTempSubdirectory("player").FullName;

	public void Dispose()
	{
		Directory.Delete(folder, true);
	}

	/// <summary>
	/// Everything the player printed for these commands.
	/// </summary>
	protected string Play(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "player.dll"));
		using Process player = Process.Start(start);
		player.StandardInput.Write(string.Join("\n", commands) + "\n");
		player.StandardInput.Close();
		string output = player.StandardOutput.ReadToEnd();
		player.WaitForExit();
		return output;
	}

	/// <summary>
	/// The commands, once splash and story have led to the menu.
	/// </summary>
	protected string Menu(params string[] commands) => Play(new[] { "wait 11", "wait 11" }.Concat(commands).ToArray());

	/// <summary>
	/// The commands, once the menu has started that mode's level.
	/// </summary>
	protected string Mission(int mode, int level, params string[] commands) =>
		Menu(new[] { "click mainmenu modeSelect " + mode, "click mainmenu ModeNext", "click mainmenu SelectLevel " + level, "click mainmenu LetsKill" }.Concat(commands).ToArray());

	protected void Save(string prefs)
	{
		File.WriteAllText(Path.Combine(folder, "PlayerPrefs.txt"), prefs);
	}

	protected string Saved() => File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt"));

	/// <summary>
	/// What each show printed, in order, from the scene's name on.
	/// </summary>
	protected static string[] Views(string output) => output.Split("== ").Skip(1).ToArray();

	/// <summary>
	/// The line of an active object in a view, or null when it isn't shown.
	/// </summary>
	protected static string Line(string view, string name) => view.Split('\n').Select(line => line.Trim()).FirstOrDefault(line => line == name || line.StartsWith(name + " "));

	/// <summary>
	/// Where an object of a view stands.
	/// </summary>
	protected static string At(string view, string name) => Line(view, name).Split(" at ")[1];

	protected static void Shown(string view, params string[] names)
	{
		Assert.All(names, name => Assert.NotNull(Line(view, name)));
	}

	protected static void Hidden(string view, params string[] names)
	{
		Assert.All(names, name => Assert.Null(Line(view, name)));
	}
}
