using UnityEngine;

namespace SyderRetro
{
	/// <summary>
	/// The typing effect of a 3D text.
	/// </summary>
	public class TextTypingFxScript : MonoBehaviour
	{
	}
}
