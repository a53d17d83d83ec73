/*
 * Base for every game screen state; it links each new state to a back target and notifies the
 * parent logic on every change. Update also runs an optional timed change, which waits while the
 * game is paused. Pressing Back or Escape calls Back only when a previous state is recorded; Back
 * raises OnBack.
 */
using UnityEngine;


namespace SyderRetro
{
	public class SyderRetroLogicState : z4g0Lib.States.State, ISyderRetroLogic {
		protected SyderRetroLogic _parentGamelogic;
		public SyderRetroLogicState(){
			// Takes the logic from the current game, so SyderRetroGame.current must already exist.
			_parentGamelogic = SyderRetroGame.current.logic;
		}

		public SyderRetroLogicState(SyderRetroLogic parentGameLogic){
			_parentGamelogic = parentGameLogic;

		}

		public SyderRetroLogic parentGamelogic {
			get { return _parentGamelogic;}
		}

		protected SyderRetroLogicState _previousState;
		
		protected SyderRetroLogicState _nextState;

		public SyderRetroLogicState Change(SyderRetroLogicState newState){
			// The back target is set only when it is still empty, so a target set earlier is kept.
			if(newState._previousState == null)
			{
				newState._previousState = GetPreviousState();
			}
			
			// Only the first change away from this state is recorded as its next state.
			if(_nextState == null)
			{
				_nextState = newState;
			}

			this.StateManager.Change(newState);
			_parentGamelogic.DispatchChangeState();
			return newState;
		}
		
		public SyderRetroLogicState Change(System.Type stateClass){
			// Here the state manager builds the state, so the linking happens after the switch,
			// unlike the overload above.
			SyderRetroLogicState logicResult = (SyderRetroLogicState)this.StateManager.Change(stateClass);
			if(logicResult._previousState == null)
			{
				logicResult._previousState = GetPreviousState();
			}
			
			if(_nextState == null)
			{
				_nextState = logicResult;
			}
			
			_parentGamelogic.DispatchChangeState();
			return logicResult;
		}

		/// <summary>
		/// By default the state that opens another becomes its back target; overrides can pass
		/// along a different one.
		/// </summary>
		public virtual SyderRetroLogicState GetPreviousState(){
			return this;
		}
		
		public delegate void SyderRetroLogicStateEvent();

		public event SyderRetroLogicStateEvent OnBack;

		protected DelayStateChanger _delayStateChanger;
		
		public void ChangeDelay(System.Type stateType, float delay)
		{
			// A later call replaces any pending timed change.
			_delayStateChanger = new DelayStateChanger(this, stateType, delay);
		}

		public override void Update(){
			base.Update();

			if(_delayStateChanger != null)
			{
				_delayStateChanger.Update();
			}

			if(InputProfileManager.Self.getButtonDown("Back") || Input.GetKeyDown(KeyCode.Escape))
			{
				if(_previousState != null){

					this.Back();
				}

			}
		}


		
		public virtual void Back(){
			if(OnBack!=null)
			{
				OnBack();
			}
		}

		protected class DelayStateChanger{
			/// <summary>
			/// The target type needs a constructor that takes a SyderRetroLogic, because it is
			/// built by reflection with the parent's logic.
			/// </summary>
			public DelayStateChanger(SyderRetroLogicState parentState, System.Type nextStateType, float delay){
				_parent = parentState;
				_nextStateType = nextStateType;
				_delay = delay;
			}
			
			protected SyderRetroLogicState _parent;
			protected System.Type _nextStateType;
			
			protected float _delay;
			
			public void Update()
			{
				// The countdown stops while paused. At 60 frames per second, a 2.0 delay fires
				// after about 120 frames.
				if(SyderRetroGame.current.paused)
				{
					return;
				}
				
				_delay-=Time.deltaTime;
				if(_delay<0.0f)
				{
					Destroy();
					SyderRetroLogicState newState = (SyderRetroLogicState)System.Activator.CreateInstance(_nextStateType, _parent.parentGamelogic);
					_parent.Change(newState);
				}
			}
			
			protected void Destroy()
			{
			}
			
		}
	}
}
