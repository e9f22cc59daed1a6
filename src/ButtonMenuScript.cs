/*
 * Draws the menu that is always shown (title, finish and help buttons, help box) and, once any
 * marker has been found, the play, pause, stop and back buttons that act on the animation and
 * audio of objects tagged Target1. Start loads textures, builds styles and lays out rects, in that
 * order, because styles read the textures and GetButtonRect reads the touch box texture's size.
 * Start also caches the Target and Target1 objects. OnGUI runs makeButtons on each GUI event.
 * ButtonControlScript reads Bt_Hide and sets it true, and clears stopFlag and pauseFlag; this
 * script sets them from the playback buttons.
 */
using UnityEngine;
using System.Diagnostics;

namespace Vuforia
{
	public class ButtonMenuScript : MonoBehaviour 
	{

		/// <summary>
		/// Set by Stop and cleared by Play, Back and ButtonControlScript. While it is true, Pause
		/// does nothing and a further Stop press skips the animation and audio reset.
		/// </summary>
		public bool stopFlag;
		public bool pauseFlag;
		/// <summary>
		/// Set by ButtonControlScript when one of its buttons is pressed, and set back to false
		/// here only by Back.
		/// </summary>
		public bool Bt_Hide;
		
		/// <summary>
		/// Set once any cached Target handler reports a found marker and never reset here, so
		/// IsTracking stays true after the first detection.
		/// </summary>
		private bool textBox_onoff;
		private bool helpOpen;

		/// <summary>
		/// Seventeen progress frames: index 0 holds progress1 and index 16 holds progress17.
		/// </summary>
		private Texture[] loadingScreen;
			
		/// <summary>
		/// Counts makeButtons calls while the loading frames are shown; imageIdx advances when it
		/// is a multiple of five.
		/// </summary>
		private int cnt;
		private int imageIdx;
		
		private Texture2D mBtnBgTitle;
		private Texture2D mBtnBgTextbox;
		private Texture2D mBtnBgFinishA;
		private Texture2D mBtnBgFinishD;
		private Texture2D mBtnBgHelpA;
		private Texture2D mBtnBgHelpD;
		private Texture2D mBtnBgHelpbox;
		private Texture2D mBtnBgHelpfinishA;
		private Texture2D mBtnBgHelpfinishD;
		private Texture2D mBtnBgTouchbox;
		
		private Texture2D mBtnBgPlayA;
		private Texture2D mBtnBgPlayD;
		private Texture2D mBtnBgStopA;
		private Texture2D mBtnBgStopD;
		private Texture2D mBtnBgPauseA;
		private Texture2D mBtnBgPauseD;
		private Texture2D mBtnBgBackA;
		private Texture2D mBtnBgBackD;

		
		private Rect mBtnBgFinishRect;
		private Rect mBtnBgHelpRect;
		private Rect mBtnBgHelpboxRect;
		private Rect mBtnBgHelpfinishRect;
		private Rect mBtnBgTitleRect;
		private Rect mBtnBgTextRect;
		
		private Rect mBtnBgPlayRect;
		private Rect mBtnBgPauseRect;
		private Rect mBtnBgStopRect;
		private Rect mBtnBgBackRect;
		private Rect mBtnBgDownRect;
		
		private Rect mBtnBgTextboxRect;
		private Rect mBtnBgTouchboxRect;


		private GUIStyle mBtnBgFinishStyle;
		private GUIStyle mBtnBgHelpStyle;
		private GUIStyle mBtnBgHelpboxStyle;
		private GUIStyle mBtnBgHelpfinishStyle;
		private GUIStyle mBtnBgTitleStyle;
		private GUIStyle mBtnBgTextStyle;
		private GUIStyle mBtnBgTextboxStyle;
		
		private GUIStyle mBtnBgPlayStyle;
		private GUIStyle mBtnBgPauseStyle;
		private GUIStyle mBtnBgStopStyle;
		private GUIStyle mBtnBgBackStyle;
		private GUIStyle mBtnBgDownStyle;
		
