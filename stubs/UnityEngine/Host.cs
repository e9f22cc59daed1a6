// Stand-in for the Unity engine, not Unity itself: the host's side, the one part that is not
// Unity's API. It runs a frame as the engine does, takes that frame's input and keeps what the
// frame drew.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class DrawCall
	{
		public string kind;
		public Rect rect;
		public string texture;
	}

	public static class Host
	{
		public const float FrameTime = 1F / 30F;

		// What the last frame's OnGUI calls drew, in order.
		public static List<DrawCall> drawList = new List<DrawCall>();

		internal static Vector2? tap;

		/// <summary>
		/// One frame: Start for each behaviour not yet started, Update for each, animations and
		/// audio advanced by FrameTime, then OnGUI for each. The tap and touches hold for this frame.
		/// </summary>
		public static void RunFrame(Vector2? tapPoint, params Touch[] touches)
		{
			tap = tapPoint;
			Input.touches = touches;
			List<Component> components = new List<Component>(GameObject.allComponents);
			List<MonoBehaviour> behaviours = components.OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.FindAll(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			behaviours.ForEach(b => Call(b, "Update"));
			components.OfType<Animation>().ToList().ForEach(a => a.Advance(FrameTime));
			components.OfType<AudioSource>().ToList().ForEach(a => a.Advance(FrameTime));
			drawList.Clear();
			behaviours.ForEach(b => Call(b, "OnGUI"));
			tap = null;
			Input.touches = new Touch[0];
		}

		/// <summary>
		/// Empties the scene and puts time back to normal, so that a new scene starts afresh.
		/// </summary>
		public static void Clear()
		{
			GameObject.all.Clear();
			GameObject.allComponents.Clear();
			drawList.Clear();
			Time.timeScale = 1;
		}

		internal static void Draw(string kind, Rect rect, Texture texture)
		{
			drawList.Add(new DrawCall { kind = kind, rect = rect, texture = texture == null ? null : texture.name });
		}

		private static void Call(MonoBehaviour behaviour, string name)
		{
			MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(behaviour, null);
			}
		}
	}
}
