/*
 * Game-over state that merges the match stats into the global stats and then saves them.
 */
using UnityEngine;

namespace SyderRetro{
	public class SyderRetroLogicState_GameOver:SyderRetroLogicState
	{
		public SyderRetroLogicState_GameOver(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		

		public override void Initialize(){
			base.Initialize();
			// The merge must come before the save, so that the saved totals include this match.
			SyderRetroStats.Self.DumpMatchStatsToGlobalStatsAdding();
			SyderRetroStats.Self.SaveGlobalStats();
			// The player's ship must still be set here, because its definition id is read.
			SyderRetroGame.current.logic.metrics.GameOver(SyderRetroGame.current.logic.player.ship.Def.ID);
		}


		public override void Update(){
			base.Update();
		}
	}
}
