using UnityEngine;
[System.Serializable]
public class Swipe : MonoBehaviour
{
    public float Startpos;
    public bool startSwipe;
    public GameObject MovingObject;
    public Swipe()
    {
      
    }
    public virtual void Update()
    {
        BackExit();
       
        	// Counts only touches that are still active; lifted or cancelled fingers do not count.
        	int num = 0;
			Touch[] touches = Input.touches;
		       var objectI = 0;
		      
		               while (objectI < touches.Length)
		       
		       {
			if (touches[objectI].phase != TouchPhase.Ended && touches[objectI].phase != TouchPhase.Canceled)
			{
				num += 1;
			}
			objectI++;
		}
        
        // The carousel is only moved while its x stays within -22.69 to 0.
        if (MovingObject.transform.position.x >= -22.69f && MovingObject.transform.position.x <= 0)
        {
            	if (num > 0)
            	{
            		if (!startSwipe)
            		{
            			// The first frame of a touch records the start x; later frames compare
            			// against it.
            			Startpos = Input.touches[0].position.x;
            			startSwipe = true;
            		}
            		else if (Input.touches[0].position.x > Startpos + 300)
            		{
            			MovingObject.transform.Translate(0.3f, 0, 0);
            		}
            		else if (Input.touches[0].position.x < Startpos - 300)
            		{
            			MovingObject.transform.Translate(-0.3f, 0, 0);
            		}
            	}
            	else if (num == 0)
            	{
            		// Once every finger is lifted, the next touch records a new start x.
            		startSwipe = false;
            	}
        }
        else if (MovingObject.transform.position.x < -22.69f)
        {
            // Past the left limit, x is snapped back to -20, which lies inside the range, not to
            // the limit itself.
            Vector3 vector3 = MovingObject.transform.position;
			float single = -20;
			vector3.x = single;
			MovingObject.transform.position = vector3;
        }
        else if (MovingObject.transform.position.x > 0)
        {
            // Past the right limit, x is clamped to 0.
            int num3 = 0;
        	Vector3 vector31;
        	vector31 = MovingObject.transform.position;
        	float single1 = (float)num3;
        	vector31.x = single1;
        	MovingObject.transform.position = vector31;
        }
    }
    public virtual void BackExit()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            {
                Application.LoadLevel("MenuScene");
            }
        }
    }
    public virtual void Main()
    {
    }
}
