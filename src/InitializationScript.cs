/*
 * When a Cube-tagged collider enters this trigger, it keeps one cube per column in
 * CubeManagment.LowerShadeArray on the BG-tagged object. The kept cube is the one with the
 * smallest Value. The cube's WidthInt picks the slot, mapping -4, -2, 0, 2 and 4 to indices 0 to
 * 4.
 */
using UnityEngine;

[System.Serializable]
public class InitializationScript : MonoBehaviour {
	public virtual void OnTriggerEnter2D ( Collider2D other  ){
		// Only cubes are considered, so colliders with any other tag pass through with no effect.
		if (other.gameObject.tag == "Cube") {
			int xPosi = ((CubeScript)other.gameObject.GetComponent(typeof(CubeScript))).WidthInt;
			// The slot index equals (WidthInt + 4) / 2; for example, WidthInt 2 goes to slot 3.
			// Any other WidthInt, including odd values, changes nothing.
			if (xPosi == (-4)) {
				// Only a strictly smaller Value replaces the stored cube, so on a tie the earlier
				// cube stays. The slot must already hold an object with a CubeScript for the
				// comparison to read its Value.
				if (((CubeScript)other.GetComponent(typeof(CubeScript))).Value < ((CubeScript)((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[0].GetComponent(typeof(CubeScript))).Value) ((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[0] = other.gameObject;
			} else if (xPosi == (-2)) {
				if (((CubeScript)other.GetComponent(typeof(CubeScript))).Value < ((CubeScript)((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[1].GetComponent(typeof(CubeScript))).Value) ((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[1] = other.gameObject;
			} else if (xPosi == 0) {
				if (((CubeScript)other.GetComponent(typeof(CubeScript))).Value < ((CubeScript)((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[2].GetComponent(typeof(CubeScript))).Value) ((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[2] = other.gameObject;
			} else if (xPosi == 2) {
				if (((CubeScript)other.GetComponent(typeof(CubeScript))).Value < ((CubeScript)((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[3].GetComponent(typeof(CubeScript))).Value) ((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[3] = other.gameObject;
			} else if (xPosi == 4) if (((CubeScript)other.GetComponent(typeof(CubeScript))).Value < ((CubeScript)((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[4].GetComponent(typeof(CubeScript))).Value) ((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[4] = other.gameObject;
		} /*end of if*/
	}
	public virtual void Main (){}
	public InitializationScript () {}
}
