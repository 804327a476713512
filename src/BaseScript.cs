/*
 * Pins its object to (0, -10.09) every frame; the Vector2 conversion also sets z to 0.
 */
using UnityEngine;
[System.Serializable]
public class BaseScript : MonoBehaviour
{
	public BaseScript()
	{
	}
	public virtual void Update()
	{
		gameObject.transform.position = new Vector2(0, -10.09f);
	}
	public virtual void Main()
	{
	}
}