		private GUIStyle mBtnBgTouchboxStyle;

		private GameObject[] mTargetObjs;
		private GameObject[] mTarget1Objs;

		/// <summary>
		/// Set to the found marker's ID, and to 0 only while no marker has ever been found.
		/// </summary>
		private int mMarkerID;
		
		private void Start ()
		{	
			cnt		=1;
			imageIdx	=0;
		
			loadingScreen = new Texture[17];

			// i runs from 1 to 17, so the file names are 1-based while the array slots are
			// 0-based.
			for(int i=1; i<18; i++)
			{
				loadingScreen[i-1] = Resources.Load("Images/GUI/TextBoxFolder/progress"+i) as Texture;
			}
			
			// MakeBtnStyle reads the loaded textures and GetButtonRect reads mBtnBgTouchbox's
			// width and height, so this order must hold.
			GetButtonTextureFromResource();
			MakeBtnStyle();
			GetButtonRect();
			
			// Cached once for IsTracking, Pause and Stop. Objects tagged later are not included
			// there, while Back searches Target1 afresh.
			mTarget1Objs = GameObject.FindGameObjectsWithTag("Target1");
		    mTargetObjs = GameObject.FindGameObjectsWithTag("Target");
		}
		
		void Update () 
		{
		}
		
		public void OnGUI()
		{
			makeButtons();
		}		
		
		public void makeButtons()
		{	
			GUI.Label(mBtnBgTitleRect, string.Empty, mBtnBgTitleStyle);
			
			if (GUI.Button(mBtnBgFinishRect, string.Empty, mBtnBgFinishStyle)) 
			{
				// Kill ends the process at once, without Unity's normal quit sequence.
				Process.GetCurrentProcess().Kill();
			}				
			
			
			// Before the first detection, shows the text box with a 60-pixel loading frame centred
			// across and 50 pixels below the middle.
			if(!IsTracking())
			{
				pauseFlag = false;
				
				GUI.Label(mBtnBgTextboxRect, string.Empty, mBtnBgTextboxStyle);
				GUI.Label(new Rect((Screen.width-60)/2, (Screen.height/2)+50, 60, 60), loadingScreen[imageIdx]);
				
				// Starting from cnt 1, the first advance happens on the fourth call, at cnt 5.
				// imageIdx reaches 17 at cnt 85, and the check below resets both counters before
				// the next draw can index past slot 16. Counting is per OnGUI call, not per frame.
				cnt++;
				if(cnt%5 == 0)
				{
					imageIdx++;
				}
				
				if(imageIdx >= loadingScreen.Length)
				{
					cnt=0;
					imageIdx=0;
				}

			}
			
			// GUI.Button is evaluated first, so the help button is always drawn; a press while
			// help is already open changes nothing.
			if (GUI.Button(mBtnBgHelpRect, string.Empty, mBtnBgHelpStyle) && !helpOpen) 
			{
				helpOpen = true;
			}				
			
			if(helpOpen)
			{
				GUI.Label(mBtnBgHelpboxRect, string.Empty, mBtnBgHelpboxStyle);
			
				if (GUI.Button(mBtnBgHelpfinishRect, string.Empty, mBtnBgHelpfinishStyle)) 
				{
					helpOpen = false;
				}
			}
			
			// Since IsTracking stays true after the first detection, the playback buttons remain
			// from then on.
			if(IsTracking())
			{	
				GUI.Label(mBtnBgTouchboxRect, string.Empty, mBtnBgTouchboxStyle);

				if (GUI.Button(mBtnBgPlayRect, string.Empty, mBtnBgPlayStyle)) 
				{
					Time.timeScale = 1;
					stopFlag = false;
					pauseFlag = false;
				}
				    
				// Ignored after Stop until Play or Back clears stopFlag. It pauses any playing
				// audio on each cached Target1 object and on its parent, which must both have an
				// audio source, then freezes time.
				if (GUI.Button(mBtnBgPauseRect, string.Empty, mBtnBgPauseStyle) && !stopFlag)
				{
					for(int i=0;i<mTarget1Objs.Length;i++)
					{
						if(mTarget1Objs[i].transform.audio.isPlaying)
						{
							mTarget1Objs[i].transform.audio.Pause();
						}
						if(mTarget1Objs[i].transform.parent.audio.isPlaying)
						{
							mTarget1Objs[i].transform.parent.audio.Pause();
						}
					}
					
					pauseFlag = true;
					Time.timeScale = 0;
				} 
				
				// Sets Backkey on the frameMarkerPlayScript of each Target1 object found now,
				// resumes time and clears Bt_Hide, so ButtonControlScript draws its buttons again.
				if (GUI.Button(mBtnBgBackRect, string.Empty, mBtnBgBackStyle))
				{
					GameObject[] Objs = GameObject.FindGameObjectsWithTag("Target1");
			
					foreach(GameObject obj in Objs)
					{	
						frameMarkerPlayScript frameMarkerPlayscript = obj.GetComponent<frameMarkerPlayScript>();
						
						if(!frameMarkerPlayscript.Backkey)
						{
							frameMarkerPlayscript.Backkey = true;
						}
					}


					Time.timeScale = 1;
					stopFlag = false;
					pauseFlag = false;
					
					Bt_Hide = false;
				}
				
				if (GUI.Button(mBtnBgStopRect, string.Empty, mBtnBgStopStyle))
				{
					// Runs on every Stop press. The reset below runs only on the first press after
					// stopFlag was cleared.
					SetDefaultState();

				    if(!stopFlag)
				    {
						for(int i=0;i<mTarget1Objs.Length;i++)
						{
							// Each object's animation and both audio sources are stopped, then
							// ani01 and after it ani02 are queued. Time is then frozen, so they do
							// not advance until timeScale returns to 1.
							mTarget1Objs[i].transform.animation.Stop();
							mTarget1Objs[i].transform.audio.Stop();
							mTarget1Objs[i].transform.parent.audio.Stop();
							mTarget1Objs[i].transform.animation.PlayQueued("ani01");
							mTarget1Objs[i].transform.animation.PlayQueued("ani02", QueueMode.CompleteOthers);

						}
					    Time.timeScale = 0;
					    stopFlag = true;
					    pauseFlag = false;  
				    
					}
				}
			}
		}
		
