/*
 * Main menu state that plays the menu music and offers changes to player creation or to the
 * credits. Back does not change state; it only raises OnQuit.
 */
using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	public class SyderRetroLogicState_MainMenu:SyderRetroLogicState
	{
		public SyderRetroLogicState_MainMenu(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		
		
		public override void Initialize(){
			base.Initialize();
			EvilAudioManager.Self.PlayMusic(GameOptions.Self.MUSIC_MAINMENU);
		}


		public override void Update(){
			base.Update();
		}

		public void GoToOptions()
		{
			// Goes to the player creation state, not to an options state.
			this.Change(new SyderRetroLogicState_PlayerCreation(_parentGamelogic));
		}

		public void GoToCredits()
		{
			this.Change(new SyderRetroLogicState_Credits(_parentGamelogic));
		}

		public delegate void MainMenuEvent();

		public event MainMenuEvent OnQuit;

		/// <summary>
		/// Does not call base.Back, so OnBack listeners are not raised from the main menu.
		/// </summary>
		public override void Back(){
			if(OnQuit!=null){
				OnQuit();
			}
		}
	}
}
