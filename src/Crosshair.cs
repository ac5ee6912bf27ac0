/*
 * Each frame casts a ray straight ahead and picks the red cursor texture when it hits something on
 * layer 15 within DistanceFire units, otherwise the normal one; OnGUI draws the chosen texture.
 */
using System;
using UnityEngine;

[Serializable]
public class Crosshair : MonoBehaviour
{
	public Transform target;
	public Texture2D cursor;
	public Texture2D cursorRed;
	public Texture2D normal;
	public int DistanceFire = 65;
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		
		// The mask is 32768, bit 15 alone, so colliders on every other layer are ignored.
		int layerMask=1 << 15;
			RaycastHit hit;
			if (Physics.Raycast(this.transform.position, this.transform.TransformDirection(Vector3.forward), out hit, DistanceFire, layerMask))	
			{
				Debug.DrawRay(this.transform.position, this.transform.TransformDirection(Vector3.forward) * DistanceFire, Color.green);
				
				
				
				cursor = cursorRed;
			}
			
			else
			{
				Debug.DrawRay(this.transform.position, this.transform.TransformDirection(Vector3.forward) * 80, Color.white);
				cursor = normal;	
			}
	}
	
	public virtual void  OnGUI ()
	{
		Vector3 crosshairPosition  = new Vector3();
			if (Time.timeScale > 0)
			{
				crosshairPosition = new Vector3(0,0,0);
			}
			// With the position left at the origin, the 20 by 20 label sits at x = -7, y =
			// Screen.height - 10.
			GUI.Label(new Rect(crosshairPosition.x-7, Screen.height - crosshairPosition.y-10, 20, 20), cursor);
	}
	
	public virtual void  Main ()
	{
	}
}
 /*Usage
     Crosshair.cs is crosshair for shoot 
 }*/
