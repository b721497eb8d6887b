using System;
using UnityEngine;

[Serializable]
public class MouseLock : MonoBehaviour
{
	public virtual void Update()
	{
		// Locked while playing; GameManager disables this script at death to free the cursor.
		Screen.lockCursor = true;
	}

	public virtual void OnDisable()
	{
		Screen.lockCursor = false;
	}
}