		public void GetButtonTextureFromResource()
		{
			mBtnBgFinishA = Resources.Load("Images/GUI/FinishA") as Texture2D;
			mBtnBgFinishD = Resources.Load("Images/GUI/FinishD") as Texture2D;
			mBtnBgHelpA = Resources.Load("Images/GUI/HelpA") as Texture2D;
			mBtnBgHelpD = Resources.Load("Images/GUI/HelpD") as Texture2D;
			mBtnBgHelpbox = Resources.Load("Images/GUI/Helpbox") as Texture2D;
			mBtnBgHelpfinishA = Resources.Load("Images/GUI/HelpfinishA") as Texture2D;
			mBtnBgHelpfinishD = Resources.Load("Images/GUI/HelpfinishD") as Texture2D;
 			mBtnBgTitle = Resources.Load("Images/GUI/Title") as Texture2D;
			mBtnBgTextbox = Resources.Load("Images/GUI/TextBox") as Texture2D;
			mBtnBgPlayA = Resources.Load("Images/GUI/PlayA") as Texture2D;
			mBtnBgPlayD = Resources.Load("Images/GUI/PlayD") as Texture2D;
			mBtnBgStopA = Resources.Load("Images/GUI/StopA") as Texture2D;
			mBtnBgStopD = Resources.Load("Images/GUI/StopD") as Texture2D;
			mBtnBgPauseA = Resources.Load("Images/GUI/PauseA") as Texture2D;
			mBtnBgPauseD = Resources.Load("Images/GUI/PauseD") as Texture2D;
			mBtnBgBackA = Resources.Load("Images/GUI/BackA") as Texture2D;
			mBtnBgBackD = Resources.Load("Images/GUI/BackD") as Texture2D;
			mBtnBgTouchbox = Resources.Load("Images/GUI/Touchbox") as Texture2D;
		}
		
