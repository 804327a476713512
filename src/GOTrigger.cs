/*
 * Loads the GameOver scene while a collider tagged Base or Filled stays inside this object's 2D
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class GOTrigger : MonoBehaviour {
	public virtual void OnTriggerStay2D ( Collider2D other  ){
		if (other.gameObject.tag == "Base") Application.LoadLevel("GameOver");
		else if (other.gameObject.tag == "Filled") Application.LoadLevel("GameOver");
	}
	public virtual void Main (){}
	public GOTrigger () {}
}
