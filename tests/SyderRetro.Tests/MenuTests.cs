/*
 * Drives the menu state machine. StartGame and Play feed one input per frame, such as a button
 * name, Escape or an empty frame. The tests check which SyderRetroLogicState is current, that the
 * player survives across states, which previous state a new state receives, and the lines written
 * to the output.
 */
using Xunit;

namespace SyderRetro.Tests {
	public class MenuTests : Scene {
		/// <summary>A state that shows which previous state it was given.</summary>
		class Probe : SyderRetroLogicState {
			/// <summary>
			/// Built on the running game's logic, so it can be passed to State.Change like any of
			/// the game's own states.
			/// </summary>
			public Probe() : base(SyderRetroGame.current.logic){}
			public SyderRetroLogicState previous { get { return _previousState; } }
		}

		[Fact]
		public void GameStartsInPreLoaderAndReachesMainMenuOnTheFirstFrame(){
			StartGame();
			Assert.IsType<SyderRetroLogicState_PreLoader>(State);
			Play("");
			Assert.IsType<SyderRetroLogicState_MainMenu>(State);
			Assert.Contains("[info] PreLoader", Out);
			// The main menu music starts before the PreLoader line is written: the output up to
			// that line ends with it.
			Assert.EndsWith("music mainmenu\n", Out.Substring(0, Out.IndexOf("[info] PreLoader")));
		}

		[Fact]
		public void MainMenuLeadsToPlayerCreationAndCredits(){
			// The empty first frame takes the PreLoader to the main menu; GoToOptions then leads
			// to player creation, which holds a player.
			StartGame("", "GoToOptions");
			Assert.IsType<SyderRetroLogicState_PlayerCreation>(State);
			Player player = Logic.player;
			Assert.NotNull(player);
			// Going through ship selection and back round to options returns to player creation
			// with the same player object, not a fresh one.
			Play("GoToShipSelection", "BackToMainMenu", "Back", "Back", "GoToOptions");
			Assert.IsType<SyderRetroLogicState_PlayerCreation>(State);
			Assert.Same(player, Logic.player);
			State.Change(new SyderRetroLogicState_MainMenu(Logic));
			Play("GoToCredits");
			Assert.IsType<SyderRetroLogicState_Credits>(State);
			Assert.Contains("[data] Metrics Credits\nmusic credits\n", Out);
		}

		[Fact]
		public void BackLeadsToEachStatesTarget(){
			StartGame("", "GoToOptions", "GoToShipSelection", "BackToMainMenu");
			Assert.IsType<SyderRetroLogicState_LevelSelection>(State);
			Play("Back");
			Assert.IsType<SyderRetroLogicState_MainMenu_CampaignSelection>(State);
			Play("GoToNewGame");
			Assert.IsType<SyderRetroLogicState_LevelSelection>(State);
			Play("Escape", "Back");
			Assert.IsType<SyderRetroLogicState_MainMenu>(State);
			// Back from the leaderboard gives the main menu, and Back from the level intro gives
			// ship selection; the latter also releases and reinitializes audio and starts the
			// droneblip music.
			State.Change(new SyderRetroLogicState_LeaderBoard(Logic)).Back();
			Assert.IsType<SyderRetroLogicState_MainMenu>(State);
			State.Change(new SyderRetroLogicState_LevelIntro(Logic)).Back();
			Assert.IsType<SyderRetroLogicState_ShipSelection>(State);
			Assert.Contains("audio release\naudio initialize\nmusic droneblip\n", Out);
		}

		[Fact]
		public void QuitHandlerThatReturnsTrueKeepsTheState(){
			StartGame("", "GoToOptions", "GoToShipSelection", "BackToMainMenu");
			((SyderRetroLogicState_LevelSelection)State).OnQuit += () => true;
			Play("Back");
			Assert.IsType<SyderRetroLogicState_LevelSelection>(State);
			SyderRetroLogicState_MainMenu_CampaignSelection campaign = new SyderRetroLogicState_MainMenu_CampaignSelection(Logic);
			State.Change(campaign);
			campaign.OnQuit += () => true;
			Play("Escape");
			Assert.Same(campaign, State);
		}

		[Fact]
		public void BackInputCallsBackOnlyWhereAPreviousStateExists(){
			StartGame();
			// A single counter is shared by both handlers. Escape in the first main menu calls
			// neither. After OnQuit is hooked, Escape and Back add 2, and the main menu stays
			// current.
			int backs = 0;
			State.OnBack += () => backs++;
			Play("Escape");
			Assert.Equal(0, backs);
			((SyderRetroLogicState_MainMenu)State).OnQuit += () => backs++;
			Play("Escape", "Back");
			Assert.Equal(2, backs);
			Assert.IsType<SyderRetroLogicState_MainMenu>(State);
		}

		[Fact]
		public void PlayerCreationForwardsItsOwnPreviousState(){
			StartGame("");
			SyderRetroLogicState mainMenu = State;
			Play("GoToOptions");
			// From player creation, a Probe receives the main menu (player creation's own previous
			// state) rather than player creation. A Probe replacing a Probe receives the old
			// Probe.
			Probe probe = (Probe)State.Change(typeof(Probe));
			Assert.Same(mainMenu, probe.previous);
			Assert.Same(probe, ((Probe)State.Change(new Probe())).previous);
		}
	}
}
