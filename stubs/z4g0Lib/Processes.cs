// Replacement for the maker's framework (z4g0Lib): processes and the application manager that
// updates them once a frame, and the services it holds.
using System;
using System.Collections.Generic;
using z4g0Lib.Processes;

namespace z4g0Lib.Processes {
	public interface IProcess {
		bool ignorePause { get; }
		void Initialize();
		void Update();
		void Destroy();
	}
}

public static class ApplicationManager {
	static readonly List<IProcess> running = new List<IProcess>();

	public static readonly ServiceTable Services = new ServiceTable();

	public static void Run(IProcess process){
		running.Add(process);
	}

	public static void Stop(IProcess process){
		running.Remove(process);
		process.Destroy();
	}

	// One frame: every running process once; while paused only those that ignore the pause.
	public static void Update(bool paused){
		foreach(IProcess process in running.ToArray()){
			if(running.Contains(process) && (!paused || process.ignorePause)) process.Update();
		}
	}

	// The host's side: forgets every running process, as a new scene does.
	public static void Reset(){
		running.Clear();
	}

	public class ServiceTable {
		readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		public T Get<T>(){
			object service;
			return services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
		}

		public void Set<T>(T service){
			services[typeof(T)] = service;
		}
	}
}
