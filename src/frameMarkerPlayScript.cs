/*
 * Drives the content for one tracked marker. It shows or hides the model's renderers, plays a
 * two-part animation, and plays narration and effect sounds on two audio sources. Each frame,
 * Update asks GetTrackerState whether this marker, matched by id, is the one in view. While it is,
 * AniState starts playback once the menu button chosen by aaa reports a click; when another marker
 * appears or Backkey is set, the content is hidden and stopped. PlayStart, StopClick, Backkey and
 * Ani_Continue are the shared state linking these paths, and ValueInit must run first to set wrap
 * modes and load the clip arrays.
 */
using UnityEngine;

namespace Vuforia
{
  /// <summary>
  /// Expects these parts, each reached directly through transform: an Animation component holding
  /// clips named by ANI01 and ANI02, an AudioSource on this object, an AudioSource on the parent,
  /// and a TouchInteractionScript three levels up.
  /// </summary>
  public class frameMarkerPlayScript : MonoBehaviour 
  {	
	/// <summary>
	/// True once narration has been started for the current showing, or at once when AudioNum plays
	/// no sound. While false, the next AniState pass resets scale, shows the renderers and queues the
	/// animations again. Setting it false is how every reset path forces a fresh start.
	/// </summary>
	private bool	PlayStart;
	/// <summary>
	/// Set when GetPlayState sees the menu's stop flag. The first later call with neither stop nor
	/// pause set clears it and PlayStart, so playback starts over instead of carrying on. Update's
	/// reset paths also clear it.
	/// </summary>
	private bool	StopClick;
	
	/// <summary>
	/// When true while this marker is tracked, the next Update hides and stops everything and
	/// clears it instead of calling AniState. Update sets it when another marker takes over, so a
	/// marker that is found again spends one frame on this reset before a fresh start.
	/// </summary>
	public bool	Backkey;
	
	// Content
	public int		id;
	/// <summary>
	/// Picks the menu button and click flag that start this content in AniState (values 1 to 17,
	/// one block each) and the narration clip at index aaa-1. For example, aaa 4 waits for
	/// Imagebutton3's Bt2_click and plays audioClipsNa[3]. Any other value means AniState never
	/// starts playback.
	/// </summary>
	public int		aaa;
	/// <summary>
	/// Resources path passed to Resources.LoadAll in GetAudioClips; the loaded assets fill
	/// audioClips.
	/// </summary>
	public string	AudioName;
	/// <summary>
	/// Chooses the sound scheme in AniState. 1 loops audioClips[0] beside the narration. 2 plays
	/// audioClips[0] during ANI01 and loops audioClips[1] during ANI02. Any other value plays no
	/// sound and marks playback started at once.
	/// </summary>
	public int		AudioNum;
	/// <summary>
	/// Latched true by GetTrackerState when the matching marker is found. While true,
	/// GetTrackerState keeps returning 1 after every marker is lost, so the content stays up.
	/// Update clears it when a marker with another id is found.
	/// </summary>
	bool Ani_Continue;

	// Animation
	private string ANI01 = "ani01";
	/// <summary>
	/// ANI01 plays once, then ANI02 loops, per SetAnimationPlayMode; both names must exist on this
	/// object's Animation.
	/// </summary>
	private string ANI02 = "ani02";
	
	// Audio
	private AudioSource[] audioSources;
	/// <summary>
	/// Held as Object because Resources.LoadAll returns Object[]. Every use casts back to
	/// AudioClip, so a non-clip asset at index 0 or 1 throws InvalidCastException.
	/// </summary>
	public Object[] audioClips;
	/// <summary>
	/// Narration clips from the Resources path sound/narration, indexed by aaa-1; the array needs
	/// at least aaa entries or AniState's lookup throws IndexOutOfRangeException.
	/// </summary>
	public Object[] audioClipsNa;
	
	// Use this for initialization
	void Start () 
	{
		// Runs once before the first Update, so renderers start hidden and the clip arrays exist
		// before AniState indexes them.
		ValueInit();
	}
	
