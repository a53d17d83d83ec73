using System.Globalization;

namespace SyderRetro {
	/// <summary>
	/// Game metrics: each event is logged as one data line naming the event and its values.
	/// </summary>
	public class SyderRetroMetrics {
		public void Credits(){
			Log("Credits");
		}

		public void EndGame(){
			Log("EndGame");
		}

		public void InitGame(string level, string shipId){
			Log("InitGame level=" + level + " ship=" + shipId);
		}

		public void GameOver(string shipId){
			Log("GameOver ship=" + shipId);
		}

		public void LevelPlayTime(string level, float time){
			Log("LevelPlayTime level=" + level + " time=" + time.ToString(CultureInfo.InvariantCulture));
		}

		public void PlayerDefeatLevel(string shipId){
			Log("PlayerDefeatLevel ship=" + shipId);
		}

		public void PlayerWinsLevel(string shipId){
			Log("PlayerWinsLevel ship=" + shipId);
		}

		protected void Log(string line){
			EvilLogger.log("Metrics " + line, LogMode.data);
		}
	}
}
