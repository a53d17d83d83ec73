// The host example: it does the engine's part for the game. It builds the scene, then plays one
// frame of 0.1 s for each line read from standard input (see README.md).
using System;
using System.Linq;
using System.Reflection;
using SyderRetro;
using UnityEngine;

public static class Program {
	public static void Main(){
		BuildScene();
		string line;
		while((line = Console.ReadLine()) != null)
		{
			Frame(line);
		}
	}

	public static void BuildScene(){
		Screen.SetResolution(1920, 1080, false);
		new GameObject("Main Camera").AddComponent<Camera>();
		GameObject profile = new GameObject("LoggingProfile");
		foreach(LogMode mode in Enum.GetValues<LogMode>())
		{
			profile.AddComponent<GenericLogger>().modes = new[] { mode };
		}
		EvilLogger logger = new GameObject("Logger").AddComponent<EvilLogger>();
		logger.loggingProfile = profile.transform;
		logger.DebugLogRedirection = true;
		new GameObject("Game").AddComponent<SyderRetroGame>();
		CallOnEveryBehaviour("Awake");
		CallOnEveryBehaviour("Start");
	}

	// An empty line only runs the frame; a key name presses that key, "Back" the Back button;
	// any other word is a public method of the current state, called after the frame's updates
	// with the rest as arguments, as a button of the scene would be.
	public static void Frame(string line){
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string word = words.Length > 0 ? words[0] : null;
		SyderRetroLogicState before = SyderRetroGame.current.logic.currentState;
		KeyCode key;
		bool isKey = Enum.TryParse(word, out key) && Enum.IsDefined(key);
		if(isKey)
		{
			Input.keysDown.Add(key);
		}
		if(word == "Back")
		{
			Input.buttonsDown.Add(word);
		}
		Time.deltaTime = 0.1f;
		CallOnEveryBehaviour("Update");
		Input.ClearFrame();
		if(word != null && !isKey && word != "Back")
		{
			SyderRetroLogicState state = SyderRetroGame.current.logic.currentState;
			MethodInfo method = state.GetType().GetMethods().FirstOrDefault(m => m.Name == word && m.GetParameters().Length == words.Length - 1 && m.GetParameters().All(p => p.ParameterType == typeof(string)));
			if(method == null)
			{
				Console.WriteLine(state.GetType().Name + " has no method " + word);
			}
			else
			{
				method.Invoke(state, words.Skip(1).ToArray());
			}
		}
		if(SyderRetroGame.current.logic.currentState != before)
		{
			Console.WriteLine("state " + SyderRetroGame.current.logic.currentState.GetType().Name);
		}
	}

	static void CallOnEveryBehaviour(string message){
		foreach(MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType(typeof(MonoBehaviour)))
		{
			if(behaviour != null && (behaviour.enabled || message == "Awake"))
			{
				behaviour.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes)?.Invoke(behaviour, null);
			}
		}
	}
}
