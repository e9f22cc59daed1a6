/*
 * Shows up to three square image buttons across the middle of the screen while the marker found
 * last matches idNum, and records which one was pressed in the public Bt*_click flags. Each OnGUI
 * call runs makeButtons, which asks GetTrackerState about the objects tagged Target. The first
 * positive answer loads textures, builds styles and lays out rects, in that order, because each
 * step uses the one before it and all three depend on objNum. Visibility is shared with the
 * ButtonMenuScript on the object tagged Gui. While its Bt_Hide is false the buttons are drawn and
 * its stop and pause flags are cleared, and any press sets Bt_Hide to hide them.
 */
using UnityEngine;

namespace Vuforia
{
	public class ButtonControlScript : MonoBehaviour 
	{
		/// <summary>
		/// Compared with each found marker's markerID in GetTrackerState, and used to choose
		/// textures for values 1 to 10.
		/// </summary>
		public int idNum; 
		/// <summary>
		/// Number of buttons to lay out and draw, 1 to 3. Any other value draws nothing and leaves
		/// the styles and rects unset.
		/// </summary>
		public int objNum;
		/// <summary>
		/// Set true by a press and left true after the buttons hide. It is cleared only when the
		/// buttons are drawn again or when GetTrackerState returns false.
		/// </summary>
		public bool Bt1_click;
		public bool Bt2_click;
		public bool Bt3_click;
		
		/// <summary>
		/// Holds the last decision GetTrackerState made from a found marker, so that decision is
		/// kept while no marker reports found.
		/// </summary>
		private bool Ani_Continue;
		/// <summary>
		/// Set after the first positive check and never cleared here, so textures, styles and rects
		/// are built once, using the screen size at that moment.
		/// </summary>
		private bool tracking;
		
		/// <summary>
		/// Each A texture is a button's normal background and each D texture its pressed
		/// background.
		/// </summary>
		private Texture2D Bt1A;
		private Texture2D Bt1D;
		private Texture2D Bt2A;
		private Texture2D Bt2D;
		private Texture2D Bt3A;
		private Texture2D Bt3D;

		private Rect Bt1Rect;
		private Rect Bt2Rect;
		private Rect Bt3Rect;
		
		private GUIStyle Bt1Style;
		private GUIStyle Bt2Style;
		private GUIStyle Bt3Style;
		
		private GameObject[] mTargetObjs;
		private GameObject[] mTarget1Objs;

		
		void Start () 
		{	
		}
		
		void Update () 
		{
		}	
		
		/// <summary>
		/// Unity can call OnGUI several times per frame, once per GUI event, so the tag lookups and
		/// checks in makeButtons repeat on each call.
		/// </summary>
		public void OnGUI()
		{
			makeButtons();
		}
		
		public void makeButtons()
		{
			// The object tagged Gui must carry a ButtonMenuScript, whose Bt_Hide, stopFlag and
			// pauseFlag are read and written below.
			GameObject MenuButton = GameObject.FindGameObjectWithTag("Gui");
			ButtonMenuScript MenuButtonScript = MenuButton.GetComponent<ButtonMenuScript>();
			
			if(GetTrackerState())
			{	
				if(!tracking)
				{	
					GetButtonTextureFromResource();
					MakeBtnStyle();
					GetButtonRect();
					tracking = true;
					
				}

				// Each drawn pass first clears this pass's click flags, resets the menu's stop and
				// pause flags and sets time back to normal, then draws the buttons. A press sets
				// its flag and Bt_Hide, so from the next call on nothing here runs until the menu
				// clears Bt_Hide.
				if(objNum == 1 && !MenuButtonScript.Bt_Hide)
				{
					Bt1_click = false;
					
					MenuButtonScript.stopFlag = false;
					MenuButtonScript.pauseFlag = false;
					Time.timeScale = 1;
					if (GUI.Button(Bt1Rect , string.Empty, Bt1Style)) 
					{
							Bt1_click = true;
							MenuButtonScript.Bt_Hide = true;
					}
				}
				
				// Both flags are cleared before either button is tested, so at most the pressed
				// button's flag is true after this pass.
				if(objNum == 2 && !MenuButtonScript.Bt_Hide)
				{
					Bt1_click = false;
					Bt2_click = false;
					
					MenuButtonScript.stopFlag = false;
					MenuButtonScript.pauseFlag = false;
					Time.timeScale = 1;
					if (GUI.Button(Bt1Rect , string.Empty, Bt1Style)) 
					{
							Bt1_click = true;
							MenuButtonScript.Bt_Hide = true;
					}
					
					if (GUI.Button(Bt2Rect , string.Empty, Bt2Style)) 
					{
							Bt2_click = true;
							MenuButtonScript.Bt_Hide = true;
					}
					
				}
				
				if(objNum == 3 && !MenuButtonScript.Bt_Hide)
				{
					Bt1_click = false;
					Bt2_click = false;
					Bt3_click = false;
					
					MenuButtonScript.stopFlag = false;
					MenuButtonScript.pauseFlag = false;
					Time.timeScale = 1;
					if (GUI.Button(Bt1Rect , string.Empty, Bt1Style)) 
					{
							Bt1_click = true;
							MenuButtonScript.Bt_Hide = true;
					}
					
					if (GUI.Button(Bt2Rect , string.Empty, Bt2Style)) 
					{
							Bt2_click = true;
							MenuButtonScript.Bt_Hide = true;
					}
					
					if (GUI.Button(Bt3Rect , string.Empty, Bt3Style)) 
					{
							Bt3_click = true;
							MenuButtonScript.Bt_Hide = true;
					}
				}
			
			}
			else 
			{
				// With no matching marker all click flags drop, while Bt_Hide and the menu's flags
				// keep their values.
				Bt1_click = false;
				Bt2_click = false;
				Bt3_click = false;
			}
		}
		
