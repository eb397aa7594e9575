/*
 * Runs a four-option vehicle selection screen. Left and right clicks move exnumber between 1 and
 * 4. Each frame, the option's price is compared with the "myCash" PlayerPrefs value to set the
 * locked text, the price label and the static sel flag, and then the matching model is shown and
 * the static bus is set. Clicking the object named select loads the next scene only when sel is
 * true, and Escape on Android loads the previous one.
 */
using UnityEngine;

public class excavatorselectionscript : MonoBehaviour {
public static int bus = 1;
 private Ray ray;
 private RaycastHit hit;
 int exnumber;
 public GameObject textLocked;
 public GameObject prizeObj;
 public GameObject red;
 public GameObject yellow;
 public GameObject orange;
 public GameObject black_yellow;
 public GameObject left;
 public GameObject right;
 public GameObject three;
 public GameObject four;
 public static bool sel;
 public TextMesh prices;
 public TextMesh totalSCore;
 bool isChanged;

 void Start () {
bus=1;
sel=false;
exnumber = 1;
totalSCore.text = " "+PlayerPrefs.GetInt("myCash").ToString()+" $";
 }

 void Update () {
		
if(Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android) {
Application.LoadLevel(Application.loadedLevel - 1);

}
// Option 1 is always unlocked, option 2 needs 500, option 3 needs 800 and option 4 needs 2000.
// With 600 cash, option 3 stays locked and shows " 800 $".
if(exnumber==1){
textLocked.SetActive(false);
sel=true;
prizeObj.SetActive(false);
}else if(exnumber==2){
 if(PlayerPrefs.GetInt("myCash")>=500){
 textLocked.SetActive(false);
 sel=true;
 prizeObj.SetActive(false);
 }else{
 textLocked.SetActive(true);
 prices.text = "500 $";
 prizeObj.SetActive(true);
 sel=false;
 }

}else if(exnumber==3){
 if(PlayerPrefs.GetInt("myCash")>=800){
 textLocked.SetActive(false);
 sel=true;
 prizeObj.SetActive(false);
 }else{
 textLocked.SetActive(true);
 prices.text = " 800 $";
 prizeObj.SetActive(true);
 sel=false;
 }
}else if(exnumber==4){
 if(PlayerPrefs.GetInt("myCash")>=2000){
 textLocked.SetActive(false);
 sel=true;
 prizeObj.SetActive(false);
 }else{
 textLocked.SetActive(true);
 prices.text = " 2000 $";
 prizeObj.SetActive(true);
 sel=false;
 }
}


PlayerPrefs.SetInt("choice", 1);

Debug.Log("update");
if(exnumber==1){
orange.SetActive(true);
red.SetActive(false);
black_yellow.SetActive(false);
yellow.SetActive(false);
 bus = 1;
Debug.Log("left click"+bus+"xx");
// Option 1 sets no price in the block above, so the label is blanked here.
prices.text=" ";
}else if(exnumber==2){
bus = 2;
orange.SetActive(false);
red.SetActive(true);
black_yellow.SetActive(false);
yellow.SetActive(false);
Debug.Log("left click"+bus+"yy");
}else if(exnumber==3){
bus = 3;
orange.SetActive(false);
red.SetActive(false);
black_yellow.SetActive(true);
yellow.SetActive(false);
Debug.Log("left click"+bus+"yy");
}else if(exnumber==4){
 bus = 4;
orange.SetActive(false);
red.SetActive(false);
black_yellow.SetActive(false);
yellow.SetActive(true);
Debug.Log("left click"+bus+"yy");
}
ray = Camera.main.ScreenPointToRay(Input.mousePosition);
if (Physics.Raycast(ray, out hit) && Input.GetMouseButtonDown(0)){

Debug.Log(hit.collider.name);
if(hit.collider.gameObject == left){
Debug.Log("left click"+bus+"");
// Left raises the index and right lowers it, and both are bounded so exnumber always matches one
// of the branches above.
if(exnumber<4){
exnumber++;
}
} 
if(hit.collider.gameObject == right && exnumber>1){

Debug.Log("rite click"+bus+"");
exnumber--;
} 
if(hit.collider.name=="select" && sel){
Application.LoadLevel(Application.loadedLevel+1);
}
}


 }



}
