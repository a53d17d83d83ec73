/*
 * Checks ship selection and level start along the menu flow, played frame by frame, with errors
 * and metrics read from captured output.
 */
using UnityEngine;
using Xunit;

namespace SyderRetro.Tests {
	public class PlayTests : Scene {
		[Fact]
		public void ChangingShipStopsTheOldOneAndMakesTheNamedOne(){
			StartGame("", "GoToOptions", "GoToShipSelection", "ChangePlayerShip Dart");
			PlayerLogicShip dart = Logic.player.ship;
			Assert.IsType<PlayerLogicShip_Dart>(dart);
			Assert.Equal(3f, dart.attributes.GetAttribute("LifeNumber").floatValue);
			Assert.Equal("Shield_Energy", Assert.Single(dart.components).name);
			// Changing ship empties the old ship's components and links the new ship to the same
			// player. An unknown name leaves no ship and logs an error.
			Play("ChangePlayerShip Wasp");
			Assert.Empty(dart.components);
			Assert.IsType<PlayerLogicShip_Wasp>(Logic.player.ship);
			Assert.Same(Logic.player, Logic.player.ship.player);
			Play("ChangePlayerShip Nowhere");
			Assert.Null(Logic.player.ship);
			Assert.Contains("[error] Ship not found: Nowhere", Out);
		}

		[Fact]
		public void StartGameTakesLevelNameOrTheFirstLevel(){
			StartLevel("Mule");
			Assert.IsType<SyderRetroLogicState_Game>(State);
			// LEVELNAME starts empty in each test, so the first start logs this error and falls
			// back to Level1.
			Assert.Contains("[error] Level name not initialized\n", Out);
			Assert.Contains("[data] Metrics InitGame level=Level1 ship=Mule\n", Out);
			Play("Escape");
			Assert.IsType<SyderRetroLogicState_Game>(State);
			output.GetStringBuilder().Clear();
			State.Change(new SyderRetroLogicState_ShipSelection(Logic));
			Assert.Empty(Logic.player.ship.components);
			// The second start logs no such error, so the level name set by the first start is
			// kept.
			Play("ChangePlayerShip Mule", "StartGame");
			Assert.IsType<SyderRetroLogicState_Game>(State);
			Assert.DoesNotContain("Level name not initialized", Out);
		}

		[Fact]
		public void GameLoadsTheLevelAndStopsItWhenLeft(){
			// Stale level stats and disabled controls are set first, so the asserts show that
			// entering the game zeroes both stats and enables the controls.
			SyderRetroStats.Self.GetLevelStat("Points").floatValue = 50f;
			SyderRetroStats.Self.GetLevelStat("LifeUpCharge").floatValue = 5f;
			GameObject controls = new GameObject("Controls");
			controls.AddComponent<MobileControls>().Awake();
			MobileControls.Self.enabled = false;
			StartLevel("Dart");
			Assert.Equal(0f, SyderRetroStats.Self.GetLevelStat("Points").floatValue);
			Assert.Equal(0f, SyderRetroStats.Self.GetLevelStat("LifeUpCharge").floatValue);
			Assert.True(MobileControls.Self.enabled);
			LevelLogic level = ((SyderRetroLogicState_Game)State).level;
			Assert.Same(LevelLogic.current, level);
			Play("", "");
			// Two empty frames bring the timeline to 0.2, checked to three decimals. Once the main
			// menu takes over, a further frame leaves it there and the controls are disabled.
			Assert.Equal(0.2f, level.timeLine.time, 3);
			State.Change(new SyderRetroLogicState_MainMenu(Logic));
			Play("");
			Assert.Equal(0.2f, level.timeLine.time, 3);
			Assert.False(MobileControls.Self.enabled);
		}

		[Fact]
		public void GameWithoutShipGoesBackToShipSelection(){
			StartGame("", "GoToOptions", "GoToShipSelection", "StartGame");
			Assert.IsType<SyderRetroLogicState_ShipSelection>(State);
			Assert.Contains("[error] Go back to ShipSelection: Non ship selected", Out);
		}

		[Fact]
		public void UnknownLevelLogsAnError(){
			SyderRetroLogicState_Game.LEVELNAME = "Level9";
			StartLevel("Dart");
			Assert.Null(((SyderRetroLogicState_Game)State).level);
			Assert.Contains("[error] Level not found: Level9", Out);
		}
	}
}
