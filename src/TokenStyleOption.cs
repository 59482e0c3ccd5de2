/*
 * Fills a settings option with a token style's name and a preview row. Setup stores the style and
 * sets the label, then adds one Image object under the row for each token type the style can draw,
 * each sized to iconSize through a LayoutElement.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace Match3
{
	/// <summary>
	/// The settings menu's token style picker: a name and a preview row showing each token type rendered with this option's
	/// art.
	/// </summary>
	public class TokenStyleOption : SettingsOption
	{
		[Tooltip("Parent for the preview icons. Give it a Horizontal Layout Group so they line up in a row.")]
		[SerializeField]
		private RectTransform previewRow;

		[Tooltip("Size of each preview icon, in canvas pixels.")]
		[SerializeField]
		[Min(1)]
		private float iconSize = 56;

		public TokenStyle TokenStyle
		{
			get;
			private set;
		}

		public void Setup(TokenStyle style, IReadOnlyList<TokenType> types)
		{
			TokenStyle = style;
			SetLabel(style.DisplayName);

			if (previewRow == null || types == null)
			{
				return;
			}

			foreach (TokenType type in types)
			{
				// Types with no visual or a null sprite get no icon, so the row may hold fewer
				// icons than there are types.
				if (!style.TryGetVisual(type, out Sprite sprite, out Color color) || sprite == null)
				{
					continue;
				}

				var icon = new GameObject(type.name, typeof(RectTransform), typeof(Image));
				icon.transform.SetParent(previewRow, false);

				var image = icon.GetComponent<Image>();
				image.sprite = sprite;
				image.color = color;
				image.preserveAspect = true;
				// This keeps the preview icons from catching pointer input.
				image.raycastTarget = false;

				var layout = icon.AddComponent<LayoutElement>();
				layout.preferredWidth = iconSize;
				layout.preferredHeight = iconSize;
			}
		}
	}
}
