/*
 * Moves MovingObject sideways with one-finger drags, keeping its x between -22.69 and 0, and
 * returns to MenuScene on Escape.
 */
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
       
        // Counts touches that are neither ended nor cancelled, so a finger lifted this frame is
        // not counted.
        int nTouchFingers = 0;
        Touch[] touches = Input.touches;
        var i = 0;
        while (i < touches.Length)
        {
            if (touches[i].phase != TouchPhase.Ended && touches[i].phase != TouchPhase.Canceled)
            {
                nTouchFingers += 1;
            }
            i++;
        }
        
        if (MovingObject.transform.position.x >= -22.69f && MovingObject.transform.position.x <= 0)
        {
            	if (nTouchFingers > 0)
            	{
            		if (!startSwipe)
            		{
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
            	else if (nTouchFingers == 0)
            	{
            		// Lifting all fingers clears the start, so the next touch records a new one.
            		startSwipe = false;
            	}
        }
        else if (MovingObject.transform.position.x < -22.69f)
        {
            Vector3 position = MovingObject.transform.position;
            // Below the range, the object is placed at -20, back inside the range, rather than at
            // the bound.
            position.x = -20;
            MovingObject.transform.position = position;
        }
        else if (MovingObject.transform.position.x > 0)
        {
            Vector3 position = MovingObject.transform.position;
            position.x = 0;
            MovingObject.transform.position = position;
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
