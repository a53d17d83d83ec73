/*
 * Score submission state that removes the leaderboard data provider's observers when it exits.
 */
using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	public class SyderRetroLogicState_SendScore:SyderRetroLogicState
	{
		public SyderRetroLogicState_SendScore(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		
		
		public override void Initialize(){
			base.Initialize();
		}
		
		public override void Destroy ()
		{
			// Observers are cleared before the base teardown.
			LeaderBoardManager.Self.dataProvider.ClearObsevers();
			base.Destroy ();
		}
	}
}
