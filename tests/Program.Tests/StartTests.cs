/*
 * Runs Program.Main as the command line would, with a scene name and console input that waits a
 * second and quits. It checks the exit code of 0 and the printed lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests
{
	static string Start(string scene)
	{
		PlayerPrefs.DeleteAll();
		Console.SetIn(new StringReader("wait 1\nquit\n"));
		return Play.Output(() => Assert.Equal(0, Program.Main(new string[] { scene })));
	}

	[Fact]
	public void MissionStartShowsTheHud()
	{
		string output = Start("mission");
		Assert.Contains("bullets: 5/5", output);
		Assert.Contains("zombies: 2", output);
		Assert.Contains("humans: 2", output);
	}

	[Fact]
	public void MenuStartAsksForItsAd()
	{
		Assert.Contains("Ad FullAdMain", Start("menu"));
	}
}
