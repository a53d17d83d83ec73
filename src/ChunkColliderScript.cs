using UnityEngine;

namespace SyderRetro {
	/// <summary>
	/// A level chunk's collider; the one the player is in is kept.
	/// </summary>
	public class ChunkColliderScript : MonoBehaviour {
		public static ChunkColliderScript CurrentPlayerChunk;
	}
}
