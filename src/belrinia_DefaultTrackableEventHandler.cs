using UnityEngine;

namespace Vuforia
{
	/// <summary>
	/// Sits on a card's object beside its TrackableBehaviour and keeps markerfindFlag true while the
	/// card's frame marker, markerID, is detected or tracked; the other scripts read both.
	/// </summary>
	public class belrinia_DefaultTrackableEventHandler : MonoBehaviour, ITrackableEventHandler
	{
		public int markerID;
		public bool markerfindFlag;
		
		void Start () 
		{
			GetComponent<TrackableBehaviour>().RegisterTrackableEventHandler(this);
		}
		
		public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
		{
			markerfindFlag = (newStatus == TrackableBehaviour.Status.DETECTED || newStatus == TrackableBehaviour.Status.TRACKED);
		}
	}
}
