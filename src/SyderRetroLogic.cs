using z4g0Lib.States;

namespace SyderRetro {
	/// <summary>
	/// The game's logic: the player, the metrics and the state manager that runs the game states.
	/// </summary>
	public class SyderRetroLogic {
		protected StateManager _stateManager = new StateManager();

		public Player player { get; set; }

		public SyderRetroMetrics metrics = new SyderRetroMetrics();

		public delegate void SyderRetroLogicEvent();

		public event SyderRetroLogicEvent OnChangeState;

		public SyderRetroLogic(){
			ApplicationManager.Run(_stateManager);
		}

		public SyderRetroLogicState currentState {
			get { return (SyderRetroLogicState)_stateManager.current; }
		}

		public void Start(){
			_stateManager.Change(new SyderRetroLogicState_PreLoader(this));
			// Nothing loads in the background, so the preloader hands over on the first frame.
			currentState.ChangeDelay(typeof(SyderRetroLogicState_MainMenu), 0f);
		}

		public void DispatchChangeState(){
			if(OnChangeState != null)
			{
				OnChangeState();
			}
		}

		public void NewGameSelectingLevelFromLEVELNAME(){
			currentState.Change(typeof(SyderRetroLogicState_Game));
		}

		public void NewGame(){
			SyderRetroLogicState_Game.LEVELNAME = SyderRetroDef.Self.Config.FirstLevel;
			NewGameSelectingLevelFromLEVELNAME();
		}

		public void LoseDo(){
			currentState.ChangeDelay(typeof(SyderRetroLogicState_LevelOutro_Lose), 2f);
		}
	}
}
