// The start: does the engine's part, as a loaded scene would, then runs the game's scripts on the arguments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Match3;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		// args[0] holds the rows, separated by '/'; the first row sets the width and cells is
		// indexed [x, y], so "AABAA/CAACC" gives a 5 by 2 grid.
		string[] rows = args[0].Split('/');
		var types = new List<TokenType>();
		var cells = new TokenType[rows[0].Length, rows.Length];
		// One TokenType per distinct letter, named by it, so equal letters below share one
		// instance.
		foreach (char letter in string.Concat(rows).Distinct())
		{
			types.Add(ScriptableObject.CreateInstance<TokenType>());
			types[^1].name = letter.ToString();
		}

		for (int y = 0; y < rows.Length; y++)
		{
			for (int x = 0; x < rows[y].Length; x++)
			{
				cells[x, y] = types.Find(type => type.name == rows[y][x].ToString());
			}
		}

		var scene = new GameObject("Board", typeof(Board), typeof(ScoreKeeper));
		var board = scene.GetComponent<Board>();
		var keeper = scene.GetComponent<ScoreKeeper>();
		// Sets the keeper's private board field before enabling, since enabling runs its OnEnable.
		Set(keeper, "board", board);
		keeper.Changed += total => Console.WriteLine($"score {total}");
		keeper.enabled = true;
		board.Setup(cells);
		for (int i = 1; i + 1 < args.Length; i += 2)
		{
			int[] cell = $"{args[i]},{args[i + 1]}".Split(',').Select(int.Parse).ToArray();
			// Swap runs while the string is built, so score lines it raises print first; a
			// non-neighbour pair such as 2,0 and 1,1 also reports undone.
			Console.WriteLine($"swap {args[i]} {args[i + 1]}: {(board.Swap(cell[0], cell[1], cell[2], cell[3]) ? "cleared" : "undone")}");
		}

		var style = ScriptableObject.CreateInstance<TokenStyle>();
		Set(style, "displayName", "Plain");
		// Only the last type gets no visual: with A, B and C, C has none.
		Set(style, "visuals", types.SkipLast(1).Select(type => new TokenStyle.Visual { type = type, sprite = new Sprite(), color = new Color { a = 1 } }).ToArray());
		Console.WriteLine(ShowOption(style, types));
	}

	public static string ShowOption(TokenStyle style, IReadOnlyList<TokenType> types)
	{
		var item = new GameObject("Option", typeof(TokenStyleOption), typeof(Text));
		var option = item.GetComponent<TokenStyleOption>();
		Transform row = new GameObject("Preview", typeof(RectTransform)).transform;
		// T is given as the base class, as GetField finds a private field only on the type that
		// declares it.
		Set<SettingsOption>(option, "label", item.GetComponent<Text>());
		Set(option, "previewRow", row);
		option.Setup(style, types);
		return $"option {item.GetComponent<Text>().text}: {string.Join(", ", row.Cast<Transform>().Select(icon => icon.name))}";
	}

	public static void Set<T>(T target, string field, object value) => typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
