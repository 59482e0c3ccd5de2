using UnityEngine;
using UnityEngine.UI;

namespace Match3
{
	/// <summary>
	/// The base of the settings menu's options: a label that shows the option's name.
	/// </summary>
	public class SettingsOption : MonoBehaviour
	{
		[SerializeField]
		private Text label;

		protected void SetLabel(string text)
		{
			label.text = text;
		}
	}
}
