/*
 * One shared, eagerly built instance holds fixed settings; NewGame reads FirstLevel to pick the
 * level a new game starts on.
 */
namespace SyderRetro {
	/// <summary>
	/// The game's fixed configuration.
	/// </summary>
	public class SyderRetroDef {
		public static readonly SyderRetroDef Self = new SyderRetroDef();

		public readonly GameConfig Config = new GameConfig();

		public class GameConfig {
			public int BombMaxNumber = 3;
			public string FirstLevel = "Level1";
		}
	}
}
