/*
 * Slides the DashLine object right and sends it back to its starting x once it leaves the band
 * between -3 and 3.
 */
using UnityEngine;

[System.Serializable]
public class DashLineAnimate : MonoBehaviour
{
    public GameObject DashLine;
    public Vector2 StartPos;
    public DashLineAnimate()
    {
    }
    public virtual void Start()
    {
        this.StartPos = DashLine.transform.position;
    }
    // Update is called once per frame
    public virtual void Update()
    {
		// Moves at 2 units per second: starting at x = -2.5, it reaches 3 after about 2.75 s and
		// snaps back. If the start x lies outside the band, the line stays pinned there.
		if (DashLine.transform.position.x > -3 && DashLine.transform.position.x < 3)
		{
				Vector3 position = DashLine.transform.position;
				position.x += 2 * Time.deltaTime;
				DashLine.transform.position = position;
		}
		else
		{
			Vector3 position = DashLine.transform.position;
			position.x = StartPos.x;
			DashLine.transform.position = position;
		}
    }
    public virtual void Main()
    {
    }
}