	// Update is called once per frame
	void Update () 
	{ 
		// Requires an object tagged Gui carrying a ButtonMenuScript; with none,
		// FindGameObjectWithTag yields null and the next line throws.
		GameObject GUI = GameObject.FindGameObjectWithTag("Gui");
		ButtonMenuScript ButtonState = GUI.GetComponent<ButtonMenuScript>();

		// 1 means this marker is in view or was the last one matched with nothing else found
		// since; 0 means no match yet or a marker with another id comes first.
		if(GetTrackerState() == 1)	//  Marker Tracking State Check
		{ 
			// Reset used when Backkey is set while tracked: this frame only hides and stops, and
			// AniState runs from the next frame, where PlayStart false makes it start over.
			if(Backkey == true)
			{
				StopClick = false;
				SetRenderControl(false);
		
				//Animation Stop
				this.transform.animation.Stop();
				// Both sources are stopped, because AniState puts effect clips on this object's
				// source and narration on the parent's.
				this.transform.audio.Stop();
				this.transform.parent.audio.Stop();
		
				PlayStart = false;
				
				// Cleared so the next tracked frame goes to AniState instead of repeating this
				// reset.
				Backkey = false;
			}
			else
				AniState(); // start animation
		}
		else
		{  	
			// Reached only when GetTrackerState returned 0 while Ani_Continue is still latched,
			// meaning a found marker with another id came first in the Target list. Losing every
			// marker never lands here, because GetTrackerState then returns 1.
			if(Ani_Continue == true)
			{
				// Forces Time.timeScale back to 1 whatever it held, so a slowed or paused time
				// scale does not outlast this content.
				Time.timeScale = 1;
				Debug.Log(Ani_Continue + " ani_continue????");
				ButtonState.Bt_Hide = false;
				StopClick = false;
				SetRenderControl(false);
		
				this.transform.animation.Stop();
				this.transform.audio.Stop();
				this.transform.parent.audio.Stop();
		
				PlayStart = false;
				// Makes the next match of this marker run the Backkey reset for one frame before
				// AniState is called.
				Backkey = true;
				// Cleared so this branch runs once per takeover and GetTrackerState stops holding
				// this content at 1.
				Ani_Continue = false;
			}
		}
	}
	
	
	
	/// <summary>
	/// Puts the object into its idle state: playback not started, wrap modes set, renderers hidden,
	/// no marker latched, clips loaded and both sources silent.
	/// </summary>
	void ValueInit()
	{
		PlayStart = false;
		
		// Must precede any PlayQueued call, since these wrap modes make ANI01 end and ANI02
		// repeat.
		SetAnimationPlayMode();
		SetRenderControl(false);
		
		Ani_Continue = false;
		
		GetAudioClips();
	}
	
	/// <summary>
	/// Fills both clip arrays and silences both sources; the object's and its parent's AudioSource
	/// must both exist for the Stop calls.
	/// </summary>
	void GetAudioClips()
	{			
		audioSources = GetComponents<AudioSource>();
		
		// An AudioName matching no resources gives an empty array, and AniState's read of index 0
		// would then throw.
		audioClips = Resources.LoadAll(AudioName);
		// Narration Sounds
		audioClipsNa = Resources.LoadAll("sound/narration");
		
		// Both sources start silent so that AniState's first pass, whose start tests check
		// isPlaying, can begin narration.
		transform.audio.Stop();
		transform.parent.audio.Stop();
	}
	

	void SetAnimationPlayMode()
	{
		// Once makes ANI01 stop at its end so the queued ANI02 can start; Loop keeps ANI02 going
		// until a reset in Update stops the Animation.
		this.transform.animation[ANI01].wrapMode = WrapMode.Once;
		this.transform.animation[ANI02].wrapMode = WrapMode.Loop;
	}

