using UnityEngine;

namespace SyderRetro {
	/// <summary>
	/// The player's input profile; buttons are read from the engine's input.
	/// </summary>
	public class InputProfileManager {
		public static readonly InputProfileManager Self = new InputProfileManager();

		public bool getButtonDown(string buttonName){
			return Input.GetButtonDown(buttonName);
		}
	}
}
