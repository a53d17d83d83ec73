using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	public class SyderRetroLogicState_Game:SyderRetroLogicState
	{
		/// <summary>
		/// Must be set before entering this state; it names the level loaded in Initialize.
		/// </summary>
		public static string LEVELNAME = string.Empty;
		public SyderRetroLogicState_Game(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		public SyderRetroLogicState_Game():base(SyderRetroGame.current.logic){
		}

		protected LevelLogic _level;
		public LevelLogic level{
			get{ return _level;}
		}

		public override void Initialize(){
			// Without a selected ship the game cannot start, so control returns to ship selection
			// and base initialisation is skipped.
			if(_parentGamelogic.player.ship == null)
			{
				Trace.LogError("Go back to ShipSelection: Non ship selected");
				this.Change(new SyderRetroLogicState_ShipSelection(_parentGamelogic));
				return;
			}
			
			// The previous run's chunk reference is cleared before the new level is built.
			ChunkColliderScript.CurrentPlayerChunk = null;
			
			_level = LevelLogic.CreateFromXML(LEVELNAME);


			// Per-level points and life-up charge start at zero for every level played.
			SyderRetroStats.Self.GetLevelStat("Points").floatValue = 0.0f;
			SyderRetroStats.Self.GetLevelStat("LifeUpCharge").floatValue = 0.0f;
			SyderRetroGame.current.logic.metrics.InitGame(LEVELNAME, SyderRetroGame.current.logic.player.ship.Def.ID);

			if(MobileControls.Self != null)
			{
				MobileControls.Self.enableControls();
			}
			
			
			// Base initialisation runs last, after the level and stats are ready.
			base.Initialize();
		}

		public override void Update(){

			base.Update();
		}

		public override void Destroy(){
			// Controls are disabled and the level stopped before base teardown.
			if(MobileControls.Self != null)
			{
				MobileControls.Self.disableControls();
			}
			
			if(_level != null)
			{
				ApplicationManager.Stop(_level);
			}
			base.Destroy();
			
		}

		/// <summary>
		/// Back does nothing during play.
		/// </summary>
		public override void Back(){
		}
	}
}
