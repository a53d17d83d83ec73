/*
 * Credits screen state; on entry it records a credits metric and starts the credits music.
 */
using UnityEngine;

namespace SyderRetro{
	public class SyderRetroLogicState_Credits:SyderRetroLogicState
	{
		public SyderRetroLogicState_Credits(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}

		public override void Initialize(){
			base.Initialize();
			SyderRetroGame.current.logic.metrics.Credits();
			EvilAudioManager.Self.PlayMusic(GameOptions.Self.MUSIC_CREDITS);
		}


		public override void Update(){
			base.Update();
		}
	}
}
