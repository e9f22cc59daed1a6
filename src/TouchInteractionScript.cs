using UnityEngine;

namespace Vuforia
{
	/// <summary>
	/// Keeps the zoom and turn that the user gives the viewport by touch: a one-finger drag turns it
	/// about its vertical axis, a two-finger pinch scales it. The scale and rotation at Start are
	/// the defaults that the Set methods put back.
	/// </summary>
	public class TouchInteractionScript : MonoBehaviour 
	{
		// Degrees of turn per pixel of horizontal drag.
		private float rotateSpeed = 0.5F;
		
		private Vector3 defaultScale;
		private Vector3 defaultRotate;
		
		void Start () 
		{
			defaultScale = transform.localScale;
			defaultRotate = transform.localEulerAngles;
		}
		
		void Update () 
		{
			if(Input.touchCount == 1)
			{
				Vector3 angles = transform.localEulerAngles;
				transform.localEulerAngles = new Vector3(angles.x, angles.y - Input.GetTouch(0).deltaPosition.x * rotateSpeed, angles.z);
			}
			
			// The scale follows the ratio of the fingers' distance now to their distance before the move.
			if(Input.touchCount == 2)
			{
				Touch touch0 = Input.GetTouch(0);
				Touch touch1 = Input.GetTouch(1);
				float oldDistance = ((touch0.position - touch0.deltaPosition) - (touch1.position - touch1.deltaPosition)).magnitude;
				float newDistance = (touch0.position - touch1.position).magnitude;
				
				transform.localScale = transform.localScale * (newDistance / oldDistance);
			}
		}
		
		public void SetDefaultScale()
		{
			transform.localScale = defaultScale;
		}
		
		public void SetDefaultRotate()
		{
			transform.localEulerAngles = defaultRotate;
		}
		
		public void SetDefaultState()
		{
			SetDefaultScale();
			SetDefaultRotate();
		}
	}
}
