using UnityEngine;

namespace SyderRetro {
	/// <summary>
	/// The game's trace: messages go to the engine's log, which EvilLogger redirects when asked.
	/// </summary>
	public static class Trace {
		public static void Log(object message){
			Debug.Log(message);
		}

		public static void LogError(object message){
			Debug.LogError(message);
		}
	}
}
