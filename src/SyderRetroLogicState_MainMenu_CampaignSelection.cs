/*
 * Campaign selection state; it can move on to level selection or go back to the main menu.
 */
using UnityEngine;

namespace SyderRetro{
	public class SyderRetroLogicState_MainMenu_CampaignSelection:SyderRetroLogicState
	{
		public SyderRetroLogicState_MainMenu_CampaignSelection(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}

		public override void Initialize(){
			base.Initialize();
			EvilAudioManager.Self.PlayMusic(GameOptions.Self.MUSIC_MAINMENU);
		}

		public void GoToNewGame()
		{
			this.Change(new SyderRetroLogicState_LevelSelection(_parentGamelogic));
		}

		public delegate bool quitDelegate();

		public event quitDelegate OnQuit;

		public override void Back(){
			// A listener returning true cancels the back action; otherwise the state returns to
			// the main menu and then raises OnBack.
			if(OnQuit!=null && OnQuit()) return;
			this.Change(new SyderRetroLogicState_MainMenu(_parentGamelogic));
			base.Back();
		}
	}
}
