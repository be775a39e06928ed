/*
 * Every secondsBetweenSpawn seconds, drops a random prefab from objetosACrear at its own position
 * under parent. Every sixth drop uses paraguasPrefab instead, and no drop happens while the
 * EndPoint on end reports colisiona. The interval shrinks by reduceFactor on each tick until it is
 * no longer above 0.5 s. With debeMoverse set, the spawner sweeps sideways from startPosition.x to
 * distance units to the right and back.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SpawnOneObject : MonoBehaviour
{
	private Vector3 startPosition;
	private float newPosition = -0.1f;
	
	public float speed = 3f;
	public float distance = 20.0f;
	

	public GameObject[] objetosACrear;

	public float timeLeftUntilSpawn;
	public float secondsBetweenSpawn = 3f;
	public float startTime;
	public float reduceFactor = 0.05f;
	public bool enabled;

	public bool debeMoverse = false;
	
	public GameObject parent;
	public GameObject end;
	public int contadorDeObjetos;
	public GameObject paraguasPrefab;

	// Use this for initialization
	void Start ()
	{	
		startPosition = transform.position;
		contadorDeObjetos = 0;
	}	
	
	void Update ()
	{
		// end must carry an EndPoint component, and it is looked up again every frame.
		EndPoint script_endpoint = (EndPoint) end.GetComponent("EndPoint");		


		// PingPong bounces between 0 and distance. With speed 3 and distance 20, one round trip
		// takes about 13.3 s.
		newPosition = Mathf.PingPong(Time.time * speed, distance );




		if( debeMoverse )
			transform.position = new Vector3(startPosition.x + newPosition,transform.position.y,transform.position.z);
		/* genero un object al azar cuando ha transcurrido cierto tiempo */
		timeLeftUntilSpawn = Time.time - startTime;
		if(timeLeftUntilSpawn >= secondsBetweenSpawn)
    	{
    		// The tick time resets even when a drop is skipped, so an occupied endpoint costs a
    		// whole interval.
    		startTime = Time.time;
    		timeLeftUntilSpawn = 0;
    		


    		if(!script_endpoint.colisiona){
    				// After five regular drops, one paraguas drop resets the counter. The counter
    				// advances only on drops that actually happen.
    				if(contadorDeObjetos < 5){
    					spawn();    					
    					contadorDeObjetos++;
    				}else{
    					spawnParaguas();
    					contadorDeObjetos = 0;
    				}
    			}

    		
    	   	// The interval shrinks on every tick, whether or not anything dropped. From 3 in steps
    	   	// of 0.05, it stops after about 50 ticks.
    	   	if(secondsBetweenSpawn > 0.5f)
    			secondsBetweenSpawn = secondsBetweenSpawn  - reduceFactor;
    	}	
	}

	void spawn(){
		/* generar un numero al azar */
		int randomNumber = UnityEngine.Random.Range(0,objetosACrear.Length );
		GameObject gameObjectToCreate = objetosACrear[randomNumber];
		GameObject x = Instantiate (gameObjectToCreate);
    	x.transform.position = transform.position;
		/* esto es para configurar el padre del objeto que vamos a crear */
    	x.transform.parent = parent.transform;
	}

	void spawnParaguas(){
		GameObject x = Instantiate (paraguasPrefab);
		x.transform.position = transform.position;
		/* esto es para configurar el padre del objeto que vamos a crear */
		x.transform.parent = parent.transform;
	}
	
}
