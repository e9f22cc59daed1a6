// Stand-in for the Vuforia tracker and its camera, not Vuforia itself: a card's trackable, told by
// the host what the camera sees, and the handlers that it tells when its status changes.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
	public class TrackableBehaviour : MonoBehaviour
	{
		public enum Status
		{
			NOT_FOUND,
			DETECTED,
			TRACKED
		}

		private Status mStatus;
		private List<ITrackableEventHandler> mHandlers = new List<ITrackableEventHandler>();

		public void RegisterTrackableEventHandler(ITrackableEventHandler handler)
		{
			mHandlers.Add(handler);
		}

		/// <summary>
		/// The host's call: what the camera now sees of this card.
		/// </summary>
		public void SetStatus(Status newStatus)
		{
			Status previousStatus = mStatus;
			mStatus = newStatus;
			if (previousStatus != newStatus)
			{
				mHandlers.ForEach(h => h.OnTrackableStateChanged(previousStatus, newStatus));
			}
		}
	}

	public interface ITrackableEventHandler
	{
		void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
	}
}
