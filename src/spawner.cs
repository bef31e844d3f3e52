using UnityEngine;

/// <summary>
/// Spawns a random item at a random spawn point every spawnTime seconds, starting after one second.
/// </summary>
public class spawner : MonoBehaviour {
	public GameObject[] items;				//creating an array of objecs in inspector
	public Transform[] spawnPoints;			// creating array to happen from diff point
	public float spawnTime = 0.8f;			//amount of seconds between each spawn

	// Use this for initialization
	void Start () {
		// The interval is read once here; changing spawnTime later has no effect until the repeat
		// is restarted.
		InvokeRepeating("_spawnItems",1,spawnTime);		//InvokeRepeating(methodName, delay before it starts, interval it is going to automatically repeat );
		
	}
	
	
	 
	void _spawnItems () {
		// Random.Range with int arguments excludes the max, so index1 runs from 0 to Length-1.
		int index1=UnityEngine.Random.Range(0,spawnPoints.Length); // based on the length its going to give valueie zero one two for spawnpoint index1
		
		Instantiate(items[Random.Range(0,items.Length)],spawnPoints[index1].position,spawnPoints[index1].rotation); 
		
	}
	void _stopSpawn(){
		CancelInvoke("_spawnItems");
	}
	
}
