using System.Collections.Generic;
using z4g0Lib.Processes;

namespace SyderRetro
{
	/// <summary>
	/// Base of the game's menus: the gui's name, its title, the buttons in their columns, the
	/// components that leave with it and the ticker switches. Layouts override Initialize and
	/// Destroy.
	/// </summary>
	public class EvilGuiDefaultMenu : IProcess
	{
		public string _guiName = "MainMenuGui";
		public string titleString;
		public EvilGuiLabel title;
		public List<MenuButton> buttonList = new List<MenuButton>();
		public int columns = 1;
		public List<EvilGuiComponent> disappearingComponents = new List<EvilGuiComponent>();
		public bool tickerCreate;
		public bool tickerDestroy;
		public bool tickerDestroyOnEnter;

		public bool ignorePause
		{
			get { return true; }
		}

		public virtual void Initialize()
		{
		}

		public virtual void Update()
		{
		}

		public virtual void Destroy()
		{
		}
	}
}
