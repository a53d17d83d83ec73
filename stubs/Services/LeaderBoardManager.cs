// Stand-in for the score server's client: it keeps the observers of its data provider; no score
// server is reached.
using System.Collections.Generic;

public class LeaderBoardManager {
	public static readonly LeaderBoardManager Self = new LeaderBoardManager();

	public readonly LeaderBoardDataProvider dataProvider = new LeaderBoardDataProvider();
}

public class LeaderBoardDataProvider {
	public readonly List<object> observers = new List<object>();

	public void ClearObsevers(){
		observers.Clear();
	}
}

public class LeaderBoardResponse {
}
