/*
 * Each frame, copies into id the markerID of every Target object whose handler reports a found
 * marker, so with several found, the last one in search order wins.
 */
using UnityEngine;

namespace Vuforia
{
	public class CheckTrackableScript : MonoBehaviour 
	{

		public int id;
	
		void Start () 
		{
			
		}
		
		// Update is called once per frame
		void Update () 
		{
			GetTrackerState();
		}
		
		private void GetTrackerState()
		{
			GameObject[] Objs = GameObject.FindGameObjectsWithTag("Target");
			
			foreach(GameObject obj in Objs)
			{	
				belrinia_DefaultTrackableEventHandler belriniaScript = obj.GetComponent<belrinia_DefaultTrackableEventHandler>();
				
				if(belriniaScript.markerfindFlag && belriniaScript.markerID != id)
				{
					id = belriniaScript.markerID;
				}
			}
		}
	}
}
