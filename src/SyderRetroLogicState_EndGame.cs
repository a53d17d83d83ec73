/*
 * End-of-game state; on entry it records an end-game metric and plays the end-game music.
 */
using UnityEngine;

namespace SyderRetro{
	public class SyderRetroLogicState_EndGame:SyderRetroLogicState
	{
		public SyderRetroLogicState_EndGame(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		

		public override void Initialize(){
			base.Initialize();
			SyderRetroGame.current.logic.metrics.EndGame();
			EvilAudioManager.Self.PlayMusic(GameOptions.Self.MUSIC_ENDGAME);
		}


		public override void Update(){
			base.Update();
		}
	}
}
