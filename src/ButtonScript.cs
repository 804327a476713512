/*
 * Lets a control move the object tagged Cube into one of five columns and greys out columns by
 * comparing that object's height with each column's stored height. Start caches the sourceScript
 * on the object tagged Source, and every method reads its usingPowerUp, ColoumnLastPos and
 * MoveButtons. Each Update maps the previous frame's WidthInt to the column index Value, swaps the
 * pressed sprite, then runs Restriction and SettingCubeValue, which set canUse. A click moves Cube
 * only while canUse is true and no power-up is in use. While usingPowerUp is set, the object
 * tagged PowerUp is measured instead of Cube.
 */
using UnityEngine;

public class ButtonScript : MonoBehaviour {

	//delcaring variables
	public int Value;
	/// <summary>
	/// Gates OnMouseDown. Restriction clears it on the MoveButtons; SettingCubeValue sets it either
	/// way on objects without Button.
	/// </summary>
	public bool canUse;
	public Sprite ClickSprite;
	public bool Clicked;
	/// <summary>
	/// When true, the object is a control: it shows its own pressed sprite and runs Restriction.
	/// When false, SettingCubeValue decides canUse from this object's CubeScript.
	/// </summary>
	public bool Button;
	/// <summary>
	/// Truncated y of Cube or PowerUp, whichever is active; written in SettingCubeValue.
	/// </summary>
	public int HeightInt;
	public sourceScript SourceScript;
	/// <summary>
	/// Own x truncated toward zero, e.g. -4.303 becomes -4, which SettingValue maps to column 0.
	/// </summary>
	public int WidthInt;

	void Start ()
	{
		// Throws during the cast or GetComponent if no object has the Source tag, and every later
		// use of SourceScript depends on this.
		SourceScript =(sourceScript) GameObject.FindGameObjectWithTag ("Source").GetComponent (typeof(sourceScript));
	}

	void OnMouseDown()
	{
		if (canUse == true) {
			if (SourceScript.usingPowerUp == false) {
				// Reads the column x for Value from the Cube's CubeScript and changes only the x
				// of Cube, so its y and z stay the same.
				float X = ((CubeScript)GameObject.FindGameObjectWithTag ("Cube").GetComponent (typeof(CubeScript))).Pos [Value];
				Vector3 temp = GameObject.FindGameObjectWithTag ("Cube").transform.position;
				temp.x = X;
				GameObject.FindGameObjectWithTag ("Cube").transform.position = temp;
			} 
			// Set even while a power-up is in use, so the pressed sprite still shows although
			// nothing moved.
			Clicked = true;
		}

	}

	void OnMouseUp()
	{
		// Releasing the mouse ends the pressed state, which lets Update clear or keep the sprite.
		Clicked = false;
	}

