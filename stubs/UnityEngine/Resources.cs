// Stand-in for the game engine's resource loading (UnityEngine): textures are read from the
// Resources folder beside the program; only the PNG header is read, as nothing is drawn.
using System;
using System.IO;

namespace UnityEngine {
	public class Texture2D : Object {
		public int width;
		public int height;
	}

	public static class Resources {
		public static T Load<T>(string path) where T : Object {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if(typeof(T) != typeof(Texture2D) || !File.Exists(file)) return null;
			byte[] header = new byte[24];
			using(FileStream stream = File.OpenRead(file)) stream.ReadExactly(header);
			// The IHDR chunk holds width and height, big-endian, at bytes 16 and 20.
			return (T)(Object)new Texture2D {
				width = (header[16] << 24) | (header[17] << 16) | (header[18] << 8) | header[19],
				height = (header[20] << 24) | (header[21] << 16) | (header[22] << 8) | header[23]
			};
		}
	}
}
