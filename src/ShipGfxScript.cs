using UnityEngine;

namespace SyderRetro {
	/// <summary>
	/// A ship effect, shown under the ship's view.
	/// </summary>
	public class ShipGfxScript : MonoBehaviour {
		public static ShipGfxScript CreateFromDef(MonoBehaviour view, string def){
			GameObject gfx = new GameObject(def);
			gfx.transform.parent = view.transform;
			return gfx.AddComponent<ShipGfxScript>();
		}
	}
}
