// Stand-in for the game engine's application services (UnityEngine): the log and its callback,
// the browser, the saved-data folder, the machine's figures and the layer table.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine {
	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application {
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		internal static LogCallback logCallback;

		public static void RegisterLogCallback(LogCallback handler){
			logCallback = handler;
		}

		// Stands in for the browser.
		public static void OpenURL(string url){
			Console.WriteLine("OpenURL " + url);
		}

		static string _persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "persistentData");

		public static string persistentDataPath {
			get { Directory.CreateDirectory(_persistentDataPath); return _persistentDataPath; }
			set { _persistentDataPath = value; }
		}
	}

	public static class Debug {
		public static void Log(object message){ Write(message, LogType.Log); }
		public static void LogError(object message){ Write(message, LogType.Error); }

		// The player log is standard error; the registered callback gets every message too.
		static void Write(object message, LogType type){
			string text = message == null ? "Null" : message.ToString();
			Console.Error.WriteLine(text);
			if(Application.logCallback != null) Application.logCallback(text, Environment.StackTrace, type);
		}
	}

	// What this machine can tell; a machine without a GPU has no graphics figures.
	public static class SystemInfo {
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
		public static int graphicsMemorySize { get { return 0; } }
		public static int graphicsShaderLevel { get { return 0; } }
		public static bool supportsShadows { get { return false; } }
		public static bool supportsRenderTextures { get { return false; } }
		public static bool supportsImageEffects { get { return false; } }
		public static int graphicsPixelFillrate { get { return -1; } }
		public static int supportedRenderTargetCount { get { return 0; } }
	}

	public static class LayerMask {
		public static int NameToLayer(string layerName){
			switch(layerName){
				case "Default": return 0;
				case "GUI": return 8;
				default: return -1;
			}
		}
	}
}
