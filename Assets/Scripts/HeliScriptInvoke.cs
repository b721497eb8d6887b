/*
 * Runs a helicopter sequence from timers and static flags. Thirty-five seconds after Start it
 * enables the arrival script and plays the clip, and at fifty-five seconds it stops the audio.
 * Update then switches on other scripts each frame once their flags are set.
 */
using System;
using UnityEngine;

[Serializable]
public class HeliScriptInvoke : MonoBehaviour
{
	public HeliAI ArrivingScript;

	public HeliAIReturn DepartingScript;

	public HeliSoldierAI heliSittingEnemyScriptOn;

	public HeliSoldierAI heliStandingEnemy2ScriptOn;

	public HeliSoldierAI heliStandingEnemy1ScriptOn;

	public HeliSoldierAI heliStandingEnemy3ScriptOn;

	[NonSerialized]
	public static bool shouldInstantiateHeliEnemies;

	public HeliEnemyInstantiate heliEnemyInstantiation;

	public heli2enemiesinstantiation heli2enemiesinstantiation;

	public AudioClip enemyHeliAudio;

	public virtual void Start()
	{
		Invoke("HeliflyToArrive", 35f);
		Invoke("StartHeliAudio", 35f);
		Invoke("StopHeliAudio", 55f);
	}

	public virtual void Update()
	{
		// Once set, this runs every frame, and nothing here turns the soldier or spawner scripts
		// off.
		if (HeliAIReturn.heliDepart)
		{
			ArrivingScript.enabled = false;
			DepartingScript.enabled = true;
		}
		if (HeliAI.heliEnemiesJumpOut)
		{
			heliSittingEnemyScriptOn.enabled = true;
			heliStandingEnemy2ScriptOn.enabled = true;
			heliStandingEnemy1ScriptOn.enabled = true;
			heliStandingEnemy3ScriptOn.enabled = true;
		}
		if (shouldInstantiateHeliEnemies)
		{
			heliEnemyInstantiation.enabled = true;
			heli2enemiesinstantiation.enabled = true;
		}
	}

	public virtual void HeliflyToArrive()
	{
		ArrivingScript.enabled = true;
	}

	public virtual void StartHeliAudio()
	{
		// Needs an AudioSource on this GameObject; the 2 scales the clip's volume.
		GetComponent<AudioSource>().PlayOneShot(enemyHeliAudio, 2f);
	}

	public virtual void StopHeliAudio()
	{
		CancelInvoke("StartHeliAudio");
		GetComponent<AudioSource>().Stop();
	}

	public virtual void Main()
	{
	}
}
