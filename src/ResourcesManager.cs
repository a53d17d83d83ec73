using UnityEngine;

namespace SyderRetro
{
	/// <summary>
	/// Loads the game's resources.
	/// </summary>
	public class ResourcesManager
	{
		public static readonly ResourcesManager Self = new ResourcesManager();

		public Texture2D LoadGUITexture(string name)
		{
			return Resources.Load<Texture2D>("GUI/" + name);
		}
	}
}
