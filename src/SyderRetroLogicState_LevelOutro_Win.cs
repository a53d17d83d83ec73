using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	/// <summary>
	/// Winning end-of-level state. It marks the win, plays the victory audio and records a metric,
	/// then carries power-ups and ship attributes into the next level when it exits.
	/// </summary>
	public class SyderRetroLogicState_LevelOutro_Win:SyderRetroLogicState_LevelOutro
	{
		public SyderRetroLogicState_LevelOutro_Win(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		
		/// <summary>
		/// Static, so it must name the next level before this state is destroyed.
		/// </summary>
		public static string NEXTLEVELNAME = string.Empty;
		
		public static string NEXTSTATENAME = string.Empty;
		
		public override void Initialize(){	
			// Set before base.Initialize, so the badge processing it triggers sees a won level.
			SyderRetroBadgeLogic.WIN = true;
			base.Initialize();
			EvilAudioManager.Self.PlaySFX("v_missionaccomplished");
			EvilAudioManager.Self.PlayMusic(GameOptions.Self.MUSIC_LEVELOUTRO_WIN);

			SyderRetroGame.current.logic.metrics.PlayerWinsLevel(SyderRetroGame.current.logic.player.ship.Def.ID);
		}
		
		
		public override void Update(){
			base.Update();
		}
		
		
		public override void Destroy(){
			// Power-ups are saved under the next level's name before the ship attributes are set
			// up for it.
			SyderRetroStats.Self.SavePowerUpState(NEXTLEVELNAME);

			SyderRetroStats.Self.SetUpPlayerShipAttributesForNextLevel();
			
			base.Destroy();
		}
	}
}
