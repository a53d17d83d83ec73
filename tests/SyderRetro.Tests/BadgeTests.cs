/*
 * Tests badge bonuses and achievement reporting through the SyderRetroStats singleton. Each case
 * sets level stats and runs ProcessBadges, then reads back the Points stat or the lines that
 * ShowAchievements writes to the captured output.
 */
using Xunit;

namespace SyderRetro.Tests {
	public class BadgeTests : Scene {
		static void Stat(string name, float value){
			SyderRetroStats.Self.GetLevelStat(name).floatValue = value;
		}

		/// <summary>
		/// Points is reset to 1000 before each run, so each result reads directly as 1000 after the
		/// badges; WIN chooses whether the level counts as won.
		/// </summary>
		static float Points(bool win){
			Stat("Points", 1000f);
			SyderRetroBadgeLogic.WIN = win;
			SyderRetroStats.Self.ProcessBadges();
			return SyderRetroStats.Self.GetLevelStat("Points").floatValue;
		}

		[Fact]
		public void WonLevelWithoutHitsAndWithRetroStyleMultipliesThePoints(){
			Assert.Equal(1250f, Points(true));
			Stat("RetroStyle", 3f);
			Assert.Equal(1375f, Points(true), 2);
			Assert.Equal(1.375f, SyderRetroBadgeLogic.LASTMUL, 5);
			Assert.Equal(1100f, Points(false), 2);
			Stat("PlayerBodyHits", 1f);
			Assert.Equal(1100f, Points(true), 2);
		}

		[Fact]
		public void ResilientBadgeAddsForTenToTwentyFourUnabsorbedHits(){
			Stat("PlayerHitsCount", 30f);
			Stat("PlayerAbsorbedBullets", 20f);
			Assert.Equal(1250f, Points(true));
			Assert.Equal(250f, SyderRetroBadgeLogic.LASTSUM);
			Stat("PlayerAbsorbedBullets", 6f);
			Assert.Equal(1250f, Points(true));
			Stat("PlayerAbsorbedBullets", 5f);
			Assert.Equal(1000f, Points(true));
			Assert.Equal(0f, SyderRetroBadgeLogic.LASTSUM);
		}

		/// <summary>
		/// Clears the captured output first, so each call returns only what ShowAchievements writes
		/// now.
		/// </summary>
		string Reported(){
			output.GetStringBuilder().Clear();
			GameCenterManager.Self.ShowAchievements();
			return Out;
		}

		[Fact]
		public void ProgressiveAchievementReportsEveryCheckUntilEarned(){
			SyderRetroStats.Self.GetGlobalStat("PlayerKills").floatValue = 500f;
			Stat("PlayerKills", 250f);
			Achievement_Killer_L1 killer = new Achievement_Killer_L1();
			Assert.False(killer.Check());
			Assert.Equal("achievement Killer_L1 50%\n", Reported());
			Stat("PlayerKills", 1000f);
			Assert.True(killer.Check());
			Stat("PlayerKills", 3000f);
			Assert.False(killer.Check());
			Assert.Equal("achievement Killer_L1 100%\n", Reported());
			SyderRetroStats.Self.ProcessBadges();
			Assert.Contains("achievement Killer_L2 70%\n", Reported());
		}

		[Fact]
		public void OneShotAchievementReportsOnlyAtItsLimit(){
			SyderRetroBadgeLogic_Achievement achievement = new SyderRetroBadgeLogic_Achievement();
			Assert.False(achievement.checkAndReport("Once", 9f, 10f));
			Assert.Equal("", Reported());
			Assert.True(achievement.checkAndReport("Once", 10f, 10f));
			Assert.False(achievement.checkAndReport("Once", 20f, 10f));
			Assert.False(achievement.earn("Once"));
			Assert.True(achievement.earn("Other"));
			Assert.Equal("achievement Once 100%\nachievement Other 100%\n", Reported());
		}
	}
}
