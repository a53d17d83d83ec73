/*
 * Level selection state. Its back action can be vetoed by listeners and otherwise returns to
 * campaign selection.
 */
using UnityEngine;

namespace SyderRetro{
	public class SyderRetroLogicState_LevelSelection:SyderRetroLogicState
	{
		public SyderRetroLogicState_LevelSelection(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}

		public override void Initialize(){
			base.Initialize();
			EvilAudioManager.Self.PlayMusic(GameOptions.Self.MUSIC_MAINMENU);
		}


		public override void Update(){
			base.Update();
		}

		public delegate bool quitDelegate();

		public event quitDelegate OnQuit;

		public override void Back(){
			// A listener returning true cancels the back action. With several listeners, the
			// result of the last one invoked decides.
			if(OnQuit!=null && OnQuit()) return;
			this.Change(new SyderRetroLogicState_MainMenu_CampaignSelection(_parentGamelogic));
			base.Back();
		}
	}
}
