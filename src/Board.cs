using System;
using System.Collections.Generic;

using UnityEngine;

namespace Match3
{
	/// <summary>
	/// The tokens, indexed [x, y], null where empty. A swap of neighbours clears each run of three or more in a row
	/// or column, raising <see cref="MatchCleared"/>, or is undone.
	/// </summary>
	public class Board : MonoBehaviour
	{
		private TokenType[,] tokens;

		public event Action<int> MatchCleared;

		public void Setup(TokenType[,] tokens)
		{
			this.tokens = tokens;
		}

		public bool Swap(int x1, int y1, int x2, int y2)
		{
			if (Math.Abs(x1 - x2) + Math.Abs(y1 - y2) != 1)
			{
				return false;
			}

			(tokens[x1, y1], tokens[x2, y2]) = (tokens[x2, y2], tokens[x1, y1]);
			var runs = new List<(int, int, int, int, int)>();
			for (int x = 0; x < tokens.GetLength(0); x++)
			{
				for (int y = 0; y < tokens.GetLength(1); y++)
				{
					foreach (var (dx, dy) in new[] { (1, 0), (0, 1) })
					{
						int length = 0;
						while (tokens[x, y] != null && At(x + length * dx, y + length * dy) == tokens[x, y])
						{
							length++;
						}

						// A run is counted from its first cell only.
						if (length >= 3 && At(x - dx, y - dy) != tokens[x, y])
						{
							runs.Add((x, y, dx, dy, length));
						}
					}
				}
			}

			if (runs.Count == 0)
			{
				(tokens[x1, y1], tokens[x2, y2]) = (tokens[x2, y2], tokens[x1, y1]);
				return false;
			}

			foreach (var (x, y, dx, dy, length) in runs)
			{
				for (int i = 0; i < length; i++)
				{
					tokens[x + i * dx, y + i * dy] = null;
				}

				MatchCleared?.Invoke(length);
			}

			return true;
		}

		private TokenType At(int x, int y)
		{
			return x < 0 || y < 0 || x >= tokens.GetLength(0) || y >= tokens.GetLength(1) ? null : tokens[x, y];
		}
	}
}
