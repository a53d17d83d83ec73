/*
 * Shared end-of-level state. It captures the points, evaluates badges and then merges the level
 * stats into the match stats. It also clears every event listener and resets audio. Its subclasses
 * add the win or loss handling.
 */
using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	public class SyderRetroLogicState_LevelOutro:SyderRetroLogicState
	{

		protected float ScoreToAdd;
		
		public float lastLevelPoints;
		
		public float lastGlobalPoints;
		
		public float currentAccuracyMul;
		
		public float currentPointByAccuracyMul;
		
		public float currentLevelTimeMul;
		
		public float currentPointByLevelTimeMul;
		
		public float currentUnscarredMul;
		
		public float currentPointByUnscarredMul;


		public SyderRetroLogicState_LevelOutro(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}

		public override void Initialize(){
			base.Initialize();
			// The points are read before badges and merging run, so these fields hold the level
			// and match points as they were before the merge.
			lastLevelPoints = SyderRetroStats.Self.GetLevelStat("Points").floatValue;
			lastGlobalPoints = SyderRetroStats.Self.GetMatchStat("Points").floatValue;

			SyderRetroStats.Self.ProcessBadges();
			
			// This runs after ProcessBadges, so badge checks still see this level's stats on their
			// own.
			SyderRetroStats.Self.DumpLevelStatsToMatchStatsAdding();

			var em = ApplicationManager.Services.Get<IEventManager>() as EventManager;
			// Clears every listener registered on the shared event manager as the level ends.
			em.Clear();

			SyderRetroGame.current.logic.metrics.LevelPlayTime(SyderRetroLogicState_Game.LEVELNAME, LevelLogic.current.timeLine.time);
			EvilAudioManager.Self.ReleaseAllResources();
			EvilAudioManager.Self.Initialize();
		}


		/// <summary>
		/// Does not call the base Update, so back input and timed changes are ignored in this state
		/// and in its subclasses.
		/// </summary>
		public override void Update(){
		}
	}
}
