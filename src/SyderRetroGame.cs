using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro {
	/// <summary>
	/// The start that the engine calls: it makes the game's logic, starts it and updates the running
	/// processes every frame.
	/// </summary>
	public class SyderRetroGame : MonoBehaviour {
		public static SyderRetroGame current;

		public static bool GODMODE;

		public SyderRetroLogic logic;

		public bool paused;

		public void Awake(){
			current = this;
			ApplicationManager.Services.Set<IEventManager>(new EventManager());
			logic = new SyderRetroLogic();
		}

		public void Start(){
			logic.Start();
		}

		public void Update(){
			ApplicationManager.Update(paused);
		}
	}
}
