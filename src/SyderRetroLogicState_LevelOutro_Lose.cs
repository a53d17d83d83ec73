using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	/// <summary>
	/// Losing end-of-level state. It marks the level as lost, plays the defeat audio and records a
	/// metric, then prepares the ship for the next attempt when it exits.
	/// </summary>
	public class SyderRetroLogicState_LevelOutro_Lose:SyderRetroLogicState_LevelOutro
	{
		public SyderRetroLogicState_LevelOutro_Lose(SyderRetroLogic parentGameLogic):base(parentGameLogic){}

		private AttributeLogic _lifes;

		public override void Initialize(){

			// Set before base.Initialize, so the badge processing it triggers sees a lost level.
			SyderRetroBadgeLogic.WIN = false;
			base.Initialize();

			EvilAudioManager.Self.PlaySFX("v_missionfailed");
			EvilAudioManager.Self.PlayMusic(GameOptions.Self.MUSIC_LEVELOUTRO_LOSE);
			SyderRetroGame.current.logic.metrics.PlayerDefeatLevel(SyderRetroGame.current.logic.player.ship.Def.ID);
		}

		public override void Update(){
			base.Update();
		}
		

		public override void Destroy(){
			// The attributes are reset for the next attempt first, and then the ship's definition
			// components are applied again.
			SyderRetroStats.Self.SetUpPlayerShipAttributesForNextLevelOnLose();
			SyderRetroGame.current.logic.player.ship.SetupDefComponents();
			base.Destroy();

		}
	}
}
