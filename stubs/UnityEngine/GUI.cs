// Stand-in for the Unity engine, not Unity itself: immediate-mode GUI calls that add what they
// draw to the host's draw list, and a button that answers the frame's tap.
namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>
		/// True in the frame whose tap lies inside the rect; the first such button uses the tap up.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Host.Draw("button", position, style.normal.background);
			if (Host.tap.HasValue && position.Contains(Host.tap.Value))
			{
				Host.tap = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.Draw("label", position, style.normal.background);
		}

		public static void Label(Rect position, Texture image)
		{
			Host.Draw("label", position, image);
		}
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public enum TextAnchor
	{
		MiddleCenter
	}
}
