using System;
using UnityEngine;

[Serializable]
public class RocketSoldierAI : MonoBehaviour
{
	// Read and cleared by GameManager, which plays the explosion and the shake.
	[NonSerialized]
	public static bool isRocketFire;

	public float fireInterval = 5f;

	public float damage = 100f;

	private float nextFireTime;

	public virtual void Start()
	{
		// The first shot comes one interval after the soldier starts.
		nextFireTime = Time.time + fireInterval;
	}

	public virtual void Update()
	{
		if (GameManager.isPause || Time.time < nextFireTime)
			return;
		nextFireTime = Time.time + fireInterval;
		GameManager.MAX_HEALTH -= damage;
		Fire();
	}

	public virtual void Fire()
	{
		isRocketFire = true;
	}
}
