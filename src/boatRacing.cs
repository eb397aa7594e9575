/*
 * Handles the player boat reaching the finish. When its trigger meets the collider named
 * destinationCube, the shared enemy counter from enemyCollisionDetector sets the placement text or
 * a failure. A delayed coroutine then freezes the boat and opens the matching dialog on the main
 * camera. Each frame it also spawns short-lived water effects at the two side cubes.
 */
using UnityEngine;
using System.Collections;

public class boatRacing : MonoBehaviour {
 public TextMesh winText;
 public GameObject waterEffect;
 public GameObject leftCube;
 public GameObject rightCube;
 ParticleSystem particleEffect;

void Start () {
 	// Needs an object tagged finishParticle with a ParticleSystem, which stays stopped until a
 	// placing finish.
 	particleEffect = GameObject.FindGameObjectWithTag("finishParticle").GetComponent<ParticleSystem>();
 	particleEffect.Stop();
}

 void Update () {
 StartCoroutine("generateWater");
 }

// indicates that collision was detected
void OnTriggerEnter(Collider col)
{
if(col.GetComponent<Collider>().name=="destinationCube")
	{
	Debug.Log("Player collided!");

			// The number of enemies already counted sets the place: a counter of 2 shows "3rd",
			// and 4 or more leads to Dai_Fail.
			if (enemyCollisionDetector.enemyCounter == 0) {
				particleEffect.Play();
				winText.text = "1st";
				StartCoroutine("Dai_Success");
			} else if (enemyCollisionDetector.enemyCounter == 1) {
				particleEffect.Play();
				winText.text = "2nd";
				StartCoroutine("Dai_Success");
			} else if (enemyCollisionDetector.enemyCounter == 2) {
				particleEffect.Play();
				winText.text = "3rd";
				StartCoroutine("Dai_Success");
			} else if (enemyCollisionDetector.enemyCounter == 3) {
				particleEffect.Play();
				winText.text = "4th";
				StartCoroutine("Dai_Success");
			} else {
				StartCoroutine("Dai_Fail");
			}
	}
}

IEnumerator Dai_Fail(){
	yield return new WaitForSeconds(1.5f);
	// The boat is taken out of physics simulation before the dialog opens.
	transform.GetComponent<Rigidbody>().isKinematic = true;
	GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();

}
IEnumerator Dai_Success(){
	yield return new WaitForSeconds(1.5f);
	transform.GetComponent<Rigidbody>().isKinematic = true;
	GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
}

/// <summary>
/// Clones appear only while RCCUIController.generate is true and are destroyed 0.5 s later.
/// </summary>
IEnumerator generateWater() {
yield return new WaitForSeconds(0f);
if(waterEffect){
if (RCCUIController.generate){
GameObject water1 = Instantiate(waterEffect,rightCube.transform.position,rightCube.transform.rotation);
GameObject water2 = Instantiate(waterEffect,leftCube.transform.position, leftCube.transform.rotation);
	yield return new WaitForSeconds(0.5f);
	DestroyObject (water1);
	DestroyObject (water2);
	}
}
}


}