	void Update()
	{
		// Runs before SettingCubeValue updates WidthInt, so Value is from last frame's x; on the
		// first frame WidthInt still holds its serialized value.
		SettingValue ();

		// A control swaps its own sprite, showing ClickSprite while pressed and none otherwise.
		if (Button == true) {
			if (Clicked == true) {
				((SpriteRenderer)this.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = ClickSprite;
				
			} else {
				((SpriteRenderer)this.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = null;
			}
		}

		else {
			if (Clicked == true) {
				// Exact float comparisons against each column's x; if this object's x matches none
				// of them, no sprite changes.
				if (this.transform.position.x == -4.3030f) {
					((SpriteRenderer)GameObject.FindGameObjectWithTag ("MoveButton1").GetComponent (typeof(SpriteRenderer))).sprite = ClickSprite;

				} else if (this.transform.position.x == -2.16f) {
					((SpriteRenderer)GameObject.FindGameObjectWithTag ("MoveButton2").GetComponent (typeof(SpriteRenderer))).sprite = ClickSprite;

				} else if (this.transform.position.x == 0) {
					((SpriteRenderer)GameObject.FindGameObjectWithTag ("MoveButton3").GetComponent (typeof(SpriteRenderer))).sprite = ClickSprite;

				} else if (this.transform.position.x == 2.16f) {
					((SpriteRenderer)GameObject.FindGameObjectWithTag ("MoveButton4").GetComponent (typeof(SpriteRenderer))).sprite = ClickSprite;
				} else if (this.transform.position.x == 4.31f) {
					((SpriteRenderer)GameObject.FindGameObjectWithTag ("MoveButton5").GetComponent (typeof(SpriteRenderer))).sprite = ClickSprite;
				}

			}
		}
		// Restriction runs before SettingCubeValue, so both may write canUse in the same frame.
		Restriction ();
		SettingCubeValue ();
	}

	void Restriction()
	{
		// Only controls run the checks; for other objects this method does nothing, and no line
		// here sets canUse back to true.
		if (Button == true) {
			if (SourceScript.usingPowerUp == false) {
				// Column 0 is blocked when its height plus 3 is above the Cube's y, e.g. height 1
				// and Cube y 3.5 gives 4 > 3.5. MoveButton1 is then disabled.
				if (SourceScript.ColoumnLastPos [0] + 3 > GameObject.FindGameObjectWithTag ("Cube").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton1").GetComponent (typeof(ButtonScript))).canUse = false;
					// If the Cube is left of or on the blocked column, the columns to its right
					// are disabled; otherwise the blocked column and those to its left are
					// disabled.
					if (GameObject.FindGameObjectWithTag ("Cube").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton1").transform.position.x) {
						for (int x = 1; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 0; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
				if (SourceScript.ColoumnLastPos [1] + 3 > GameObject.FindGameObjectWithTag ("Cube").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton2").GetComponent (typeof(ButtonScript))).canUse = false;
					if (GameObject.FindGameObjectWithTag ("Cube").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton2").transform.position.x) {
						for (int x = 1; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 1; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
				if (SourceScript.ColoumnLastPos [2] + 3 > GameObject.FindGameObjectWithTag ("Cube").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton3").GetComponent (typeof(ButtonScript))).canUse = false;
					if (GameObject.FindGameObjectWithTag ("Cube").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton3").transform.position.x) {
						// Example: Cube at x -2 with column 2 blocked disables MoveButtons 2, 3
						// and 4, since it is not past the blocked column.
						for (int x = 2; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 2; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
				if (SourceScript.ColoumnLastPos [3] + 3 > GameObject.FindGameObjectWithTag ("Cube").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton4").GetComponent (typeof(ButtonScript))).canUse = false;
					if (GameObject.FindGameObjectWithTag ("Cube").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton4").transform.position.x) {
						for (int x = 3; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 3; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
				// The last column uses a margin of 1 rather than 3.
				if (SourceScript.ColoumnLastPos [4] + 1 > GameObject.FindGameObjectWithTag ("Cube").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton5").GetComponent (typeof(ButtonScript))).canUse = false;
					if (GameObject.FindGameObjectWithTag ("Cube").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton5").transform.position.x) {
						for (int x = 4; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 4; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
			}
			else if (SourceScript.usingPowerUp == true) {
				// Same checks as above, measured against the object tagged PowerUp.
				if (SourceScript.ColoumnLastPos [0] + 3 > GameObject.FindGameObjectWithTag ("PowerUp").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton1").GetComponent (typeof(ButtonScript))).canUse = false;
					if (GameObject.FindGameObjectWithTag ("PowerUp").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton1").transform.position.x) {
						for (int x = 1; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 0; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
				if (SourceScript.ColoumnLastPos [1] + 3 > GameObject.FindGameObjectWithTag ("PowerUp").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton2").GetComponent (typeof(ButtonScript))).canUse = false;
					if (GameObject.FindGameObjectWithTag ("PowerUp").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton2").transform.position.x) {
						for (int x = 1; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 1; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
				if (SourceScript.ColoumnLastPos [2] + 3 > GameObject.FindGameObjectWithTag ("PowerUp").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton3").GetComponent (typeof(ButtonScript))).canUse = false;
					if (GameObject.FindGameObjectWithTag ("PowerUp").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton3").transform.position.x) {
						for (int x = 2; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 2; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
				if (SourceScript.ColoumnLastPos [3] + 3 > GameObject.FindGameObjectWithTag ("PowerUp").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton4").GetComponent (typeof(ButtonScript))).canUse = false;
					if (GameObject.FindGameObjectWithTag ("PowerUp").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton4").transform.position.x) {
						for (int x = 3; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 3; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
				if (SourceScript.ColoumnLastPos [4] + 1 > GameObject.FindGameObjectWithTag ("PowerUp").transform.position.y) {
					((ButtonScript)GameObject.FindGameObjectWithTag ("MoveButton5").GetComponent (typeof(ButtonScript))).canUse = false;
					if (GameObject.FindGameObjectWithTag ("PowerUp").transform.position.x <= GameObject.FindGameObjectWithTag ("MoveButton5").transform.position.x) {
						for (int x = 4; x < 5; x++) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					} else {
						for (int x = 4; x > -1; x--) {
							((ButtonScript)SourceScript.MoveButtons [x].GetComponent (typeof(ButtonScript))).canUse = false;
						}
					}
				}
			}
		}
	}

	void SettingCubeValue()
	{
		// Truncation toward zero turns the column x values -4.303, -2.16, 0, 2.16 and 4.31 into
		// -4, -2, 0, 2 and 4, the keys SettingValue expects.
		WidthInt = (int) this.gameObject.transform.position.x;
		if (SourceScript.usingPowerUp == false) {
			HeightInt = (int) GameObject.FindGameObjectWithTag ("Cube").transform.position.y;
		}
		else if (SourceScript.usingPowerUp == true){
			HeightInt = (int) GameObject.FindGameObjectWithTag ("PowerUp").transform.position.y;
		}

		if (Button == false) {
			// A non-control object must carry a CubeScript; until its Set flag is true it stays
			// unusable.
			if (((CubeScript)this.gameObject.GetComponent (typeof(CubeScript))).Set == true) {
				// Usable only while the truncated moving height minus 2 is above the column height
				// plus 4, e.g. column height 2 and y 7.9 gives 7 - 2 = 5 <= 6, so it is disabled;
				// at y 9.0 it gives 7 > 6, so it is enabled.
				if (HeightInt - 2 <= SourceScript.ColoumnLastPos [Value] + 4) {
					canUse = false;
					if (this.gameObject.transform.position.y >= SourceScript.ColoumnLastPos [Value]) {
						// Records this column in the shared HighestButtonValue whenever this
						// object is not below its column height.
						SourceScript.HighestButtonValue = Value;
						if (Value <= SourceScript.HighestButtonValue) {
							canUse = false;
						} else {
							canUse = true;
						}
						
					} else if (this.gameObject.transform.position.y <= SourceScript.ColoumnLastPos [Value]) {
						canUse = false;
					}
				} else {
					canUse = true;

				}
			} else {
				canUse = false;
			}
		}

	}

	void SettingValue()
	{
		// A WidthInt other than -4, -2, 0, 2 or 4 leaves Value unchanged.
		switch (WidthInt) {
		case -4:
			Value = 0;
			break;
		case -2:
			Value = 1;
			break;
		case 0:
			Value = 2;
			break;
		case 2:
			Value = 3;
			break;
		case 4:
			Value = 4;
			break;
		}
	}
}
