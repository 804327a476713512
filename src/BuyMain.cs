/*
 * A MonoBehaviour whose methods are all empty, so it has no effect.
 */
using UnityEngine;

[System.Serializable]
public class BuyMain : MonoBehaviour
{
	public BuyMain()
	{
	}
    public virtual void Start()
    {
  
    }
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
