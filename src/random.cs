/*
 * Whenever SpawnTimer runs out, moves this spawner 10 units right of its current x, with y and z
 * set to 0, and spawns one of five prefabs at that point.
 */
using UnityEngine;

public class random : MonoBehaviour {
public int chislo;
public GameObject name1;
public GameObject name2;
public GameObject name3;
public GameObject name4;
public GameObject name5;
public float SpawnX;
public float pxplus;


public float LastX = 5f;
public float SpawnTimer = 5f;


	
	void Update () {
		LastX = transform.position.x;
		SpawnTimer -= Time.deltaTime;
		if(SpawnTimer < 0){
		SpawnX = transform.position.x;
		// The integer Random.Range excludes its upper bound, so chislo is 1 to 5 and GoS spawns
		// exactly one prefab.
		chislo = Random.Range(1,6);
		GoS();
		
		// After the first spawn, which waits for SpawnTimer's starting value, intervals come from
		// pxplus.
		SpawnTimer = pxplus;
		}
    }
	
	void GoS () {
		if(chislo == 1){
			// For example, a spawner at x=3 moves to (13,0,0) and spawns there.
			Vector3 position = new Vector3 (10+SpawnX,0,0);
			transform.position = position;
			Instantiate (name1,position,Quaternion.identity); 
			
		}
		if(chislo == 2){
			Vector3 position = new Vector3 (10+SpawnX,0,0);
			transform.position = position;
			Instantiate (name2,position,Quaternion.identity); 
		}
		if(chislo == 3){
			Vector3 position = new Vector3 (10+SpawnX,0,0);
			transform.position = position;
			Instantiate (name3,position,Quaternion.identity); 
		}
		if(chislo == 4){
			Vector3 position = new Vector3 (10+SpawnX,0,0);
			transform.position = position;
			Instantiate (name4,position,Quaternion.identity);
		}
		if(chislo == 5){
			Vector3 position = new Vector3 (10+SpawnX,0,0);
			transform.position = position;
			Instantiate (name5,position,Quaternion.identity); 
		}	

    }
}
