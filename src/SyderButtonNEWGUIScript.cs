using UnityEngine;

namespace SyderRetro
{
	/// <summary>
	/// Makes a GUI button selectable; the first selected one has the focus at first.
	/// </summary>
	public class SyderButtonNEWGUIScript : MonoBehaviour
	{
		public bool firstSelected;
	}
}
