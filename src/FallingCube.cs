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
        // Falls at SpeedFactor units per second until y reaches -10, then jumps back to the top.
        if (gameObject.transform.position.y > -10)
        {
            float single = gameObject.transform.position.y - SpeedFactor * Time.fixedDeltaTime;
            Vector3 position = gameObject.transform.position;
            float single1 = single;
            position.y = single1;
            gameObject.transform.position = position;
        }
        else
        {
            // With integer arguments, Random.Range excludes the upper bound, so (10, 8) returns 9
            // or 10.
            StartPos = Random.Range(10, 8);
            float startPos = StartPos;
			Vector3 vector3 = gameObject.transform.position;
			float single2 = startPos;
			vector3.y = single2;
			gameObject.transform.position = vector3;
        }
	}
	public virtual void Main()
	{
	}
}
