// Replacement for the maker's framework (z4g0Lib): states and the state manager that runs the
// current one.
using System;
using z4g0Lib.Processes;

namespace z4g0Lib.States {
	public interface IState {
		StateManager StateManager { get; set; }
		void Initialize();
		void Update();
		void Destroy();
	}

	public class State : IState {
		public StateManager StateManager { get; set; }
		public virtual void Initialize(){}
		public virtual void Update(){}
		public virtual void Destroy(){}
	}

	public class StateManager : IProcess {
		public IState current { get; private set; }

		public bool ignorePause { get { return true; } }

		// The old state is destroyed before the new one is initialized; a state may change again
		// from its own Initialize.
		public IState Change(IState state){
			if(current != null) current.Destroy();
			current = state;
			state.StateManager = this;
			state.Initialize();
			return state;
		}

		public IState Change(Type stateType){
			return Change((IState)Activator.CreateInstance(stateType));
		}

		public void Initialize(){}

		public void Update(){
			if(current != null) current.Update();
		}

		public void Destroy(){}
	}
}
