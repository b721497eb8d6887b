/*
 * On Start, this spawns one sitting enemy and three other enemy prefabs, all at the position of
 * the scene object named "helipos", with no rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class heli2enemiesinstantiation : MonoBehaviour
{
	public GameObject sittingEnemy;

	public GameObject enemy1;

	public GameObject enemy2;

	public GameObject enemy3;

	private GameObject enemySittingIns;

	private GameObject enemyIns1;

	private GameObject enemyIns2;

	private GameObject enemyIns3;

	public virtual void Start()
	{
		// Each line looks up the object by name again; if no object named "helipos" exists, Find
		// returns null and reading its transform throws.
		enemySittingIns = UnityEngine.Object.Instantiate(sittingEnemy, GameObject.Find("helipos").transform.position, Quaternion.identity);
		enemyIns1 = UnityEngine.Object.Instantiate(enemy1, GameObject.Find("helipos").transform.position, Quaternion.identity);
		enemyIns2 = UnityEngine.Object.Instantiate(enemy2, GameObject.Find("helipos").transform.position, Quaternion.identity);
		enemyIns3 = UnityEngine.Object.Instantiate(enemy3, GameObject.Find("helipos").transform.position, Quaternion.identity);
	}

	public virtual void Main()
	{
	}
}
