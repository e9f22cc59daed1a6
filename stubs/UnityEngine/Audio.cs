// Stand-in for the Unity engine, not Unity itself: audio sources and animations, advanced by the
// host once a frame. Audio runs on unscaled time; animations follow Time.timeScale.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public float time;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void Stop()
		{
			isPlaying = false;
			time = 0;
		}

		internal void Advance(float deltaTime)
		{
			if (!isPlaying)
			{
				return;
			}
			time += deltaTime;
			if (time >= clip.length)
			{
				if (loop)
				{
					time -= clip.length;
				}
				else
				{
					Stop();
				}
			}
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public WrapMode wrapMode;
		internal float length;
		internal float time;
	}

	public enum WrapMode
	{
		Once,
		Loop
	}

	public enum QueueMode
	{
		CompleteOthers
	}

	public class Animation : Component
	{
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		private Queue<AnimationState> queued = new Queue<AnimationState>();
		private AnimationState playing;

		public AnimationState this[string name]
		{
			get { return states[name]; }
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { length = clip.length };
		}

		/// <summary>
		/// CompleteOthers: starts at once when nothing plays, else when all before it have ended.
		/// </summary>
		public void PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers)
		{
			queued.Enqueue(states[animation]);
			StartQueued();
		}

		public bool IsPlaying(string name)
		{
			return playing == states[name];
		}

		public void Stop()
		{
			playing = null;
			queued.Clear();
		}

		internal void Advance(float deltaTime)
		{
			if (playing != null)
			{
				playing.time += deltaTime * Time.timeScale;
				if (playing.wrapMode == WrapMode.Once && playing.time >= playing.length)
				{
					playing = null;
				}
			}
			StartQueued();
		}

		private void StartQueued()
		{
			if (playing == null && queued.Count > 0)
			{
				playing = queued.Dequeue();
				playing.time = 0;
			}
		}
	}
}
