using UnityEngine;

// On the main camera: boatRacing opens one of these dialogs when the boat finishes.
public class GameDialogs : MonoBehaviour {
 public GameObject successDialog;
 public GameObject failedDialog;

 public void Dia_Success () {
 successDialog.SetActive(true);
 }

 public void Dia_Failed () {
 failedDialog.SetActive(true);
 }
}