	/// <summary>
	/// Scans every Target-tagged object, and the first found marker in array order decides: a
	/// matching markerID latches Ani_Continue and returns 1, any other id returns 0. With no marker
	/// found, it returns 1 only if Ani_Continue is latched. Example: id 3 with A (found, id 5)
	/// before B (found, id 3) gives 0; with A not found, it gives 1.
	/// </summary>
	int GetTrackerState()
	{
		GameObject GUI = GameObject.FindGameObjectWithTag("Gui");
		ButtonMenuScript ButtonState = GUI.GetComponent<ButtonMenuScript>();
		GameObject[] Markers = GameObject.FindGameObjectsWithTag("Target");

		foreach (GameObject Marker in Markers)
		{
			// Each Target-tagged object must carry this handler, since its fields are read
			// directly.
			belrinia_DefaultTrackableEventHandler scriptData = Marker.GetComponent<belrinia_DefaultTrackableEventHandler>();

			if(scriptData.markerfindFlag == true && scriptData.markerID == id)
			{
				Ani_Continue = true;
				
				return 1;
			}
			else if(scriptData.markerfindFlag == true && scriptData.markerID != id)
			{
				// Returns without clearing Ani_Continue; Update uses that latched value to know
				// this content was up and must be reset.
				return 0;
			}

		}
		// Nothing was found at all here; keeping 1 while latched leaves the content visible and
		// playing when the camera loses every marker.
		if(Ani_Continue == true)
		{
			return 1;
		}
		return 0;
	}
	
	
	/// <summary>
	/// Resets scale and then rotation on the TouchInteractionScript three parents up, so each fresh
	/// start shows the model in its default pose whatever touch input changed earlier.
	/// </summary>
	void SetDefaultScale()
	{	
		this.transform.parent.parent.parent.GetComponent<TouchInteractionScript>().SetDefaultScale();
		this.transform.parent.parent.parent.GetComponent<TouchInteractionScript>().SetDefaultRotate();
	}
	
	/// <summary>
	/// Toggles every Renderer from GetComponentsInChildren, which includes this object's own;
	/// animation and audio keep running, and only drawing changes.
	/// </summary>
	void SetRenderControl(bool flag)
	{
		Renderer[] renderComponents = this.transform.GetComponentsInChildren<Renderer>();
		foreach (Renderer component in renderComponents) 
		{
			component.enabled = flag;
		}
	}
	
	/// <summary>
	/// Reads the menu's stop and pause flags on each call; stop wins when both are set. Returns
	/// true only when neither is set. On the first true after a stop, it clears StopClick and
	/// PlayStart, so narration may start again and, if PlayStart is still false on the next pass,
	/// the block's reset and queueing run again.
	/// </summary>
	bool GetPlayState()
	{
		GameObject GUI = GameObject.FindGameObjectWithTag("Gui");
		ButtonMenuScript ButtonState = GUI.GetComponent<ButtonMenuScript>();
		
		if(ButtonState.stopFlag == true)
		{
			// Remembered so the later resume can be told apart from a pause, which leaves
			// PlayStart unchanged.
			StopClick = true;
			return false;
		}
		else if(ButtonState.pauseFlag == true)
		{			
			return false;
		}
		else
		{
			if(StopClick == true)
			{
				PlayStart = false;
				StopClick = false;
			}
		
			return true;
		}
	}
	
	/// <summary>
	/// Clears both menu flags at a fresh start so a stop or pause from the last showing does not
	/// block the new one; every block calls it before GetPlayState.
	/// </summary>
	void ResetPlayState()
	{
		GameObject GUI = GameObject.FindGameObjectWithTag("Gui");
		ButtonMenuScript ButtonState = GUI.GetComponent<ButtonMenuScript>();
		
		ButtonState.stopFlag = false;
		ButtonState.pauseFlag = false;
	}
	
	/// <summary>
	/// Runs each tracked frame. It holds seventeen blocks of the same shape, each tied to one aaa
	/// value and one click flag on a tagged button, so at most one block acts per call. Each
	/// condition looks up its button before testing aaa, so all seventeen tagged buttons must exist
	/// with a ButtonControlScript.
	/// </summary>
	void AniState()
	{
		// aaa 1 is started by Imagebutton1's Bt1_click; its narration is audioClipsNa[0].
		if((GameObject.FindGameObjectWithTag("Imagebutton1").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 1))
		{	
			// This first pass of a showing also runs after any reset. The animations are queued
			// while PlayStart is false, and PlayStart turns true once narration starts, or at once
			// when AudioNum plays no sound. A stop or pause here re-queues every frame until audio
			// begins.
			if(PlayStart == false)
			{
				// Scale and rotation are reset before the renderers are shown, so the model never
				// appears in the pose left from the last showing.
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
				
				// PlayQueued defaults to QueueMode.CompleteOthers, so ANI01 starts after whatever
				// is playing ends and ANI02 waits for ANI01; because ANI01 plays once, the loop
				// follows it.
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);

			}
			
			// AudioNum 1: narration on the parent source plus a looping background clip on this
			// object's source.
			if(AudioNum == 1)
			{
				// While stop or pause is set, this skips every sound change but leaves the sources
				// as they are; nothing here pauses a clip already playing.
				if(GetPlayState() == true)
				{
					// Narration starts only when both sources are silent, so it never overlaps a
					// clip already sounding on either one.
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						// On the first pass PlayStart is false and narration starts. After that,
						// it starts again only when the parent source is silent with a time other
						// than 0.0; at 0.0 it is left off.
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							// aaa 1 reads index 0 here; the cast needs that entry to be an
							// AudioClip.
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							// From here on, the reset and queueing at the top of the block are
							// skipped on later passes.
							PlayStart = true;
						}
					}
					
					// Checked apart from narration, so the loop starts in the same frame as
					// narration and restarts on any later pass that finds this source silent.
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				// AudioNum 2: the effect clip follows the animation, with audioClips[0] while
				// ANI01 runs and audioClips[1] looping once ANI02 has taken over.
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					// Whenever this source goes quiet while ANI01 still plays, clip 0 starts
					// again, so it repeats until ANI01 ends.
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					// If the test above just started clip 0, this one fails in the same frame;
					// clip 1 begins only when the source is silent while ANI02 plays, and then
					// loops.
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
		}
		
