using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyderRetro.Tests {
	/// <summary>
	/// Each test starts from an empty scene with no running process, the game's statics as at
	/// start and an empty saved-data folder, and reads what the game writes to standard output.
	/// </summary>
	public abstract class Scene : IDisposable {
		protected readonly StringWriter output = new StringWriter();
		readonly TextWriter consoleOut = Console.Out;
		readonly string dataPath = Path.Combine(Path.GetTempPath(), "SyderRetroTests-" + Guid.NewGuid());

		protected Scene(){
			foreach(UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.Object))) UnityEngine.Object.Destroy(o);
			ApplicationManager.Reset();
			Input.ClearFrame();
			Application.RegisterLogCallback(null);
			Application.persistentDataPath = dataPath;
			SyderRetroStats.Self = null;
			GameCenterManager.Self = new GameCenterManager();
			SyderRetroLogicState_Game.LEVELNAME = string.Empty;
			SyderRetroGame.GODMODE = false;
			SyderRetroOptions.currentDifficulty.RespawnMode = 1;
			Console.SetOut(output);
		}

		public void Dispose(){
			Console.SetOut(consoleOut);
			ApplicationManager.Reset();
			if(Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
		}

		protected string Out { get { return output.ToString(); } }

		protected static SyderRetroLogic Logic { get { return SyderRetroGame.current.logic; } }

		protected static SyderRetroLogicState State { get { return Logic.currentState; } }

		/// <summary>Starts the game under the host example and plays the given frames.</summary>
		protected static void StartGame(params string[] frames){
			Program.BuildScene();
			Play(frames);
		}

		protected static void Play(params string[] frames){
			foreach(string frame in frames) Program.Frame(frame);
		}

		protected static void Wait(int frames){
			for(int i = 0; i < frames; i++) Program.Frame("");
		}

		/// <summary>From the main menu to the game with the named ship.</summary>
		protected static void StartLevel(string ship){
			StartGame("", "GoToOptions", "GoToShipSelection", "ChangePlayerShip " + ship, "StartGame");
		}

		protected static void Logger(bool redirect, params LogMode[][] modes){
			GameObject profile = new GameObject("LoggingProfile");
			EvilLogger logger = new GameObject("Logger").AddComponent<EvilLogger>();
			logger.loggingProfile = profile.transform;
			logger.DebugLogRedirection = redirect;
			logger.Awake();
			foreach(LogMode[] accepted in modes) profile.AddComponent<GenericLogger>().modes = accepted;
		}
	}
}
