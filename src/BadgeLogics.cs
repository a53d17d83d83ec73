/*
 * Badge and achievement rules judged at the end of a level, all built on one base class that
 * supplies neutral defaults. Achievement subclasses add a level stat to a global stat and report
 * progress to GameCenterManager. Badge subclasses either add a flat bonus through Compute or
 * multiply the shared static LASTMUL. The static WIN flag is shared by every instance, so it must
 * hold the level result before any Check that reads it runs.
 */
using UnityEngine;

namespace SyderRetro{
	/// <summary>
	/// Base rule with neutral defaults: Check fails, Compute passes the value through, the
	/// multiplier is 1 and the addend is 0.
	/// </summary>
	public class SyderRetroBadgeLogic {
		/// <summary>
		/// Static outcome of the last level, shared by every badge; Badge_DodgyDancer requires it
		/// to be true.
		/// </summary>
		public static bool WIN;
		
		public static float LASTSUM;
		
		/// <summary>
		/// Running product of badge multipliers, starting at 1.0; each
		/// SyderRetroBadgeLogic_MUL.Compute multiplies into it.
		/// </summary>
		public static float LASTMUL = 1.0f;
		
		/// <summary>
		/// Set to true by the achievement constructor, which separates achievements from score
		/// badges.
		/// </summary>
		public bool achievement = false;

		protected static bool LOSE {
			get { return !WIN; }
		}

		public virtual bool Check(){
			return false;
		}
		
		public virtual float Compute(float val){
			return val;
		}

		public virtual float GetValueToMul(){
			return 1.0f;
		}

		public virtual float GetValueToSum(){
			return 0.0f;
		}

		
		
		
	}

	/// <summary>
	/// Achievement rules; each helper first asks GameCenterManager whether the id is already earned
	/// and then does nothing more.
	/// </summary>
	public class SyderRetroBadgeLogic_Achievement : SyderRetroBadgeLogic{
		public SyderRetroBadgeLogic_Achievement() : base() {
			this.achievement = true;			
		}

		/// <summary>
		/// Reports the percentage on every call, even below the limit. For example, 750 of 1500
		/// reports 50, and 2000 of 1500 reports about 133.3. Returns true only once actual reaches
		/// limit.
		/// </summary>
		public bool checkAndReportProgressive(string id, float actual, float limit){
			if(GameCenterManager.Self.achievementEarned(id)){
				return false;
			}
			
			float perCent = actual/limit * 100.0f;
			GameCenterManager.Self.ReportAchievement(id, perCent);
			
			if(actual >= limit){
				return true;
			}
			return false;
		}

