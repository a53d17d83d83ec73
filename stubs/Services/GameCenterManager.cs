// Stand-in for the platform's achievements service: progress is kept in memory for this run.
using System;
using System.Collections.Generic;

public class GameCenterManager {
	public static GameCenterManager Self = new GameCenterManager();

	readonly Dictionary<string, float> progress = new Dictionary<string, float>();

	public void ReportAchievement(string id){
		ReportAchievement(id, 100f);
	}

	public void ReportAchievement(string id, float percent){
		progress[id] = percent;
	}

	public bool achievementEarned(string id){
		float percent;
		return progress.TryGetValue(id, out percent) && percent >= 100f;
	}

	public void ShowAchievements(){
		foreach(KeyValuePair<string, float> achievement in progress) Console.WriteLine("achievement " + achievement.Key + " " + achievement.Value + "%");
	}
}