		// aaa 2 is started by Imagebutton2's Bt1_click and narrates with audioClipsNa[1]; the
		// steps mirror the first block.
		if((GameObject.FindGameObjectWithTag("Imagebutton2").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 2))
		{	
			if(PlayStart == false)
			{
				// Renderers come back only here, when PlayStart is false; ValueInit and Update's
				// resets are what hide them.
				SetDefaultScale(); 
				SetRenderControl(true);

				// State initial
				ResetPlayState();

				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}

					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
		}
		
		// aaa 3 is started by Imagebutton3's Bt1_click; the next two blocks read the same
		// Imagebutton3 object through Bt2_click and Bt3_click.
		if((GameObject.FindGameObjectWithTag("Imagebutton3").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 3))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
				
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							// aaa 3 gives narration index 2.
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
		}

		// aaa 4 reads Bt2_click on the same Imagebutton3 object and narrates with index 3.
		if((GameObject.FindGameObjectWithTag("Imagebutton3").GetComponent<ButtonControlScript>().Bt2_click == true)&&(aaa == 4))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
				
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						// Example: first pass after a click, with PlayStart false and both sources
						// silent. Narration starts and PlayStart turns true; the next pass finds
						// the parent source playing and skips this.
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
			
		}

		// aaa 5 reads Bt3_click on Imagebutton3 and narrates with index 4.
		if((GameObject.FindGameObjectWithTag("Imagebutton3").GetComponent<ButtonControlScript>().Bt3_click == true)&&(aaa == 5))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
				
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					// With AudioNum 1, the loop started here keeps this source playing. The
					// both-silent test above therefore stays false until something stops this
					// source.
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					// Example: ANI01 outlasts clip 0. Clip 0 ends, isPlaying turns false, and the
					// next pass starts it again from the beginning.
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
		}

		// aaa 6 to 8 share Imagebutton4 with click flags Bt1, Bt2 and Bt3; this block takes Bt1
		// and narration index 5.
		if((GameObject.FindGameObjectWithTag("Imagebutton4").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 6))
		{	
			if(PlayStart == false)
			{
				// SetDefaultScale climbs three parents, so this object must sit at least that deep
				// in the hierarchy.
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
			
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						// Example after a stop is lifted: GetPlayState has just cleared PlayStart,
						// so !PlayStart holds and narration starts again if both sources are
						// silent.
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
			
			
		}

		// aaa 7 uses Imagebutton4's Bt2_click and narration index 6.
		if((GameObject.FindGameObjectWithTag("Imagebutton4").GetComponent<ButtonControlScript>().Bt2_click == true)&&(aaa == 7))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);

				// State initial
				ResetPlayState();
			
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					// ANI01 is the first animation queued, so this test is false before it begins
					// and after it ends.
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
			
			
		}

		// aaa 8 uses Imagebutton4's Bt3_click and narration index 7.
		if((GameObject.FindGameObjectWithTag("Imagebutton4").GetComponent<ButtonControlScript>().Bt3_click == true)&&(aaa == 8))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
				
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				// On a pass that ran the reset above, ResetPlayState has just cleared both flags,
				// so this is true then.
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
			
			
		}

		// aaa 9 and 10 share Imagebutton5 with Bt1 and Bt2; this block uses Bt1 and narration
		// index 8.
		if((GameObject.FindGameObjectWithTag("Imagebutton5").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 9))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
				
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;

		}

		// aaa 10 uses Imagebutton5's Bt2_click and narration index 9.
		if((GameObject.FindGameObjectWithTag("Imagebutton5").GetComponent<ButtonControlScript>().Bt2_click == true)&&(aaa == 10))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);

				// State initial
				ResetPlayState();
			
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						// A silent parent source with a nonzero time passes this test even with
						// PlayStart true, so narration is started again.
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;

		}
		
		// aaa 11 to 13 share Imagebutton6 with Bt1, Bt2 and Bt3; this one uses Bt1 and narration
		// index 10.
		if((GameObject.FindGameObjectWithTag("Imagebutton6").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 11))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
				
				// Queueing happens only on passes with PlayStart false; once narration has
				// started, ANI01 and ANI02 run on with no further calls here.
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
			
	
		}

		// aaa 12 uses Imagebutton6's Bt2_click and narration index 11.
		if((GameObject.FindGameObjectWithTag("Imagebutton6").GetComponent<ButtonControlScript>().Bt2_click == true)&&(aaa == 12))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);

				// State initial
				ResetPlayState();
			
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					// This runs even when the narration test above started nothing, so the
					// background loop can restart on its own.
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;

		}

		// aaa 13 uses Imagebutton6's Bt3_click and narration index 12.
		if((GameObject.FindGameObjectWithTag("Imagebutton6").GetComponent<ButtonControlScript>().Bt3_click == true)&&(aaa == 13))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);

				// State initial
				ResetPlayState();
			
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);

			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
		}

		// aaa 14 to 17 each have their own button, Imagebutton7 to Imagebutton10, always read
		// through Bt1_click; this one uses narration index 13.
		if((GameObject.FindGameObjectWithTag("Imagebutton7").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 14))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);

				// State initial
				ResetPlayState();
					
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);

			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
		}
		
		// aaa 15 uses Imagebutton8's Bt1_click and narration index 14.
		if((GameObject.FindGameObjectWithTag("Imagebutton8").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 15))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);

				// State initial
				ResetPlayState();
			
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);

			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							// loop stays false so the narration plays through once per start.
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
		}
		

		// aaa 16 uses Imagebutton9's Bt1_click and narration index 15.
		if((GameObject.FindGameObjectWithTag("Imagebutton9").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 16))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
				
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);
			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
		}
		

		// aaa 17 is the last block: Imagebutton10's Bt1_click and narration index 16, so
		// audioClipsNa needs at least 17 entries here.
		if((GameObject.FindGameObjectWithTag("Imagebutton10").GetComponent<ButtonControlScript>().Bt1_click == true)&&(aaa == 17))
		{	
			if(PlayStart == false)
			{
				SetDefaultScale(); 
				SetRenderControl(true);
				
				// State initial
				ResetPlayState();
				
				this.transform.animation.PlayQueued(ANI01);
				this.transform.animation.PlayQueued(ANI02, QueueMode.CompleteOthers);

			}
			
			if(AudioNum == 1)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false)
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
				}
			}
			else if(AudioNum == 2)
			{
				if(GetPlayState() == true)
				{
					if(this.transform.audio.isPlaying == false && this.transform.parent.audio.isPlaying == false)
					{
						if(!PlayStart || this.transform.parent.audio.time != 0.0f)
						{
							this.transform.parent.audio.loop = false;
							this.transform.parent.audio.clip = (AudioClip)audioClipsNa[aaa-1];
							this.transform.parent.audio.Play();
							PlayStart = true;
						}
					}
				
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI01))
					{
						this.transform.audio.loop = false;
						this.transform.audio.clip = (AudioClip)audioClips[0];
						this.transform.audio.Play();
					}
					
					if(this.transform.audio.isPlaying == false && animation.IsPlaying(ANI02))
					{
						this.transform.audio.loop = true;
						this.transform.audio.clip = (AudioClip)audioClips[1];
						this.transform.audio.Play();
					}
				}
			}
			else
				PlayStart = true;
		}
		
	}
  }
}
