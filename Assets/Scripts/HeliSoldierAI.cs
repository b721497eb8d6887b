using System;
using UnityEngine;

// Enabled by HeliScriptInvoke when the soldiers jump out; shoots the player every few seconds,
// as the rocket soldier does, and each hit plays GameManager's PlayerGotHit sound.
[Serializable]
public class HeliSoldierAI : RocketSoldierAI
{
	public HeliSoldierAI()
	{
		fireInterval = 4f;
		damage = 25f;
	}

	public override void Fire()
	{
		GameObject.Find("Main Camera").GetComponent<GameManager>().PlayerGotHit();
	}
}
