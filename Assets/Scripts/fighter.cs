/*
 * One second after the first frame, this turns on a respawn loop: from then on, every frame, each
 * of four enemy prefabs is instantiated at its fixed position whenever its tracked instance is
 * missing. Unity's overloaded null check makes a destroyed instance compare equal to null, so a
 * killed enemy reappears on the next frame.
 */
using System;
using UnityEngine;

[Serializable]
public class fighter : MonoBehaviour
{
	public GameObject enemy1;

	public GameObject enemy2;

	public GameObject enemy3;

	public GameObject enemy4;

	private Vector3 position1;

	private Vector3 position2;

	private Vector3 position3;

	private Vector3 position4;

	private GameObject enemyIns1;

	private GameObject enemyIns2;

	private GameObject enemyIns3;

	private GameObject enemyIns4;

	private bool spawnInvoked;

	private bool spawnEnemies;

	public virtual void Update()
	{
		if (!spawnInvoked)
		{
			// The spawnInvoked guard schedules this delayed call only once, and spawnEnemies stays
			// false until it fires, so nothing spawns during the first second.
			Invoke("CheckInstantiateEnemy", 1);
			spawnInvoked = true;
		}
		if (spawnEnemies)
		{
			if (enemyIns1 == null)
			{
				enemyIns1 = UnityEngine.Object.Instantiate(enemy1, position1, Quaternion.identity);
			}
			if (enemyIns2 == null)
			{
				enemyIns2 = UnityEngine.Object.Instantiate(enemy2, position2, Quaternion.identity);
			}
			if (enemyIns3 == null)
			{
				enemyIns3 = UnityEngine.Object.Instantiate(enemy3, position3, Quaternion.identity);
			}
			if (enemyIns4 == null)
			{
				enemyIns4 = UnityEngine.Object.Instantiate(enemy4, position4, Quaternion.identity);
			}
		}
	}

	public virtual void CheckInstantiateEnemy()
	{
		spawnEnemies = true;
	}

	/// <summary>
	/// The four spawn points are fixed world coordinates set here rather than in the Inspector.
	/// </summary>
	public fighter()
	{
		position1 = new Vector3(-1.304f, 0.791f, -0.716f);
		position2 = new Vector3(1.79f, 0.79f, -0.7f);
		position3 = new Vector3(-0.002f, 0.205f, 2.024f);
		position4 = new Vector3(4.271f, 0.466f, -2.246f);
	}

	public virtual void Main()
	{
	}
}
