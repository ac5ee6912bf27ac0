/*
 * Destroys its game object once its renderer is no longer seen by any camera.
 */
using UnityEngine;
using System;

[Serializable]
public class DestroyOffscreen : MonoBehaviour
{
	public virtual void OnBecameInvisible ()
	{
		Destroy (gameObject);
	}
}
