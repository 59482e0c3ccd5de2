/*
 * Looks up a token type's sprite and colour: TryGetVisual scans visuals in order and returns the
 * first matching entry, so later duplicates are ignored; with no match it gives false, a null
 * sprite and the default colour.
 */
using System;

using UnityEngine;

namespace Match3
{
	/// <summary>
	/// A look for the pieces: a sprite and colour per token type.
	/// </summary>
	[CreateAssetMenu(fileName = "TokenStyle", menuName = "Match3/Token Style")]
	public class TokenStyle : ScriptableObject
	{
		[Serializable]
		public struct Visual
		{
			public TokenType type;
			public Sprite sprite;
			public Color color;
		}

		[SerializeField]
		private string displayName;

		[SerializeField]
		private Visual[] visuals;

		public string DisplayName => displayName;

		public bool TryGetVisual(TokenType type, out Sprite sprite, out Color color)
		{
			foreach (Visual visual in visuals)
			{
				if (visual.type == type)
				{
					sprite = visual.sprite;
					color = visual.color;
					return true;
				}
			}

			sprite = null;
			color = default;
			return false;
		}
	}
}
