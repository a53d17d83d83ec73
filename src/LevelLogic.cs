using System;
using System.IO;
using System.Xml.Linq;
using UnityEngine;
using z4g0Lib.Processes;

namespace SyderRetro {
	/// <summary>
	/// A level being played, read from its file; its time line counts the seconds played.
	/// </summary>
	public class LevelLogic : IProcess {
		public static LevelLogic current;

		public readonly TimeLine timeLine = new TimeLine();

		public class TimeLine {
			public float time;
		}

		public bool ignorePause {
			get { return false; }
		}

		public void Initialize(){
		}

		public void Update(){
			timeLine.time += Time.deltaTime;
		}

		// current stays: the outro reads it after the level is stopped.
		public void Destroy(){
		}

		public static LevelLogic CreateFromXML(string name){
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", "Levels", name + ".xml");
			if(!File.Exists(file))
			{
				Trace.LogError("Level not found: " + name);
				return null;
			}
			XDocument.Load(file);
			current = new LevelLogic();
			ApplicationManager.Run(current);
			return current;
		}
	}
}
