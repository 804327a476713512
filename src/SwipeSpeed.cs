/*
 * Speeds up the falling cube when the first touch drags downward, and returns to the menu scene on
 * Escape. Each frame it counts the active touches and records the start height on the first
 * touching frame. It resets once all fingers lift.
 */
using UnityEngine;

[System.Serializable]
public class SwipeSpeed : MonoBehaviour {
	public float Startpos;
	public bool startSwipe;
	public GameObject MovingObject;

	public virtual void Update (){
		this.BackExit();
		// Looked up again every frame, so the swipe acts on whichever Cube-tagged object the
		// lookup returns.
		this.MovingObject = GameObject.FindGameObjectWithTag("Cube");
		int  nTouchFingers= 0;
		foreach (Touch touch in Input.touches) if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) nTouchFingers++;
		if (nTouchFingers > 0) {
			// A swipe neither starts nor continues once the cube has collided.
			if (!this.startSwipe && !((CubeScript)this.MovingObject.GetComponent(typeof(CubeScript))).isCollided) {
				this.Startpos = Input.touches[0].position.y;
				this.startSwipe = true;
			} else if (this.startSwipe && !((CubeScript)this.MovingObject.GetComponent(typeof(CubeScript))).isCollided) {
				// Only a drag more than 100 pixels below the start, for example from y 600 to
				// below 500, sets SpeedFactor to 15.
				if (Input.touches[0].position.y >= this.Startpos - 100) {
				} else ((CubeScript)this.MovingObject.GetComponent(typeof(CubeScript))).SpeedFactor = 15;
			} /*end of if*/
		} else if (nTouchFingers == 0) this.startSwipe = false;
	}
	public virtual void BackExit (){
		if (Input.GetKey(KeyCode.Escape)) Application.LoadLevel("MenuScene");
	}
	public virtual void Main (){}
	public SwipeSpeed () {}
}
