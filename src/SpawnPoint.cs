/*
 * Spawns enemies at this point whenever no collider lies within 25 units and the timer has run
 * out. Starting from a random first pick, it alternates between tank and truck. Points tagged
 * SpawnTop or SpawnBottom turn each enemy to a fixed heading, and after each spawn the timer
 * resets to baseSpawnTime.
 */
using UnityEngine;
using System;

[Serializable]
public class SpawnPoint : MonoBehaviour
{
    public GameObject tankObject;
    public GameObject truckObject;
    public float baseSpawnTime = 2.0f;
    private float spawnTimer = 0.0f;
    
	//for every enemy spawned change enemy type
    private int tank = 1;
    private int truck = 2;
    private int currentEnemyType = 0;


    public void Awake()
    {
		// With the timer at zero, the first spawn can happen on the first frame the area is clear.
		spawnTimer = 0.0f;
		
		// A value above 0.5 starts with a truck; otherwise it starts with a tank.
		float truckOrTank = UnityEngine.Random.value;

		if(truckOrTank > 0.50f)
			currentEnemyType = truck;
		else
			currentEnemyType = tank;
    }
    
    public void Update() 
    {
    	spawnTimer -= Time.deltaTime;
    	
    	//check if there are objects
    	
    	Collider[] enemyHit = Physics.OverlapSphere(transform.position, 25);
    	
    	
    	// The loop leaves i equal to the number of colliders found.
    	int i = 0;
		foreach (Collider e in enemyHit) 
		{
			i++;
		}
		
		if(i == 0 && spawnTimer <= 0.0f)
		{
			if(currentEnemyType == tank)
			{
				GameObject actualEnemy = (GameObject) Instantiate(tankObject, transform.position, transform.rotation);
				if(gameObject.tag == "SpawnTop")
				{
					actualEnemy.transform.Rotate(0, 270, 0, Space.Self);
				}
				else if(gameObject.tag == "SpawnBottom")
				{
					actualEnemy.transform.Rotate(0, 90, 0, Space.Self);
				}
				
				currentEnemyType = truck;
			}
			else if(currentEnemyType == truck){
				GameObject actualEnemy = (GameObject) Instantiate(truckObject, transform.position, transform.rotation);
				if(gameObject.tag == "SpawnTop")
				{
					actualEnemy.transform.Rotate(0, 0, 0, Space.Self);
				}
				else if(gameObject.tag == "SpawnBottom")
				{
					actualEnemy.transform.Rotate(0, 180, 0, Space.Self);
				}
				
				currentEnemyType = tank;
			}else {
				currentEnemyType = truck;
			}
			
			// The timer restarts only after a spawn, so a point that was blocked spawns as soon as
			// it clears, provided baseSpawnTime has already passed.
			spawnTimer = baseSpawnTime;
		}
    }
    
	public void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.white;
		// Radius 25 matches the overlap check in Update.
		Gizmos.DrawWireSphere(transform.position, 25);;
	}
}
