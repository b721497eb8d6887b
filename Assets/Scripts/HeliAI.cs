/*
 * Moves the helicopter toward target at speed units per second each frame. On arrival it raises
 * the static jump-out flag and HeliScriptInvoke's spawn flag, then calls Depart after stayTime,
 * which sets HeliAIReturn.heliDepart.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliAI : MonoBehaviour
{
	[NonSerialized]
	public static bool heliEnemiesJumpOut;

	public Transform target;

	public float speed = 7f;

	// Seconds the helicopter stays after its soldiers jump out.
	public float stayTime = 10f;

	public virtual void Update()
	{
		transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
		// The static flag keeps arrival from triggering again on later frames.
		if (!heliEnemiesJumpOut && transform.position == target.position)
		{
			heliEnemiesJumpOut = true;
			HeliScriptInvoke.shouldInstantiateHeliEnemies = true;
			Invoke("Depart", stayTime);
		}
	}

	public virtual void Depart()
	{
		HeliAIReturn.heliDepart = true;
	}
}
