using UnityEngine;

namespace SyderRetro
{
	/// <summary>
	/// Makes a 3D text a selectable button; the first selected one has the focus at first.
	/// </summary>
	public class SyderButtonScript : MonoBehaviour
	{
		public bool firstSelected;
	}
}
