using System;
using System.Collections.Generic;
using System.IO;

namespace SyderRetro
{
	/// <summary>
	/// The game's texts, read from Resources/Localization.txt ("key=text" lines).
	/// </summary>
	public class Localization
	{
		public static readonly Localization Self = new Localization();

		protected Dictionary<string, string> _texts = new Dictionary<string, string>();

		public Localization()
		{
			foreach(string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.txt")))
			{
				int equals = line.IndexOf('=');
				if(equals > 0)
				{
					_texts[line.Substring(0, equals)] = line.Substring(equals + 1);
				}
			}
		}

		/// <summary>
		/// A key with no text is shown as it is.
		/// </summary>
		public string Get(string key)
		{
			string text;
			return _texts.TryGetValue(key, out text) ? text : key;
		}
	}
}
