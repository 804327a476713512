/*
 * Handles clicks on the quit dialog: Yes exits the application, and No clears MenuMain.wannaquit
 * on the BG-tagged object.
 */
using UnityEngine;

[System.Serializable]
public class Quiting : MonoBehaviour {
	public virtual void OnMouseDown (){
		if (this.gameObject.tag == "Yes") {
			Application.Quit();
			print("Quited");
		} else if (this.gameObject.tag == "No") ((MenuMain)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(MenuMain))).wannaquit = false;
	}
	public virtual void Main (){}
	public Quiting () {}
}
