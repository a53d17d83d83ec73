/*
 * Checks how the logic states end a level and a match, reading states, stats, saved files and
 * captured output. Each test reaches a known state with StartLevel or StartGame. It then forces
 * later states through State.Change, which returns the state it entered so the test can act on it.
 */
using System.IO;
using UnityEngine;
using z4g0Lib.Events;
using Xunit;

namespace SyderRetro.Tests {
	public class OutroTests : Scene {
		/// <summary>
		/// Two delayed changes are queued. Five paused frames leave the state at Game, and one
		/// unpaused frame then lands on Options, the later request.
		/// </summary>
		[Fact]
		public void DelayedChangeFiresOnceItsDelayHasRunOut(){
			StartLevel("Mule");
			State.ChangeDelay(typeof(SyderRetroLogicState_Credits), 0.15f);
			State.ChangeDelay(typeof(SyderRetroLogicState_Options), 0.25f);
			Wait(2);
			SyderRetroGame.current.paused = true;
			Wait(5);
			Assert.IsType<SyderRetroLogicState_Game>(State);
			SyderRetroGame.current.paused = false;
			Wait(1);
			Assert.IsType<SyderRetroLogicState_Options>(State);
			// The zero-delay change to MainMenu is queued on the win outro itself, yet three
			// frames later the outro is still current.
			State.Change(new SyderRetroLogicState_LevelOutro_Win(Logic)).ChangeDelay(typeof(SyderRetroLogicState_MainMenu), 0f);
			Wait(3);
			Assert.IsType<SyderRetroLogicState_LevelOutro_Win>(State);
		}

		[Fact]
		public void WinOutroScoresTheLevelAndLeavingItKeepsThePowerUps(){
			StartLevel("Dart");
			Wait(5);
			EventManager events = (EventManager)ApplicationManager.Services.Get<IEventManager>();
			// An empty OnEnemyKilled entry is added so the later empty check shows that entering
			// the win outro clears the handler table.
			events.handlers["OnEnemyKilled"] = null;
			SyderRetroStats.Self.GetLevelStat("Points").floatValue = 100f;
			SyderRetroStats.Self.GetMatchStat("Points").floatValue = 40f;
			SyderRetroLogicState_LevelOutro_Win.NEXTLEVELNAME = "Level2";
			SyderRetroLogicState_LevelOutro win = (SyderRetroLogicState_LevelOutro)State.Change(new SyderRetroLogicState_LevelOutro_Win(Logic));
			Assert.True(SyderRetroBadgeLogic.WIN);
			Assert.Equal(100f, win.lastLevelPoints);
			Assert.Equal(40f, win.lastGlobalPoints);
			// Match points become 40 + 100 + 25 = 165: the level's 100 join the match's 40, the
			// win adds 25, and level points drop to 0.
			Assert.Equal(165f, SyderRetroStats.Self.GetMatchStat("Points").floatValue);
			Assert.Equal(0f, SyderRetroStats.Self.GetLevelStat("Points").floatValue);
			Assert.Empty(events.handlers);
			Assert.Contains("[data] Metrics LevelPlayTime level=Level1 time=0.5\naudio release\naudio initialize\nsfx v_missionaccomplished\nmusic leveloutro_win\n[data] Metrics PlayerWinsLevel ship=Dart\n", Out);
			PlayerLogicShip ship = Logic.player.ship;
			ship.attributes.GetAttribute("BombCharge").floatValue = 50f;
			ship.attributes.GetAttribute("BombNumber").floatValue = 3f;
			ship.attributes.GetAttribute("LifeNumber").floatValue = 1f;
			// Entering the next intro writes the ship's attributes to a file named after
			// NEXTLEVELNAME, then zeroes BombCharge while bomb and life counts stay.
			State.Change(new SyderRetroLogicState_LevelIntro(Logic));
			string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "PowerUps_Level2.txt"));
			Assert.Equal("BombCharge=50\nBombNumber=3\nLifeNumber=1\n", saved);
			Assert.Equal(0f, ship.attributes.GetAttribute("BombCharge").floatValue);
			Assert.Equal(3f, ship.attributes.GetAttribute("BombNumber").floatValue);
			Assert.Equal(1f, ship.attributes.GetAttribute("LifeNumber").floatValue);
		}

		[Fact]
		public void GameOverAddsTheMatchIntoTheSavedGlobalStats(){
			// The saved 7 plus the match's 5 give the 12 read back by a fresh SyderRetroStats.
			// Points has no saved entry, so it takes the match's 2.5 alone.
			File.WriteAllText(Path.Combine(Application.persistentDataPath, "GlobalStats.txt"), "PlayerKills=7\n");
			StartLevel("Wasp");
			SyderRetroStats.Self.GetMatchStat("PlayerKills").floatValue = 5f;
			SyderRetroStats.Self.GetMatchStat("Points").floatValue = 2.5f;
			State.Change(new SyderRetroLogicState_GameOver(Logic));
			Assert.Equal(0f, SyderRetroStats.Self.GetMatchStat("PlayerKills").floatValue);
			SyderRetroStats saved = new SyderRetroStats();
			Assert.Equal(12f, saved.GetGlobalStat("PlayerKills").floatValue);
			Assert.Equal(2.5f, saved.GetGlobalStat("Points").floatValue);
			Assert.Contains("[data] Metrics GameOver ship=Wasp\n", Out);
			State.Change(new SyderRetroLogicState_EndGame(Logic));
			Assert.Contains("[data] Metrics EndGame\nmusic endgame\n", Out);
		}

		[Fact]
		public void LeavingSendScoreClearsTheLeaderBoardObservers(){
			StartGame("");
			State.Change(new SyderRetroLogicState_SendScore(Logic));
			LeaderBoardManager.Self.dataProvider.observers.Add(this);
			State.Change(new SyderRetroLogicState_MainMenu(Logic));
			Assert.Empty(LeaderBoardManager.Self.dataProvider.observers);
		}
	}
}
