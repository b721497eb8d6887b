using System;
using UnityEngine;

[Serializable]
public class CameraRotation : MonoBehaviour
{
	// Degrees turned per pixel that a finger moves.
	public float speed = 0.1f;

	public float minimumY = -60f;

	public float maximumY = 60f;

	private float rotationX;

	private float rotationY;

	private Quaternion startRotation;

	public virtual void Start()
	{
		startRotation = transform.localRotation;
	}

	public virtual void Update()
	{
		// A moving touch turns the view left-right and up-down, so the crosshair at the screen
		// centre follows the finger's drag.
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Moved)
			{
				rotationX += touch.deltaPosition.x * speed;
				rotationY = Mathf.Clamp(rotationY + touch.deltaPosition.y * speed, minimumY, maximumY);
				transform.localRotation = startRotation * Quaternion.Euler(-rotationY, rotationX, 0);
			}
		}
	}
}
