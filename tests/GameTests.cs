/*
 * Drives the menu and game scripts through Player one input line at a time and checks what the
 * console stub prints. Frame captures the output of a single frame; Run replaces standard input
 * and runs Player.Main until Quit or the end of input. Each test first loads its level, since the
 * script and engine state are static and shared.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the console and the engine's statics, run one at a time.
public class GameTests {
	/// <summary>
	/// The console writer is swapped on every call, so the result holds only this frame's lines.
	/// </summary>
	static string Frame (string line) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Player.Frame(line);
		return output.ToString();
	}

	static string Run (string input) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(input));
		Player.Main();
		return output.ToString();
	}

	[Fact]
	public void EscapeURLWritesSpacesAsPercent20AndKeepsPlusEscaped () {
		// A space must become %20, and the plus becomes %2B rather than being left to read as a
		// space.
		Assert.Equal("a%20b%2Bc", new Menu().MyEscapeURL("a b+c"));
	}

	[Fact]
	public void PlayStartsTheIndicatorThenLoadsTheGame () {
		Player.Load(0);
		// The load happens after the frame ends, so the next frame already runs GameGUI and prints
		// its Vertical line.
		Assert.Contains("SetActivityIndicatorStyle Small\nStartActivityIndicator\nLoadLevel 1\n", Frame("tap 300 170"));
		Assert.IsType<GameGUI>(Player.script);
		Assert.Contains("Vertical", Frame(""));
	}

	[Fact]
	public void ShareOpensAnEscapedMail () {
		Player.Load(0);
		// Element 2 is the third printed line; Substring(8) drops the "OpenURL " prefix, so only
		// the URL itself is checked for spaces.
		string url = Frame("tap 300 260").Split('\n')[2];
		Assert.StartsWith("OpenURL mailto:?subject=", url);
		Assert.Contains("%20", url);
		Assert.Contains("&body=", url);
		Assert.DoesNotContain("://", url);
		Assert.DoesNotContain("+", url);
		Assert.DoesNotContain(" ", url.Substring(8));
	}

	[Fact]
	public void HelpCoversTheMenuAndTheQuitDialogUntilBack () {
		Player.Load(0);
		Frame("tap 300 350");
		Assert.EndsWith("Button texHelp\nDrawTexture texHelpScreen\nButton texBack\n", Frame(""));
		Frame("esc");
		// While help is shown, escape leaves the quit dialog hidden.
		Assert.DoesNotContain("texExit", Frame(""));
		Frame("tap 50 30");
		Assert.Equal("Button texPlay\nButton texShare\nButton texHelp\n", Frame(""));
	}

	[Fact]
	public void EscapeOpensTheQuitDialogThatNoOrEscapeClosesAndYesQuits () {
		Player.Load(0);
		Assert.Equal("DrawTexture texEmpty\nDrawTexture texExit\nButton texNo\nButton texYes\n", Frame("esc"));
		Frame("tap 300 260");
		Assert.DoesNotContain("texExit", Frame(""));
		Frame("esc");
		Frame("esc");
		Assert.DoesNotContain("texExit", Frame(""));
		// Main resets Application.quit, and the tap on Yes sets it, so the loop stops before it
		// reads the final esc and Quit is the last output.
		Assert.EndsWith("Button texYes\nQuit\n", Run("esc\ntap 500 260\nesc\n"));
	}

	[Fact]
	public void TouchesDriveOnTheirHalvesAndTheStripBetweenDoesNeither () {
		Player.Load(1);
		string vertical = "";
		foreach (string line in new[] { "hold 600 9", "hold 400 9", "hold 500 9", "hold 0 9", "hold 380 9", "hold 399 9", "" })
			vertical += Frame(line).Split('\n')[^2] + ";";
		Assert.Equal("Vertical 0;Vertical 1;Vertical 1;Vertical 1;Vertical -1;Vertical -1;Vertical 0;", vertical);
	}

	[Fact]
	public void ABeganTouchClearsInfoStatusWhetherOrNotTheGameRuns () {
		Player.Load(1);
		GameGUI.infoStatus = true;
		Frame("tap 100 100");
		Assert.False(GameGUI.infoStatus);
		GameGUI.UpdateStatus(false);
		GameGUI.infoStatus = true;
		// A held touch is Stationary, so infoStatus stays set; only a Began touch clears it, even
		// with gameStatus false.
		Frame("hold 100 100");
		Assert.True(GameGUI.infoStatus);
		Frame("tap 100 100");
		Assert.False(GameGUI.infoStatus);
	}

	[Fact]
	public void EscapePausesTheGameNoResumesAndYesGoesBackToTheMenu () {
		Player.Load(1);
		Assert.StartsWith("DrawTexture texEmpty\nDrawTexture texPasueBack\nButton texNo\nButton texYes\n", Frame("esc"));
		Frame("tap 300 260");
		Assert.DoesNotContain("texPasueBack", Frame(""));
		Frame("esc");
		// Escape reopens the dialog, 500 260 hits Yes, and Player then loads the menu.
		Assert.Contains("LoadLevel 0", Frame("tap 500 260"));
		Assert.IsType<Menu>(Player.script);
	}

	[Fact]
	public void UpdateStatusStopsAndGivesBackDriving () {
		Player.Load(1);
		GameGUI.UpdateStatus(false);
		// With gameStatus false the flags keep their initial false, so even the second frame
		// reports 0; after UpdateStatus(true), the first hold sets accel and the next frame
		// reports 1.
		Frame("hold 600 9");
		Assert.EndsWith("Vertical 0\n", Frame("hold 600 9"));
		GameGUI.UpdateStatus(true);
		Frame("hold 600 9");
		Assert.EndsWith("Vertical 1\n", Frame("hold 600 9"));
	}
}
