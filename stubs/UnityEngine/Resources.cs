// Stand-in for Unity's engine (plain, written for this project): finds an asset file under Resources/ beside the program.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>A Sprite or Texture named after the file at that path (any extension), or null.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(dir) || Directory.GetFiles(dir, Path.GetFileName(path) + ".*").Length == 0)
			{
				return null;
			}
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = Path.GetFileName(path);
			return asset;
		}
	}
}
