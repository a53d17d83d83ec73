using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyderRetro.Tests {
	/// <summary>
	/// Each test starts from an empty scene with no running process, and reads what the game
	/// writes to standard output.
	/// </summary>
	public abstract class Scene : IDisposable {
		protected readonly StringWriter output = new StringWriter();
		readonly TextWriter consoleOut = Console.Out;

		protected Scene(){
			foreach(UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(UnityEngine.Object))) UnityEngine.Object.Destroy(o);
			ApplicationManager.Reset();
			Input.ClearFrame();
			Application.RegisterLogCallback(null);
			Console.SetOut(output);
		}

		public void Dispose(){
			Console.SetOut(consoleOut);
			ApplicationManager.Reset();
		}

		protected static GenericLogger[] Logger(bool redirect, params LogMode[][] modes){
			GameObject profile = new GameObject("LoggingProfile");
			EvilLogger logger = new GameObject("Logger").AddComponent<EvilLogger>();
			logger.loggingProfile = profile.transform;
			logger.DebugLogRedirection = redirect;
			logger.Awake();
			GenericLogger[] outputs = new GenericLogger[modes.Length];
			for(int i = 0; i < modes.Length; i++){
				outputs[i] = profile.AddComponent<GenericLogger>();
				outputs[i].modes = modes[i];
			}
			return outputs;
		}
	}
}
