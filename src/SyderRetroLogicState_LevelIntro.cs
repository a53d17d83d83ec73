/*
 * Level intro state. It resets the audio manager and starts the intro music, and pressing back
 * returns to ship selection.
 */
namespace SyderRetro {
	public class SyderRetroLogicState_LevelIntro:SyderRetroLogicState
	{
		public SyderRetroLogicState_LevelIntro(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		public override void Initialize(){
			base.Initialize();
			// Releasing and then reinitialising the audio clears sounds left over from earlier
			// screens before the intro music plays.
			EvilAudioManager.Self.ReleaseAllResources();
			EvilAudioManager.Self.Initialize();
			EvilAudioManager.Self.PlayMusic(GameOptions.Self.MUSIC_DRONEBLIP);
		}
		public override void Update(){
			base.Update();
		}

		public override void Back(){
			this.Change(new SyderRetroLogicState_ShipSelection(_parentGamelogic));
			base.Back();
		}
	}
}
