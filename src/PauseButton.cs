/*
 * One script serves both the pause button and the resume button, branching on the object's tag. It
 * flips the static MemoryScript.isPaused flag and enables or disables the five move buttons held
 * by sourceScript. Each frame it also handles Escape and switches its own collider between trigger
 * and solid to match the pause state.
 */
using UnityEngine;

[System.Serializable]
public class PauseButton : MonoBehaviour {
	public virtual void Update (){
		this.CancelResume();
		// The collider is a trigger while the game runs and solid while it is paused.
		if (MemoryScript.isPaused == false) ((Collider2D)this.gameObject.GetComponent(typeof(Collider2D))).isTrigger = true; else ((Collider2D)this.gameObject.GetComponent(typeof(Collider2D))).isTrigger = false;
	}
	public virtual void OnMouseDown (){
		if (this.gameObject.tag == "PauseButton") {
			print("Entered Pause");
			MemoryScript.isPaused = true;
			// Assumes MoveButtons holds at least five entries, each carrying a ButtonScript.
			for (int x = 0; x < 5; x++) ((ButtonScript)((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).MoveButtons[x].GetComponent(typeof(ButtonScript))).canUse = false;
		} else if (this.gameObject.tag == "ResumeBack") {
			MemoryScript.isPaused = false;
			for (int x = 0; x < 5; x++) ((ButtonScript)((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).MoveButtons[x].GetComponent(typeof(ButtonScript))).canUse = true;
		}
	}
	public virtual void CancelResume (){
		if (Input.GetKey(KeyCode.Escape)) {
			// Escape unpauses the game and hides the resume button by moving it to sorting order
			// -3 and disabling its collider.
			MemoryScript.isPaused = false;
			((SpriteRenderer)GameObject.FindGameObjectWithTag("ResumeBack").GetComponent(typeof(SpriteRenderer))).sortingOrder = -3;
			((Collider2D)GameObject.FindGameObjectWithTag("ResumeBack").GetComponent(typeof(Collider2D))).enabled = false;
		}
	}
	public virtual void Main (){}
	public PauseButton () {}
}
