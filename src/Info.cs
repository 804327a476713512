/*
 * Returns to MenuScene whenever Escape is held, checked every frame.
 */
using UnityEngine;
[System.Serializable]
public class Info : MonoBehaviour
{
	public Info()
	{
	}
	public virtual void Escape()
	{
		if (Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("MenuScene");

		}
	}
	public virtual void Update()
	{
		Escape();
	}
	public virtual void Main()
	{
	}
}