		/// <summary>
		/// Ids 1, 2, 7, 8, 9 and 10 load one texture pair, 5 loads two and 3, 4 and 6 load three.
		/// Pairs that are not loaded stay null, and objNum is set separately, so the two must agree
		/// for each button to get an image.
		/// </summary>
		public void GetButtonTextureFromResource()
		{
			if(idNum == 1)
			{
				Bt1A = Resources.Load("Images/GUI/loach") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/loach_dark") as Texture2D;
			}
			
			if(idNum == 2)
			{
				Bt1A = Resources.Load("Images/GUI/peafowl") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/peafowl_dark") as Texture2D;
			}
			
			if(idNum == 3)
			{
				Bt1A = Resources.Load("Images/GUI/eagle") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/eagle_dark") as Texture2D;
				Bt2A = Resources.Load("Images/GUI/hammerhead") as Texture2D;
				Bt2D = Resources.Load("Images/GUI/hammerhead_dark") as Texture2D;
				Bt3A = Resources.Load("Images/GUI/horse") as Texture2D;
				Bt3D = Resources.Load("Images/GUI/horse_dark") as Texture2D;
			}
			
			if(idNum == 4)
			{
				Bt1A = Resources.Load("Images/GUI/swiri") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/swiri_dark") as Texture2D;
				Bt2A = Resources.Load("Images/GUI/stonemoroko") as Texture2D;
				Bt2D = Resources.Load("Images/GUI/stonemoroko_dark") as Texture2D;
				Bt3A = Resources.Load("Images/GUI/sanchun") as Texture2D;
				Bt3D = Resources.Load("Images/GUI/sanchun_dark") as Texture2D;
			}
			
			if(idNum == 5)
			{
				Bt1A = Resources.Load("Images/GUI/tiger") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/tiger_dark") as Texture2D;
				Bt2A = Resources.Load("Images/GUI/panda") as Texture2D;
				Bt2D = Resources.Load("Images/GUI/panda_dark") as Texture2D;
			}
			
			if(idNum == 6)
			{
				Bt1A = Resources.Load("Images/GUI/lion") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/lion_dark") as Texture2D;
				Bt2A = Resources.Load("Images/GUI/pig") as Texture2D;
				Bt2D = Resources.Load("Images/GUI/pig_dark") as Texture2D;
				Bt3A = Resources.Load("Images/GUI/frog") as Texture2D;
				Bt3D = Resources.Load("Images/GUI/frog_dark") as Texture2D;
			}
			
			if(idNum == 7)
			{
				Bt1A = Resources.Load("Images/GUI/cow") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/cow_dark") as Texture2D;
			}
			
			if(idNum == 8)
			{
				Bt1A = Resources.Load("Images/GUI/polarbear") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/polarbear_dark") as Texture2D;
			}
			
			
			if(idNum == 9)
			{
				Bt1A = Resources.Load("Images/GUI/cricket") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/cricket_dark") as Texture2D;
			}
			
			if(idNum == 10)
			{
				Bt1A = Resources.Load("Images/GUI/squirrel") as Texture2D;
				Bt1D = Resources.Load("Images/GUI/squirrel_dark") as Texture2D;
			}
		}
		
