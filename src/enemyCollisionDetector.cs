using UnityEngine;

/// <summary>
/// Counts enemies reaching the finish. Each frame it casts a 10-unit forward ray from the offset
/// position and checks for an object tagged destinationCube.
/// </summary>
public class enemyCollisionDetector : MonoBehaviour {
RaycastHit hit;
 public Vector3 frontoffSets;
 public bool enemy1;
 public bool enemy2;
 public bool enemy3;
 public bool enemy4;
 public static int enemyCounter = 0;

 void Start () {

 }

 void Update () {
 // create ray
 Vector3 forward = transform.TransformDirection(Vector3.forward * 10);
 Debug.DrawRay(transform.position + frontoffSets, forward, Color.red);
	if (Physics.Raycast(transform.position + frontoffSets, forward, out hit, 10))
	{
	if(hit.collider.tag=="destinationCube"){
	// Only the first set flag is cleared per hit, so each flag adds one to the static enemyCounter
	// read by boatRacing at most once.
	if(enemy1){
	enemy1=false;
	enemyCounter++;
	}else if(enemy2){
	enemy2=false;
	enemyCounter++;
	}else if(enemy3){
	enemy3=false;
	enemyCounter++;
	}else if(enemy4){
	enemy4=false;
	enemyCounter++;
	}
	Debug.Log("Enemy collided!"+enemyCounter);
		}
	}
 }
}
