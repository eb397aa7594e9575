// The engine's part: builds each scene, feeds clicks and keys, plays frames, prints what is seen.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
 // Each object is tagged with its name.
 static GameObject Make(string name, float x = 0, float z = 0, bool active = true) {
  var made = new GameObject(name) { tag = name, activeSelf = active };
  made.transform.position = new Vector3(x, 0, z);
  return made;
 }

 public static void Main(string[] args) {
  GameObject.scene.Clear();
  Make("MainCamera", 0, -5).AddComponent<Camera>();
  if (args[0] == "select") Select(args);
  else Race(int.Parse(args[1]));
 }

 // The Android build's selection screen at level 1; a click is on a button.
 static void Select(string[] args) {
  PlayerPrefs.SetInt("myCash", int.Parse(args[1]));
  Application.platform = RuntimePlatform.Android;
  Application.loadedLevel = 1;
  var s = Make("selection").AddComponent<excavatorselectionscript>();
  s.left = Make("left", -2);
  s.right = Make("right", 2);
  foreach (var button in new[] { s.left, s.right, Make("select") }) button.AddComponent<Collider>();
  s.textLocked = Make("textLocked");
  s.prizeObj = Make("prizeObj");
  s.orange = Make("orange");
  s.red = Make("red");
  s.black_yellow = Make("black_yellow");
  s.yellow = Make("yellow");
  s.prices = Make("prices").AddComponent<TextMesh>();
  s.totalSCore = Make("totalSCore").AddComponent<TextMesh>();
  MonoBehaviour.PlayFrame(0.1f);
  foreach (var button in args.Skip(2)) {
   if (button == "back") Input.keyUp = KeyCode.Escape;
   else {
    Input.mousePosition = GameObject.scene.Find(g => g.name == button).transform.position;
    Input.click = true;
   }
   MonoBehaviour.PlayFrame(0.1f);
  }
  MonoBehaviour.PlayFrame(0.1f);
  Console.WriteLine($"vehicle {excavatorselectionscript.bus}, locked {s.textLocked.activeSelf}, price '{s.prices.text}', cash '{s.totalSCore.text}', level {Application.loadedLevel}");
 }

 // The race at level 2: rivals wait before the finish; the boat runs through it and on 2 s.
 static void Race(int rivals) {
  Application.loadedLevel = 2;
  var dialogs = Camera.main.gameObject.AddComponent<GameDialogs>();
  dialogs.successDialog = Make("success", active: false);
  dialogs.failedDialog = Make("failed", active: false);
  var particles = Make("finishParticle").AddComponent<ParticleSystem>();
  Make("destinationCube", 0, 10).AddComponent<Collider>();
  for (int i = 0; i < rivals; i++) Make("rival", 0, 8).AddComponent<enemyCollisionDetector>().enemy1 = true;
  var boat = Make("boat");
  boat.AddComponent<Collider>();
  var body = boat.AddComponent<Rigidbody>();
  var racing = boat.AddComponent<boatRacing>();
  racing.winText = Make("winText").AddComponent<TextMesh>();
  racing.waterEffect = Make("waterEffect", active: false);
  racing.leftCube = Make("leftCube", -1);
  racing.rightCube = Make("rightCube", 1);
  // A new launch of the game starts the count afresh.
  enemyCollisionDetector.enemyCounter = 0;
  RCCUIController.generate = true;
  for (int frame = 0; frame < 30; frame++) {
   if (!body.isKinematic) boat.transform.position += Vector3.forward;
   MonoBehaviour.PlayFrame(0.1f);
  }
  Console.WriteLine($"place '{racing.winText.text}', particles {particles.isPlaying}, success {dialogs.successDialog.activeSelf}, failed {dialogs.failedDialog.activeSelf}, frozen {body.isKinematic}, sprays {GameObject.scene.Count(g => g.name == "waterEffect(Clone)")}");
 }
}
