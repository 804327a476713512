/*
 * Drops its object at SpeedFactor units per second on the physics step. Once y reaches -10, it
 * moves the object back up to a newly drawn StartPos.
 */
using UnityEngine;
[System.Serializable]
public class FallingCube : MonoBehaviour
{
	public float StartPos;
	public float SpeedFactor;
	public FallingCube()
    {
    }
	public virtual void FixedUpdate()
	{
        if (gameObject.transform.position.y > -10)
        {
            Vector3 position = gameObject.transform.position;
            position.y -= SpeedFactor * Time.fixedDeltaTime;
            gameObject.transform.position = position;
        }
        else
        {
            StartPos = Random.Range(10, 8);
			Vector3 position = gameObject.transform.position;
			// Only y changes, so the cube falls again in the same column.
			position.y = StartPos;
			gameObject.transform.position = position;
        }
	}
	public virtual void Main()
	{
	}
}
