/*
 * Checks the ship's bomb charging and its destruction, with lives left, in one-life mode and on
 * the last life. Each test reads the ship's attributes, components and the state the game moves
 * to.
 */
using UnityEngine;
using Xunit;

namespace SyderRetro.Tests {
	public class ShipTests : Scene {
		PlayerLogicShip Ship { get { return Logic.player.ship; } }

		float Attribute(string name){
			return Ship.attributes.GetAttribute(name).floatValue;
		}

		/// <summary>
		/// Fills the bomb charge and runs one frame so the ship can turn it into a bomb.
		/// </summary>
		void ChargeFully(){
			Ship.attributes.GetAttribute("BombCharge").floatValue = 100f;
			Play("");
		}

		[Fact]
		public void FullBombChargeGivesABombUpToTheMaximum(){
			StartGame("", "GoToOptions", "GoToShipSelection", "ChangePlayerShip Dart");
			ChargeFully();
			// The attributes are looked up on the ship's first update only.
			Assert.Equal(100f, Attribute("BombCharge"));
			Play("");
			Assert.Equal(0f, Attribute("BombCharge"));
			Assert.Equal(2f, Attribute("BombNumber"));
			GameObject gfx = ((ShipGfxScript)Object.FindObjectOfType(typeof(ShipGfxScript))).gameObject;
			Assert.Equal("BombCharge_Dart", gfx.name);
			Assert.Same(Ship.view.transform, gfx.transform.parent);
			// Over these two full charges the count rises only once more, to 3, and bomb_up plays
			// twice in the whole test. So a charge at the cap is spent with no bomb and no sound.
			ChargeFully();
			ChargeFully();
			Assert.Equal(0f, Attribute("BombCharge"));
			Assert.Equal(3f, Attribute("BombNumber"));
			Assert.Equal(2, Out.Split("sfx bomb_up").Length - 1);
		}

		[Fact]
		public void BombChargesInGodModeAndWithoutAnimation(){
			SyderRetroGame.GODMODE = true;
			// The extra empty frame gives the ship its first update, so one ChargeFully already
			// yields a bomb. God mode still charges but creates no charge animation.
			StartGame("", "GoToOptions", "GoToShipSelection", "ChangePlayerShip Wasp", "");
			ChargeFully();
			Assert.Equal(1f, Attribute("BombNumber"));
			Assert.Contains("sfx bomb_up", Out);
			Assert.Null(Object.FindObjectOfType(typeof(ShipGfxScript)));
		}

		[Fact]
		public void DestroyedShipWithLivesLeftSpendsOneAndGetsAShield(){
			StartLevel("Dart");
			int destroyed = 0;
			Ship.OnDestroy += ship => destroyed++;
			Ship.DestroyShip();
			// With lives left, LifeNumber goes from 3 to 2 and Shield_Health follows
			// Shield_Energy. The game is still running 25 frames later.
			Assert.Equal(2f, Attribute("LifeNumber"));
			Assert.Equal(1, destroyed);
			Assert.Equal(new[] { "Shield_Energy", "Shield_Health" }, Ship.components.ConvertAll(c => c.name));
			Wait(25);
			Assert.IsType<SyderRetroLogicState_Game>(State);
		}

		[Fact]
		public void OneLifeModeLosesOnTheFirstDestruction(){
			SyderRetroOptions.currentDifficulty.RespawnMode = 0;
			StartLevel("Dart");
			int destroyed = 0;
			Ship.OnDestroy += ship => destroyed++;
			Ship.DestroyShip();
			Assert.Equal(1, destroyed);
			Assert.Empty(Ship.components);
			Wait(21);
			Assert.IsType<SyderRetroLogicState_LevelOutro_Lose>(State);
		}

		[Fact]
		public void LastLifeLosesAfterTwoSecondsAndTheLoseOutroResetsTheShip(){
			StartLevel("Dart");
			// The first destruction spends a life. LifeNumber is then set to 1, so the next
			// destruction is the last and adds no shield.
			Ship.DestroyShip();
			Ship.attributes.GetAttribute("LifeNumber").floatValue = 1f;
			Ship.attributes.GetAttribute("BombNumber").floatValue = 3f;
			SyderRetroStats.Self.GetLevelStat("Points").floatValue = 100f;
			Ship.DestroyShip();
			Assert.Empty(Ship.components);
			Wait(19);
			Assert.IsType<SyderRetroLogicState_Game>(State);
			Play("", "", "");
			// Lose is current by frame 22 but not at 19. Unlike the win, the 100 level points
			// reach the match with nothing added.
			SyderRetroLogicState_LevelOutro lose = Assert.IsType<SyderRetroLogicState_LevelOutro_Lose>(State);
			Assert.False(SyderRetroBadgeLogic.WIN);
			Assert.Equal(100f, lose.lastLevelPoints);
			Assert.Equal(100f, SyderRetroStats.Self.GetMatchStat("Points").floatValue);
			Assert.Contains("[data] Metrics LevelPlayTime level=Level1 time=1.9", Out);
			Assert.Contains("sfx v_missionfailed\nmusic leveloutro_lose\n[data] Metrics PlayerDefeatLevel ship=Dart\n", Out);
			State.Change(typeof(SyderRetroLogicState_Game));
			// Re-entering the game restores 3 lives, 1 bomb and a single Shield_Energy.
			Assert.Equal(3f, Attribute("LifeNumber"));
			Assert.Equal(1f, Attribute("BombNumber"));
			Assert.Equal("Shield_Energy", Assert.Single(Ship.components).name);
		}
	}
}
