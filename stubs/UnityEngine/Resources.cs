// Stand-in for the Unity engine, not Unity itself: textures and audio clips loaded from the
// Resources folder beside the running program, sized from their PNG and WAV headers.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public static class Resources
	{
		private static readonly string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>
		/// path.png gives a Texture2D, path.wav an AudioClip, named by path; nothing there gives null.
		/// </summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(Folder, path);
			if (File.Exists(file + ".png"))
			{
				// The IHDR chunk holds the width and height, big-endian, at bytes 16 and 20.
				byte[] png = File.ReadAllBytes(file + ".png");
				return new Texture2D { name = path, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
			}
			if (File.Exists(file + ".wav"))
			{
				// The 44-byte header holds the bytes per second at 28 and the data size at 40.
				byte[] wav = File.ReadAllBytes(file + ".wav");
				return new AudioClip { name = path, length = (float)BinaryPrimitives.ReadInt32LittleEndian(wav.AsSpan(40)) / BinaryPrimitives.ReadInt32LittleEndian(wav.AsSpan(28)) };
			}
			return null;
		}

		/// <summary>
		/// Everything in the folder, in name order; no folder gives an empty array.
		/// </summary>
		public static Object[] LoadAll(string path)
		{
			string folder = Path.Combine(Folder, path);
			if (!Directory.Exists(folder))
			{
				return new Object[0];
			}
			return Directory.GetFiles(folder).Select(Path.GetFileNameWithoutExtension).OrderBy(n => n, StringComparer.Ordinal)
				.Select(n => Load(path + "/" + n)).Where(o => o != null).ToArray();
		}
	}
}
