/*
 * Ship selection state. It prepares the player and resets the points, swaps the chosen ship, and
 * starts a game from the static level name.
 */
using UnityEngine;

namespace SyderRetro
{
	public class SyderRetroLogicState_ShipSelection:SyderRetroLogicState
	{
		public SyderRetroLogicState_ShipSelection(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		
		public override void Initialize(){
			// Creates a player if none exists, so the guard below does not fire after this step.
			if(_parentGamelogic.player == null)
			{
				_parentGamelogic.player = new Player();
			}
			
			if(_parentGamelogic.player == null)
			{
				Trace.LogError("Go back to PlayerCreation: Non player selected");
				this.Change(new SyderRetroLogicState_PlayerCreation(_parentGamelogic));
				return;
			}

			// A ship left from an earlier run has its components released before the base
			// initialisation.
			if(_parentGamelogic.player.ship != null)
			{
				_parentGamelogic.player.ship.Release();
			}
			base.Initialize();
			// Global points reset to zero each time this screen opens.
			SyderRetroGame.current.logic.player.globalAttributes.GetAttribute("Points").floatValue = 0.0f;
			EvilAudioManager.Self.PlayMusic(GameOptions.Self.MUSIC_DRONE);
		}


		public override void Update(){
			base.Update();
		}


		public void ChangePlayerShip(string shipName){
			if(_parentGamelogic.player.ship != null)
			{
				// The old ship is stopped and its reference cleared before a new ship is loaded
				// from the named file.
				ApplicationManager.Stop(_parentGamelogic.player.ship);
				_parentGamelogic.player.ship = null;
			}
			_parentGamelogic.player.ship = GenericLogicShip.CreateFromFile<PlayerLogicShip>(shipName);
		}

		public void StartGame(){
			// A level name set earlier starts that level; an empty name logs an error and falls
			// back to NewGame.
			if(SyderRetroLogicState_Game.LEVELNAME != string.Empty) {
				_parentGamelogic.NewGameSelectingLevelFromLEVELNAME();
			} else {
				Trace.LogError("Level name not initialized");
				_parentGamelogic.NewGame();
			}
		}

		public override void Back(){
			base.Back();
		}

		public void BackToMainMenu(){
			// Returns to level selection.
			this.Change(new SyderRetroLogicState_LevelSelection(_parentGamelogic));
		}
	}
}
