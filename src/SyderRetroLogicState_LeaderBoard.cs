/*
 * Leaderboard screen state; pressing back returns to the main menu.
 */
using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	public class SyderRetroLogicState_LeaderBoard:SyderRetroLogicState
	{
		public SyderRetroLogicState_LeaderBoard(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		/// <summary>
		/// Static, so the last submission response outlives any single leaderboard state.
		/// </summary>
		public static LeaderBoardResponse LastScoreSubmissionResponse;
		

		public override void Initialize(){
			base.Initialize();
		}
		


		public override void Update(){
			base.Update();
		}

		public override void Back(){
			// The state changes before OnBack is raised, so listeners run after the main menu is
			// in place.
			this.Change(new SyderRetroLogicState_MainMenu(_parentGamelogic));
			base.Back();
		}
	}
}
