/*
 * Flies the helicopter toward exitPoint at speed units per second each frame; HeliAI.Depart sets
 * the shared heliDepart flag.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliAIReturn : MonoBehaviour
{
	[NonSerialized]
	public static bool heliDepart;

	public Transform exitPoint;

	public float speed = 7f;

	public virtual void Update()
	{
		transform.position = Vector3.MoveTowards(transform.position, exitPoint.position, speed * Time.deltaTime);
	}
}