		/// <summary>
		/// Unlike the progressive form, nothing is reported until actual reaches limit, and then
		/// the id is reported with no percentage.
		/// </summary>
		public bool checkAndReport(string id, float actual, float limit){
			if(GameCenterManager.Self.achievementEarned(id)){
				return false;
			}
			if(actual >= limit){
				GameCenterManager.Self.ReportAchievement(id);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reports the id unconditionally, unless it is already earned.
		/// </summary>
		public bool earn(string id){
			if(GameCenterManager.Self.achievementEarned(id)){
				return false;
			}
			GameCenterManager.Self.ReportAchievement(id);
			return true;
		}
	}

	/// <summary>
	/// Score badge that adds GetValueToSum to the value it is given. For example,
	/// Badge_Resilient_L1 turns 1000 into 1250.
	/// </summary>
	public class SyderRetroBadgeLogic_SUM : SyderRetroBadgeLogic{
		public override float Compute(float val){
			return val + GetValueToSum();
		}
	}
	
	/// <summary>
	/// Leaves the value unchanged and folds GetValueToMul into the static LASTMUL. If DodgyDancer
	/// and ArcadeMaster both apply, LASTMUL goes from 1.0 to 1.25 and then to 1.375.
	/// </summary>
	public class SyderRetroBadgeLogic_MUL: SyderRetroBadgeLogic{
		public override float Compute(float val){
			SyderRetroBadgeLogic.LASTMUL *= GetValueToMul();
			return val;
		}
	}

	/// <summary>
	/// The current level's count plus the stored global count gives a total that includes the level
	/// in progress; the three Killer tiers differ only in the limit.
	/// </summary>
	public class Achievement_Killer_L1 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerKills").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerKills").floatValue;
			return checkAndReportProgressive("Killer_L1", result, 1500.0f);
		}
	}
	public class Achievement_Killer_L2 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerKills").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerKills").floatValue;
			return checkAndReportProgressive("Killer_L2", result, 5000.0f);
		}
	}
	public class Achievement_Killer_L3 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerKills").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerKills").floatValue;
			return checkAndReportProgressive("Killer_L3", result, 10000.0f);
		}
	}

	public class Achievement_Absorber_L1 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerAbsorbedBullets").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerAbsorbedBullets").floatValue;
			return checkAndReportProgressive("Absorber_L1", result, 400.0f);
		}
	}
	public class Achievement_Absorber_L2 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerAbsorbedBullets").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerAbsorbedBullets").floatValue;
			return checkAndReportProgressive("Absorber_L2", result, 1000.0f);
		}
	}
	public class Achievement_Absorber_L3 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerAbsorbedBullets").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerAbsorbedBullets").floatValue;
			return checkAndReportProgressive("Absorber_L3", result, 2000.0f);
		}
	}

	public class Achievement_LuchaLibre_L1 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerBodyKills").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerBodyKills").floatValue;
			return checkAndReportProgressive("LuchaLibre_L1", result, 150.0f);
		}
	}
	public class Achievement_LuchaLibre_L2 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerBodyKills").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerBodyKills").floatValue;
			return checkAndReportProgressive("LuchaLibre_L2", result, 350.0f);
		}
	}
	public class Achievement_LuchaLibre_L3 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerBodyKills").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerBodyKills").floatValue;
			return checkAndReportProgressive("LuchaLibre_L3", result, 1000.0f);
		}
	}

	public class Achievement_Gunner_L1 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerBulletsFired").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerBulletsFired").floatValue;
			return checkAndReportProgressive("Gunner_L1", result, 20000.0f);
		}
	}
	public class Achievement_Gunner_L2 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerBulletsFired").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerBulletsFired").floatValue;
			return checkAndReportProgressive("Gunner_L2", result, 150000.0f);
		}
	}
	public class Achievement_Gunner_L3 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerBulletsFired").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerBulletsFired").floatValue;
			return checkAndReportProgressive("Gunner_L3", result, 500000.0f);
		}
	}

	public class Achievement_PowerHouse_L1 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerPowerUPsPicked").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerPowerUPsPicked").floatValue;
			return checkAndReportProgressive("PowerHouse_L1", result, 700.0f);
		}
	}
	public class Achievement_PowerHouse_L2 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerPowerUPsPicked").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerPowerUPsPicked").floatValue;
			return checkAndReportProgressive("PowerHouse_L2", result, 2000.0f);
		}
	}
	public class Achievement_PowerHouse_L3 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float result = SyderRetroStats.Self.GetLevelStat("PlayerPowerUPsPicked").floatValue;
			result += SyderRetroStats.Self.GetGlobalStat("PlayerPowerUPsPicked").floatValue;
			return checkAndReportProgressive("PowerHouse_L3", result, 5000.0f);
		}
	}

	/// <summary>
	/// Counts hits that were not absorbed: hits minus absorbed bullets, each summed over the global
	/// and level stats. For example, 300 hits and 120 absorbed gives 180, which is 90% of 200.
	/// </summary>
	public class Achievement_Resilient_L1 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float absorbedBullets = SyderRetroStats.Self.GetGlobalStat("PlayerAbsorbedBullets").floatValue + SyderRetroStats.Self.GetLevelStat("PlayerAbsorbedBullets").floatValue;
			float result = SyderRetroStats.Self.GetGlobalStat("PlayerHitsCount").floatValue + SyderRetroStats.Self.GetLevelStat("PlayerHitsCount").floatValue - absorbedBullets;
			return checkAndReportProgressive("Resilient_L1", result, 200.0f);
		}
	}
	public class Achievement_Resilient_L2 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float absorbedBullets = SyderRetroStats.Self.GetGlobalStat("PlayerAbsorbedBullets").floatValue + SyderRetroStats.Self.GetLevelStat("PlayerAbsorbedBullets").floatValue;
			float result = SyderRetroStats.Self.GetGlobalStat("PlayerHitsCount").floatValue + SyderRetroStats.Self.GetLevelStat("PlayerHitsCount").floatValue - absorbedBullets;
			return checkAndReportProgressive("Resilient_L2", result, 500.0f);
		}
	}
	public class Achievement_Resilient_L3 : SyderRetroBadgeLogic_Achievement{
		public override bool Check(){
			float absorbedBullets = SyderRetroStats.Self.GetGlobalStat("PlayerAbsorbedBullets").floatValue + SyderRetroStats.Self.GetLevelStat("PlayerAbsorbedBullets").floatValue;
			float result = SyderRetroStats.Self.GetGlobalStat("PlayerHitsCount").floatValue + SyderRetroStats.Self.GetLevelStat("PlayerHitsCount").floatValue - absorbedBullets;
			return checkAndReportProgressive("Resilient_L3", result, 1000.0f);
		}
	}

	public class Badge_DodgyDancer : SyderRetroBadgeLogic_MUL{
		public override bool Check(){
			// Requires no hits and no body hits in this level, plus a won level.
			return 
				SyderRetroStats.Self.GetLevelStat("PlayerHitsCount").floatValue == 0.0f &&
				SyderRetroStats.Self.GetLevelStat("PlayerBodyHits").floatValue == 0.0f &&
				SyderRetroBadgeLogic.WIN;
		}

		public override float GetValueToMul(){
			return 1.25f;
		}
	}
	public class Badge_ArcadeMaster : SyderRetroBadgeLogic_MUL{
		public override bool Check(){
			return 
				SyderRetroStats.Self.GetLevelStat("RetroStyle").floatValue > 0.0f;
		}
		
		public override float GetValueToMul(){
			return 1.1f;
		}
	}

	/// <summary>
	/// Only the current level's stats count here, and the range is half-open. For example, 25 hits
	/// with 10 absorbed gives 15, which qualifies, while exactly 25 does not.
	/// </summary>
	public class Badge_Resilient_L1  : SyderRetroBadgeLogic_SUM{
		public override bool Check(){
			float absorbedBullets = SyderRetroStats.Self.GetLevelStat("PlayerAbsorbedBullets").floatValue;
			float value = SyderRetroStats.Self.GetLevelStat("PlayerHitsCount").floatValue - absorbedBullets;
			return value >= 10.0f && value < 25.0f;
		}
		
		public override float GetValueToSum(){
			return 250;
		}
	}
}
