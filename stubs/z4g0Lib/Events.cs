// Replacement for the maker's framework (z4g0Lib): the event manager's table of handlers.
using System;
using System.Collections.Generic;

namespace z4g0Lib.Events {
	public interface IEventManager {
		void Clear();
	}

	public class EventManager : IEventManager {
		public readonly Dictionary<string, Delegate> handlers = new Dictionary<string, Delegate>();

		public void Clear(){
			handlers.Clear();
		}
	}
}
