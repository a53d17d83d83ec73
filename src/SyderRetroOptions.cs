namespace SyderRetro {
	/// <summary>
	/// The player's options; RespawnMode 0 gives one life, 1 uses the ship's lives.
	/// </summary>
	public class SyderRetroOptions {
		public static Difficulty currentDifficulty = new Difficulty();

		public class Difficulty {
			public int RespawnMode = 1;
		}
	}
}
