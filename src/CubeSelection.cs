/*
 * Holds three inspector-assigned sprite arrays; its Selection and Main methods have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class CubeSelection : MonoBehaviour {
	public Sprite[] SelectedColourShade;
	public Sprite[] SelectedNextBlock;
	public Sprite[] SelectedPause;

	public virtual void Selection (){}
	public virtual void Main (){}
	public CubeSelection () {}
}
