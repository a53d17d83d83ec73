using UnityEngine;

namespace SyderRetro {
	/// <summary>
	/// The on-screen controls of the mobile build; the game switches them on while playing.
	/// </summary>
	public class MobileControls : MonoBehaviour {
		public static MobileControls Self;

		public void Awake(){
			Self = this;
		}

		public void enableControls(){
			enabled = true;
		}

		public void disableControls(){
			enabled = false;
		}
	}
}
