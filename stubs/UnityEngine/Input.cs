// Stand-in for the game engine's screen, clock and input (UnityEngine). The host program plays the
// device: it sets the screen size and each frame's input and time step.
using System.Collections.Generic;

namespace UnityEngine {
	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;

		// The host's side: the keys and buttons pressed in this frame, cleared after it.
		public static readonly List<KeyCode> keysDown = new List<KeyCode>();
		public static readonly List<string> buttonsDown = new List<string>();

		public static void ClearFrame(){
			touches = new Touch[0];
			keysDown.Clear();
			buttonsDown.Clear();
		}

		public static bool GetKeyDown(KeyCode key){ return keysDown.Contains(key); }
		public static bool GetButtonDown(string buttonName){ return buttonsDown.Contains(buttonName); }
	}

	public static class Screen {
		public static int width { get; private set; } = 1920;
		public static int height { get; private set; } = 1080;

		public static void SetResolution(int width, int height, bool fullscreen){
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Time {
		public static float deltaTime;
	}
}
