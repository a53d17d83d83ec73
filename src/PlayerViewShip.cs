using UnityEngine;

namespace SyderRetro {
	/// <summary>
	/// The player ship's view.
	/// </summary>
	public class PlayerViewShip : MonoBehaviour {
		public void BombUp(){
			EvilAudioManager.Self.PlaySFX("bomb_up");
		}
	}
}
