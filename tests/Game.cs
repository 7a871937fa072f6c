using System.Diagnostics;

/// <summary>
/// Runs the start as a player does: a launch with its own saved prefs, typed commands, and what it
/// printed after the launch ([0]) and after each command ([1], [2], …).
/// </summary>
static class Game
{
	const string Mark = "mark";

	public static string Prefs (params string[] saved)
	{
		string file = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".txt");
		File.WriteAllLines (file, saved);
		return file;
	}

	public static List<string[]> PlaySaved (string prefs, params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo ("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
		start.ArgumentList.Add (typeof(Program).Assembly.Location);
		start.ArgumentList.Add (prefs);
		using Process game = Process.Start (start);
		game.StandardInput.WriteLine (Mark);
		foreach (string command in commands)
			game.StandardInput.WriteLine (command + "\n" + Mark);
		game.StandardInput.Close ();
		List<string[]> said = new List<string[]> { new string[0] };
		foreach (string line in game.StandardOutput.ReadToEnd ().Split ('\n', StringSplitOptions.RemoveEmptyEntries)) {
			if (line.StartsWith ("can't read \"" + Mark + "\""))
				said.Add (new string[0]);
			else
				said [said.Count - 1] = said [said.Count - 1].Append (line).ToArray ();
		}
		game.WaitForExit ();
		return said;
	}

	public static List<string[]> Play (params string[] commands)
	{
		return PlaySaved (Prefs (), commands);
	}

	/// <summary>
	/// From the menu to a level on bike and rider 1; [0] is the level opening.
	/// </summary>
	public static List<string[]> Level (string prefs, int level, params string[] commands)
	{
		string[] way = { "Loading.play", "GarageMan.Bikenext", "GarageMan.levelselection", "LevelManag.selectLevel " + level, "wait 5" };
		return PlaySaved (prefs, way.Concat (commands).ToArray ()).Skip (way.Length).ToList ();
	}
}
