/*
 * Defines a kind of token as a Unity asset with a stable id for code and save data and a display
 * name for UI, both read-only from code.
 */
using UnityEngine;

namespace Match3
{
	/// <summary>
	/// A kind of piece, one asset per kind.
	/// </summary>
	[CreateAssetMenu(fileName = "TokenType", menuName = "Match3/Token Type")]
	public class TokenType : ScriptableObject
	{
		[Tooltip("Stable identifier for code and save data, e.g. \"circle\". Should not change once set.")]
		[SerializeField]
		private string id;

		[Tooltip("Human-readable name for UI.")]
		[SerializeField]
		private string displayName;

		public string Id
		{
			get
			{
				return id;
			}
		}

		public string DisplayName
		{
			get
			{
				return displayName;
			}
		}
	}
}