		/// <summary>
		/// Styles for images that only display (help box, title, touch box, text box) set just the
		/// normal background. Button styles also set the pressed background.
		/// </summary>
		public void MakeBtnStyle()
		{
			mBtnBgFinishStyle = new GUIStyle();
			mBtnBgFinishStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgFinishStyle.normal.background = mBtnBgFinishA;
			mBtnBgFinishStyle.active.background = mBtnBgFinishD;
			
			mBtnBgHelpStyle = new GUIStyle();
			mBtnBgHelpStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgHelpStyle.normal.background = mBtnBgHelpA;
			mBtnBgHelpStyle.active.background = mBtnBgHelpD;
			
			mBtnBgHelpboxStyle = new GUIStyle();
			mBtnBgHelpboxStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgHelpboxStyle.normal.background = mBtnBgHelpbox;
			
			mBtnBgHelpfinishStyle = new GUIStyle();
			mBtnBgHelpfinishStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgHelpfinishStyle.normal.background = mBtnBgHelpfinishA;
			mBtnBgHelpfinishStyle.active.background = mBtnBgHelpfinishD;
			
			mBtnBgTitleStyle = new GUIStyle();
			mBtnBgTitleStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgTitleStyle.normal.background = mBtnBgTitle;
			
			mBtnBgTouchboxStyle = new GUIStyle();
			mBtnBgTouchboxStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgTouchboxStyle.normal.background = mBtnBgTouchbox;
			
			mBtnBgTextboxStyle = new GUIStyle();
			mBtnBgTextboxStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgTextboxStyle.normal.background = mBtnBgTextbox;
			
			mBtnBgPlayStyle = new GUIStyle();
			mBtnBgPlayStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgPlayStyle.normal.background = mBtnBgPlayA;
			mBtnBgPlayStyle.active.background = mBtnBgPlayD;
			
			mBtnBgPauseStyle = new GUIStyle();
			mBtnBgPauseStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgPauseStyle.normal.background = mBtnBgPauseA;
			mBtnBgPauseStyle.active.background = mBtnBgPauseD;
			
			mBtnBgStopStyle = new GUIStyle();
			mBtnBgStopStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgStopStyle.normal.background = mBtnBgStopA;
			mBtnBgStopStyle.active.background = mBtnBgStopD;
			
			mBtnBgBackStyle = new GUIStyle();
			mBtnBgBackStyle.alignment = TextAnchor.MiddleCenter;
			mBtnBgBackStyle.normal.background = mBtnBgBackA;
			mBtnBgBackStyle.active.background = mBtnBgBackD;
			
		}
		
