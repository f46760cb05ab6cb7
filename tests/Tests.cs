/*
 * Runs Program.Main on scripted input by swapping Console's input and output, then checks the line
 * printed for chosen frames. The tests cover sun speed with Shift, walking force and position,
 * mouse look only while Mouse1 is held, and jumping only from the ground. A further test checks
 * that a landing not on a box rearms the jump.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests {
	static string[] run(string frames) {
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(frames));
		Console.SetOut(output);
		Program.Main();
		return output.ToString().Split('\n');
	}

	[Fact]
	public void sunTurnsFasterWithShift() {
		string[] lines = run("\n\nLeftShift");
		Assert.StartsWith("sun (0.0000, -0.0001,", lines[1]);
		Assert.StartsWith("sun (0.0000, -0.0009,", lines[2]);
	}

	[Fact]
	public void walking() {
		string[] lines = run("W\nS\nD");
		Assert.Contains("force (0.0000, 0.8000, 80.0000)", lines[0]);
		Assert.Contains("player (0.8000, 0.0000, -0.8000)", lines[2]);
	}

	[Fact]
	public void mouseLooksOnlyWithRightButton() {
		string[] lines = run("X=30\nMouse1 X=30 Y=10\nW");
		Assert.EndsWith("look (0.0000, 0.0000, 1.0000)", lines[0]);
		Assert.EndsWith("look (0.8660, 0.5000, 0.0000)", lines[1]);
		Assert.Contains("force (80.0000,", lines[2]);
	}

	[Fact]
	public void jumpingOnlyFromTheGround() {
		Assert.Contains("player (0.0000, 3.6000, 0.0000) force (0.0000, 0.0000,", run("Space\n\n\n\n\n\n\n\nSpace W")[8]);
		// Time.deltaTime is static and shared, so it is set back to 1/60 before the assertion, and
		// a failing check cannot leave other tests at 1/120.
		Time.deltaTime = 1 / 120f;
		string jump = run("Space\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n")[14];
		Time.deltaTime = 1 / 60f;
		Assert.Contains("player (0.0000, 3.1500,", jump);
	}

	[Fact]
	public void landingButNotOnABoxRearmsJump() {
		Assert.Contains("player (0.0000, 4.0500,", run("Space\n\n\n\n\n\n\n\nHit=Box Space\nHit=Ground Space")[9]);
	}
}
