/*
 * Spawns tanks every 3.5 seconds and trucks every 2 seconds, alternating between a left edge (x
 * -300) and a right edge (x 180). Each spawn gets a random depth between 50 and 325.
 */
using System;

using UnityEngine;

[Serializable]
public class EnemyAI : MonoBehaviour
{
	public GameObject tank;
	public GameObject truck;
	
	/// <summary>
	/// The first tank comes after 2 seconds and the first truck after 1; both timers are then reset
	/// to longer periods.
	/// </summary>
	private float tankTimer = 2;
	private float truckTimer = 1;
	
	private int newVert = -350;
	
	/// <summary>
	/// The side toggle is shared by tanks and trucks, so a truck spawn also flips the side the next
	/// tank uses.
	/// </summary>
	private int spawnSite = 0;
	
	public void Update()
	{
		tankTimer -= Time.deltaTime;
		if (tankTimer < 0)
		{
			tankTimer = 3.5f;
			float vert = UnityEngine.Random.Range(50f, 325f);
			GameObject newTank = null;
			if (spawnSite == 0)
			{
				spawnSite = 1;
				newTank = (GameObject)Instantiate(tank, new Vector3(-300, 30, vert), Quaternion.identity);
				// Tanks from the left are turned 270 degrees and tanks from the right 90 degrees,
				// presumably to face across the field.
				newTank.transform.Rotate(0, 270, 0, Space.Self);
			}
			else
			{
				spawnSite = 0;
				newTank = (GameObject)Instantiate(tank, new Vector3(180, 30, vert), Quaternion.identity);
				newTank.transform.Rotate(0, 90, 0, Space.Self);
			}
		}
			
		truckTimer -= Time.deltaTime;
		if (truckTimer < 0)
		{
			float vert = UnityEngine.Random.Range(50f, 325f);
			GameObject newTruck = null;
			if (spawnSite == 0)
			{
				newTruck = (GameObject)Instantiate(truck, new Vector3(-300, 30, vert), Quaternion.identity);
				// Trucks from the left keep their spawn rotation, and trucks from the right are
				// turned 180 degrees.
				newTruck.transform.Rotate(0, 0, 0, Space.Self);
				spawnSite = 1;
			}
			else
			{
				newTruck = (GameObject)Instantiate(truck, new Vector3(180, 30, vert), Quaternion.identity);
				newTruck.transform.Rotate(0, 180, 0, Space.Self);
				spawnSite = 0;
			}
			
			truckTimer = 2;
		}
	}
}
