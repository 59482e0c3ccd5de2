/*
 * Runs Program.Main on arguments with console output captured, then checks directly that a
 * disabled ScoreKeeper adds no score and that a visual without a sprite yields no preview icon.
 */
using System;
using System.IO;

using Match3;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Theory]
	[InlineData("AABAA/CAACC 4,0 4,1 2,0 1,1 2,0 2,1 0,0 0,1", "swap 4,0 4,1: undone|swap 2,0 1,1: undone|score 5000|swap 2,0 2,1: cleared|swap 0,0 0,1: undone|option Plain: A, B|")]
	[InlineData("ABAA/BCBB/BCCA/BDCD 0,0 1,0", "score 2000|score 3000|swap 0,0 1,0: cleared|")]
	public void ScoresSwapsAndShowsStyles(string args, string expected)
	{
		// With "|" as NewLine each printed line ends in |, so the whole output compares as one
		// string.
		var output = new StringWriter { NewLine = "|" };
		Console.SetOut(output);
		Program.Main(args.Split(' '));
		Assert.StartsWith(expected, output.ToString());
	}

	[Fact]
	public void DisabledKeeperStopsScoring()
	{
		var scene = new GameObject("Board", typeof(Board), typeof(ScoreKeeper));
		var board = scene.GetComponent<Board>();
		var keeper = scene.GetComponent<ScoreKeeper>();
		Program.Set(keeper, "board", board);
		keeper.enabled = true;
		keeper.enabled = false;
		var type = ScriptableObject.CreateInstance<TokenType>();
		// A 4 by 1 row of A, A, empty, A; swapping x 2 and 3 makes a run of three that clears.
		board.Setup(new[,] { { type }, { type }, { null }, { type } });
		board.Swap(2, 0, 3, 0);
		Assert.Equal(0, keeper.Total);
	}

	[Fact]
	public void VisualWithoutSpriteGetsNoIcon()
	{
		var type = ScriptableObject.CreateInstance<TokenType>();
		var style = ScriptableObject.CreateInstance<TokenStyle>();
		Program.Set(style, "visuals", new[] { new TokenStyle.Visual { type = type } });
		Assert.Equal("option : ", Program.ShowOption(style, new[] { type, type }));
	}
}
