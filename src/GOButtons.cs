/*
 * Returns to MenuScene when the TryagainButton-tagged object is clicked; other tags do nothing.
 */
using UnityEngine;

[System.Serializable]
public class GOButtons : MonoBehaviour
{
	public GOButtons()
	{
	}
	
	public virtual void OnMouseDown()
	{
		if (this.gameObject.tag == "TryagainButton")
		{
			Application.LoadLevel("MenuScene");
		}
	}
	public virtual void Main()
	{
	}
}