		/// <summary>
		/// Style fields for buttons beyond objNum are not created here.
		/// </summary>
		public void MakeBtnStyle()
		{


			if(objNum == 1)
			{
				Bt1Style = new GUIStyle();
				Bt1Style.alignment = TextAnchor.MiddleCenter;
				Bt1Style.normal.background = Bt1A;
				Bt1Style.active.background = Bt1D;
			}
			
			if(objNum == 2)
			{
				Bt1Style = new GUIStyle();
				Bt1Style.alignment = TextAnchor.MiddleCenter;
				Bt1Style.normal.background = Bt1A;
				Bt1Style.active.background = Bt1D;
				
				Bt2Style = new GUIStyle();
				Bt2Style.alignment = TextAnchor.MiddleCenter;
				Bt2Style.normal.background = Bt2A;
				Bt2Style.active.background = Bt2D;
				
			}
			
			if(objNum == 3)
			{
				Bt1Style = new GUIStyle();
				Bt1Style.alignment = TextAnchor.MiddleCenter;
				Bt1Style.normal.background = Bt1A;
				Bt1Style.active.background = Bt1D;
				
				Bt2Style = new GUIStyle();
				Bt2Style.alignment = TextAnchor.MiddleCenter;
				Bt2Style.normal.background = Bt2A;
				Bt2Style.active.background = Bt2D;
				
				Bt3Style = new GUIStyle();
				Bt3Style.alignment = TextAnchor.MiddleCenter;
				Bt3Style.normal.background = Bt3A;
				Bt3Style.active.background = Bt3D;
				
			}
		}
		
		/// <summary>
		/// Bt_Margin is one twentieth of the width; a button is square with side (width
		/// - 4 margins) / 3. At width 800: margin 40, side 213.33.
		/// </summary>
		public void GetButtonRect()
		{
			
			// Screen.width is an int, so this is integer division: at width 810 the margin is 40,
			// not 40.5.
			float Bt_Margin = Screen.width/20;

			if(objNum == 1)
			{
				float Bt_WidthHeight = ((Screen.width)-(Bt_Margin*4))/3;
				// Centred on both axes: at 800 by 480 the 213.33 square sits at x 293.33, y
				// 133.33.
				float Bt_X = (Screen.width-Bt_WidthHeight)/2;
				float Bt_Y = (Screen.height-Bt_WidthHeight)/2;

				
				Bt1Rect = new Rect(Bt_X, Bt_Y, Bt_WidthHeight, Bt_WidthHeight);				
			}
			
			if(objNum == 2)
			{
				float Bt_WidthHeight = ((Screen.width)-(Bt_Margin*4))/3;
				// With two buttons the leftover width is split into three equal gaps; at width 800
				// each gap is (800 - 426.67) / 3 = 124.44, giving x = 124.44 and x = 462.22.
				float Bt_X = ((((Screen.width)-(Bt_WidthHeight*2))/3));
				float Bt_Y = (Screen.height-Bt_WidthHeight)/2;

				Bt1Rect = new Rect(Bt_X, Bt_Y, Bt_WidthHeight, Bt_WidthHeight);
				
				
				// Measured back from the right edge, which gives the same spacing as adding the
				// side and one gap to the first x.
				Bt_X = Screen.width-Bt_WidthHeight-((Screen.width-(Bt_WidthHeight*2))/3);
				Bt2Rect = new Rect(Bt_X, Bt_Y, Bt_WidthHeight, Bt_WidthHeight);
				
			}
			
			// With three buttons the gaps are the margin at each edge and centred middle; at width
			// 800 x is 40, 293.33 and 546.67.
			if(objNum == 3)
			{
				float Bt_WidthHeight = ((Screen.width)-(Bt_Margin*4))/3;
				float Bt_X = Bt_Margin;
				float Bt_Y = (Screen.height-Bt_WidthHeight)/2;

				Bt1Rect = new Rect(Bt_X, Bt_Y, Bt_WidthHeight, Bt_WidthHeight);
				
				Bt_X = (Screen.width-Bt_WidthHeight)/2;
				Bt2Rect = new Rect(Bt_X, Bt_Y, Bt_WidthHeight, Bt_WidthHeight);
				
				Bt_X = Screen.width-Bt_WidthHeight-Bt_Margin;
				Bt3Rect = new Rect(Bt_X, Bt_Y, Bt_WidthHeight, Bt_WidthHeight);
				
			}
		}
		
		/// <summary>
		/// Goes through the objects tagged Target in the order the search returns them, and decides
		/// on the first whose handler reports a found marker: true if its markerID equals idNum,
		/// false otherwise, stored in Ani_Continue. When no marker is found, the stored value is
		/// returned, so the buttons remain after the marker is lost until a different marker
		/// appears. Each Target object must carry the handler component.
		/// </summary>
		private bool GetTrackerState()
		{
			GameObject[] Objs = GameObject.FindGameObjectsWithTag("Target");
			
			foreach(GameObject obj in Objs)
			{	
				belrinia_DefaultTrackableEventHandler belriniaScript = obj.GetComponent<belrinia_DefaultTrackableEventHandler>();
				
				if(belriniaScript.markerfindFlag && belriniaScript.markerID == idNum)
				{
					Ani_Continue = true;
					return true;
				}
				
				else if(belriniaScript.markerfindFlag && belriniaScript.markerID != idNum)
				{
					Ani_Continue = false;
					return false;
				}
			}
			if(Ani_Continue)
			{
				return true;
			}
			return false;
		}
		
	}
}
