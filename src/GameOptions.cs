/*
 * Holds fixed strings in one shared instance: the names of music tracks and some web addresses.
 * The fields are plain public instance fields, so they are read, and can be changed, through Self.
 */
namespace SyderRetro {
	/// <summary>
	/// The game's music tracks and the addresses its menu opens.
	/// </summary>
	public class GameOptions {
		public static readonly GameOptions Self = new GameOptions();

		public string MUSIC_MAINMENU = "mainmenu";
		public string MUSIC_CREDITS = "credits";
		public string MUSIC_ENDGAME = "endgame";
		public string MUSIC_DRONE = "drone";
		public string MUSIC_DRONEBLIP = "droneblip";
		public string MUSIC_LEVELOUTRO_WIN = "leveloutro_win";
		public string MUSIC_LEVELOUTRO_LOSE = "leveloutro_lose";

		public string evil_URL = "https://www.example.com/";
		public string facebook_URL = "https://www.facebook.com/";
		public string twitter_URL = "https://twitter.com/";
		public string greenlight_URL = "https://steamcommunity.com/";
	}
}