		public void GetButtonRect()
		{
			// At 800 by 480 the title is 200 by 50 at (300, 20).
			float Bt_Spacing = 10F;
			float Bt_SizeX = Screen.width/4F;
			float Bt_SizeY = Screen.height/8F - Bt_Spacing;
			float Bt_X = (Screen.width-Bt_SizeX)/2;
			float Bt_Y = Bt_Spacing*2;
			
			mBtnBgTitleRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			// Finish and help buttons are 40 percent of the title's width and 80 percent of its
			// height. At 800 by 480 they are 80 by 40 at y 30, with finish at x 700 and help at x
			// 610, leaving 10 pixels between them.
			Bt_SizeX = mBtnBgTitleRect.width*0.4F;
			Bt_SizeY = Bt_SizeY*0.8F;
			Bt_X = Screen.width-Bt_Spacing*2-Bt_SizeX;
			Bt_Y = Bt_Spacing*3;
			
			mBtnBgFinishRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			Bt_X = Screen.width-Bt_Spacing*3-Bt_SizeX*2;
  
			mBtnBgHelpRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			// At 800 by 480 the help box is 400 by 266.67 at (200, 106.67).
			Bt_SizeX = Screen.width/2F;
			Bt_SizeY = Screen.height/(1.8F);
			Bt_X = (Screen.width-Bt_SizeX)/2;
			Bt_Y = (Screen.height-Bt_SizeY)/2;

			mBtnBgHelpboxRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			// The close button is a square a sixteenth of the box width, inset 10 pixels in the
			// box's top right corner. At 800 by 480 it is 25 pixels at (565, 116.67).
			Bt_SizeX = mBtnBgHelpboxRect.width/16;
			Bt_SizeY = Bt_SizeX;
			Bt_X = mBtnBgHelpboxRect.width+mBtnBgHelpboxRect.x-Bt_SizeX-Bt_Spacing;
			Bt_Y = mBtnBgHelpboxRect.y+Bt_Spacing;
			
			mBtnBgHelpfinishRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			// Texture width and height are ints, so the halving truncates. The box is sized from
			// the image, not the screen, and sits centred on the bottom edge.
			Bt_SizeX = mBtnBgTouchbox.width/2;
			Bt_SizeY = mBtnBgTouchbox.height/2;
			Bt_X = (Screen.width-Bt_SizeX)/2;
			Bt_Y = Screen.height-Bt_SizeY;
			
			mBtnBgTouchboxRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			// The playback buttons are squares 15 pixels shorter than the touch box. They form a
			// row of four with no gaps, ending 10 pixels from the right and bottom edges: Play,
			// Pause, Stop, then Back.
			Bt_SizeX = Bt_SizeY-(Bt_Spacing*1.5F);
			Bt_SizeY = Bt_SizeX;
			Bt_X = Screen.width-Bt_SizeX*4-Bt_Spacing;
			Bt_Y = Screen.height-Bt_SizeY-Bt_Spacing;

			mBtnBgPlayRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			Bt_X = Screen.width-Bt_SizeX*3-Bt_Spacing;

			mBtnBgPauseRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			Bt_X = Screen.width-Bt_SizeX*2-Bt_Spacing;
			
			mBtnBgStopRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			Bt_X = Screen.width-Bt_SizeX*1-Bt_Spacing;
			
			mBtnBgBackRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
			
			// At 800 by 480 the text box is 400 by 145.45 at (200, 167.27).
			Bt_SizeX = 400;
			Bt_SizeY = Screen.height/3.3F;
			Bt_X = (Screen.width-Bt_SizeX)/2;
			Bt_Y = (Screen.height-Bt_SizeY)/2;
			
			mBtnBgTextboxRect = new Rect(Bt_X, Bt_Y, Bt_SizeX, Bt_SizeY);
		}
		
		/// <summary>
		/// Returns true at the first cached Target whose handler reports a found marker, recording
		/// its ID. After that, textBox_onoff keeps the result true, so false is returned only
		/// before the first detection. Each cached Target must carry the handler.
		/// </summary>
		public bool IsTracking()
		{
			for(int i=0;i<mTargetObjs.Length;i++)
			{
				belrinia_DefaultTrackableEventHandler belriniaScript = mTargetObjs[i].GetComponent<belrinia_DefaultTrackableEventHandler>();
				
				if(belriniaScript.markerfindFlag)
				{
					textBox_onoff = true;
					mMarkerID = belriniaScript.markerID;
					return true;
				}
			}
			
			if(textBox_onoff)
			{
				return true;
			}
			mMarkerID = 0;
			return false;
		
		}
		
		public void SetDefaultState()
		{
			// The object tagged Viewport is looked up on each call and must carry a
			// TouchInteractionScript.
			GameObject viewPort = GameObject.FindGameObjectWithTag("Viewport");
			TouchInteractionScript tis = viewPort.GetComponent<TouchInteractionScript>();
			tis.SetDefaultState();
	
		}
		
		
	}
}
