/*
 * Player creation state that makes sure a player exists before moving on to ship selection.
 */
using UnityEngine;

namespace SyderRetro{
	public class SyderRetroLogicState_PlayerCreation:SyderRetroLogicState
	{
		public SyderRetroLogicState_PlayerCreation(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		
		public override void Initialize(){
			base.Initialize();

			// An existing player is kept, so the stats and ship chosen earlier survive returning
			// to this screen.
			if(_parentGamelogic.player == null)
			{
				_parentGamelogic.player = new Player();
			}
			
		}


		public override void Update(){
			base.Update();
		}

		public void GoToShipSelection(){
			this.Change(new SyderRetroLogicState_ShipSelection(_parentGamelogic));
		}

		/// <summary>
		/// Passes on its own back target, so the state it opens goes back past player creation.
		/// </summary>
		public override SyderRetroLogicState GetPreviousState(){
			return _previousState;
		}
	}
}
