/*
 * Drives one falling block in a five-column stacking game where matching shades merge. When
 * enabled, it takes its shade and column from values already stored on the shared sourceScript,
 * rolls new ones for the preview, and then falls by SpeedFactor each physics step. On hitting the
 * floor or a settled block it either settles (snaps, scores, tags itself "Base", sets Set) or, for
 * equal shades below the top one, runs a timed merge that raises its shade and deactivates the
 * block beneath. Once Set, LateUpdate adds it once to a row list on CubeManagment and a column
 * list on sourceScript. All coordination goes through components found by the tags "Source", "BG"
 * and "Memory", which must be present in the scene.
 */
using System;
using Boo.Lang;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityScript;
using System.Linq.Expressions;

[Serializable]
public class CubeScript : MonoBehaviour
{
	public int ShadeRandomGenerated;
	public int PosRandomGenerated;
	/// <summary>
	/// Five sprites indexed by Value; OnEnable overwrites them from
	/// MemoryScript.SelectedColourShade, so both arrays need at least five entries.
	/// </summary>
	public Sprite[] ColorShades;
	/// <summary>
	/// Column x positions, indexed by a roll from 0 to 4, so it needs five entries.
	/// </summary>
	public float[] Pos;
	public int CubeNo;
	/// <summary>
	/// Downward speed in units per second, used by CubeMovement; 0 holds the block still.
	/// </summary>
	public float SpeedFactor;
	/// <summary>
	/// True once the block has settled; it gates row and column registration, Alignment and the
	/// height bookkeeping in Update.
	/// </summary>
	public bool Set;
	/// <summary>
	/// Shade index into ColorShades; 4 is the top shade and never merges further.
	/// </summary>
	public int Value;
	public bool LowestShade;
	public bool PowerupMerged;
	/// <summary>
	/// Block this one landed on, set in the "Base" branch and dereferenced in the "BaseProtection"
	/// branch, so it must hold a cube with a CubeScript before the floor is hit.
	/// </summary>
	public GameObject OtherCube;
	/// <summary>
	/// Row bucket from the truncated y position, e.g. y = -6.318 gives -6; only refreshed in Update
	/// while Set.
	/// </summary>
	public int HeightInt;
	public bool Merged;
	/// <summary>
	/// Column bucket from the truncated x position: (int)-4.32 is -4 and (int)2.16 is 2, giving the
	/// values -4, -2, 0, 2, 4 used throughout.
	/// </summary>
	public int WidthInt;
	public bool canCount;
	/// <summary>
	/// Allowed WidthInt values checked by SettingRowArray; a block is added to a row list only if
	/// its WidthInt equals one of them.
	/// </summary>
	public int[] WidthIntArray;
	public int Index;
	/// <summary>
	/// Together with canCount, makes row registration happen once per life; ResetCube clears it.
	/// </summary>
	public bool Counted;
	public bool isEliminated;
	public bool Added;
	public int bounceForce;
	public bool canGenerate;
	public float DistanceTravelled;
	public Vector3 lastPosition;
	/// <summary>
	/// Height of this block above its column's last recorded height, recomputed every Update by
	/// CaluculateDistance.
	/// </summary>
	public float DistDiff;
	public bool isCollided;
	/// <summary>
	/// Guards the score and sound in OnCollisionEnter2D; Update sets it whenever the block is Set,
	/// so a settled block that collides again adds no score.
	/// </summary>
	public bool ScoreAdded;
	public bool ColoumnarrayAdded;
	public bool ColoumnCount;
	/// <summary>
	/// Paired with ColoumnCount so SettingColoumnArray adds the block to a column list only once
	/// until ResetCube.
	/// </summary>
	public bool ColoumnCounted;
	public bool CollidedFirst;
	public bool AddIndex;
	public bool ClearFromColoumnArray;
	public bool Active;
	public bool Disabled;


	public CubeScript()
	{
		bounceForce = - 5;
	}
	/// <summary>
	/// Clears ScoreAdded and seeds lastPosition so the first DistanceTravelled step in Update
	/// measures from the spawn point.
	/// </summary>
	public virtual void Start()
	{
		ScoreAdded = false;
		lastPosition = gameObject.transform.position;
	}
	
	/// <summary>
	/// Runs each time a pooled block is reactivated and prepares it as the next falling block. The
	/// order matters: Value and x are read from the source's stored rolls before this block writes
	/// its own new rolls back, so the block falls with the previously previewed shade and column
	/// while the preview shows the new roll.
	/// </summary>
	public virtual void OnEnable()
	{
		// A finished elimination is consumed here, and CubeManagment is asked to recheck
		// colliders, which CheckCollider acts on.
		if (((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).eliminateDone)
		{
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).eliminateDone = false;
			((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).CheckCollider = true;
		}
		if (((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).EliminateCompleted)
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).EliminateCompleted = false;
		// Captures the shared block counter, which RandomGenerationSelection uses to widen the
		// shade range.
		CubeNo = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).cubeNo;
		Active = false;
		Disabled = false;
		CollidedFirst = false;
		AddIndex = false;
		ClearFromColoumnArray = false;
		((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Set = true;
		((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Collided = false;
		((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).AddedColoumnArray = true;
		// Re-enables all five move buttons; MoveButtons must hold at least five entries.
		for(int i = 0; i < 5; i++)
		{
			((ButtonScript)((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).MoveButtons[i].GetComponent(typeof(ButtonScript))).canUse = true;
		}
		// The "Cube" tag marks a block still falling; collisions switch it to "Base" once it
		// settles.
		gameObject.tag = "Cube";
		if (((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RemoveCubes)
			((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RemoveCubes = false;
		Added = false;
		ScoreAdded = false;
		Counted = false;
		// Copies the player's selected shade sprites into this block, so later merges show them.
		for(int i = 0; i < 5; i++)
		{
			ColorShades[i] = ((MemoryScript)GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript))).SelectedColourShade[i];
		}
		// Sets the fall speed from the difficulty mode before the block starts moving.
		ModeSelection();
		canGenerate = true;
		// Range(0,5) returns 0 to 4, one of the five column indices into Pos.
		PosRandomGenerated = UnityEngine.Random.Range(0,5);
		// Rolls this block's shade into ShadeRandomGenerated; the return value is not needed here.
		RandomGenerationSelection();
		((SpriteRenderer)((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Nextblock.GetComponent(typeof(SpriteRenderer))).sprite = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).NextBlock[ShadeRandomGenerated];
		// Value comes from the source's stored roll, not the one just made, so the shade shown in
		// the preview earlier is the one that falls.
		Value = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ShadeRandomGenerated;
		((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ColorShades[Value];
		Set = false;
		// The x is likewise taken from the stored column roll, and y is then taken from the object
		// tagged "NextBlock".
		float x = Pos[((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).PosRandomGenerated];
		gameObject.transform.position = new Vector3(x, gameObject.transform.position.y, gameObject.transform.position.z);
		float y = GameObject.FindGameObjectWithTag("NextBlock").transform.position.y;
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, y, gameObject.transform.position.z);
		((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ShadeRandomGenerated = ShadeRandomGenerated;
		((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).PosRandomGenerated = PosRandomGenerated;
		((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).canScale = false;
	}

	/// <summary>
	/// Marks the block as gone and asks the source to drop it from its column lists.
	/// </summary>
	public virtual void OnDisable()
	{
		AddIndex = true;
		ClearFromColoumnArray = false;
		Disabled = true;
		((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ClearingColoumnArray(gameObject);
		if (((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).eliminateDone)
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).eliminateDone = false;
		else
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ClearingColoumnArray(gameObject);
	}

	/// <summary>
	/// Movement runs in FixedUpdate so the fall distance per step uses the fixed time step.
	/// </summary>
	public virtual void FixedUpdate()
	{
		CubeMovement();
	}

	/// <summary>
	/// Per-frame bookkeeping: column cleanup, powerup handling, distance to the column top,
	/// collider checks and the preview scaling flag, before the Set branch stores the position.
	/// </summary>
	public virtual void Update()
	{
		ArrangingColoumnArray();
		PowerEffect();
		CaluculateDistance();
		// A new CheckCollider coroutine starts every frame, so several may be waiting at once.
		StartCoroutine(CheckCollider());
		Scaling();
		if (!(gameObject.activeSelf))
			print("entered inactive");
		// Truncation toward zero maps the fixed column x values to integer buckets, e.g. -2.16 to
		// -2.
		WidthInt = (int)(gameObject.transform.position.x);
		// While settled, the block writes its height into the column's last position and stops
		// moving; Active and ScoreAdded stay true from then on.
		if (Set)
		{
			WidthInt = (int)(gameObject.transform.position.x);
			HeightInt = (int)(gameObject.transform.position.y);
			SettingLastPos();
			Active = true;
			ScoreAdded = true;
			SpeedFactor = 0;
		}
		else if ((!(Set)) && (!(isCollided)) && gameObject.tag != "Cube")
			SpeedFactor = 5;
		// Adds the distance moved since the previous frame, then stores the current position for
		// the next frame.
		DistanceTravelled += Vector3.Distance(transform.position, lastPosition);
		lastPosition = transform.position;
	}

	/// <summary>
	/// Registration runs in LateUpdate, after Update has refreshed WidthInt and HeightInt for the
	/// frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		SettingRowArray();
		SettingColoumnArray();
		ArrangingColoumnArray();
	}

	/// <summary>
	/// Moves the block down by SpeedFactor times the fixed step, e.g. 5 × 0.02 = 0.1 units per
	/// step, until it passes a floor limit.
	/// </summary>
	public virtual void CubeMovement()
	{
		if (transform.position.y > -8.49425292f)
		{
			var y = gameObject.transform.position.y - SpeedFactor * Time.fixedDeltaTime;
			gameObject.transform.position = new Vector3(gameObject.transform.position.x, y, gameObject.transform.position.z);
		}
		else
		{
			// Below the limit the block stops and its Rigidbody2D gravity is turned off, so
			// physics cannot pull it further.
			SpeedFactor = 0;
			((Rigidbody2D)gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0f;
		}
	}


	/// <summary>
	/// Unity runs this collision message as a coroutine, so the waits below pause only this handler
	/// while other frames keep running.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter2D(Collision2D other)
	{
		// The source's Set flag is cleared on every contact, before any branch runs.
		CollidedFirst = true;
		((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Set = false;
		isEliminated = false;
		isCollided = true;
		// A block that was already settled stays unset for one second, which suspends its Update
		// bookkeeping and registrations.
		if (Set)
		{
			Set = false;
			yield return new WaitForSeconds(1);
			Set = true;
		}
		//Colliding with Base
		if (other.collider.gameObject.tag == "BaseProtection")
		{
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).AddedColoumnArray = false;
			Alignment();
			// canGenerate lets each block request the next spawn only once: the shared flag is
			// raised and the local one cleared.
			if (canGenerate)
			{
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).canGenerate = true;// SET
				canGenerate = false;
			}
			// During a powerup the source's Collided flag is left unchanged.
			if (!(((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).PowerupCame))
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Collided = true;
			if (!(ScoreAdded))
			{
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore + 2;
				((AudioSource)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(AudioSource))).Play();
			}
			SpeedFactor = 0;///value SET
			// The floor branch settles the block: tag "Base", Set, and canCount so LateUpdate adds
			// it to a row list.
			gameObject.tag = "Base";
			Set = true;//SET
			canCount = true;
			((CubeScript)OtherCube.GetComponent(typeof(CubeScript))).canCount = false;//SET
			isEliminated = false;
		}
		//common controlling to both posibilitiers
		else if (other.collider.gameObject.tag == "Base")
		{
			OtherCube = other.collider.gameObject; //SET
			// In the CubeManagment rare case the block stops and its collider is forced on for
			// half a second before the flag is cleared.
			if (((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RareCase)
			{
				SpeedFactor = 0;
				((Collider2D)gameObject.GetComponent(typeof(Collider2D))).enabled = true;
				yield return new WaitForSeconds(0.5f);
				((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RareCase = false;
			}
			if (!(((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).PowerupCame))
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Collided = true;
			//Special Case Merging
			if (((CubeScript)other.gameObject.GetComponent(typeof(CubeScript))).Value == Value && Value != 4)
			{
				if (!(ScoreAdded))
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore + 5;
				Merged = true;//SET
				((Collider2D)other.gameObject.GetComponent(typeof(Collider2D))).enabled = false;
				SpeedFactor = 0;
				yield return new WaitForSeconds(0.15f);
				SpeedFactor = 5;
				((Collider2D)gameObject.GetComponent(typeof(Collider2D))).enabled = true;
				// sortingOrder 2 draws the merging block in front for 0.35 seconds before going
				// back to 1.
				gameObject.GetComponent<Renderer>().sortingOrder = 2;
				yield return new WaitForSeconds(0.35f);
				gameObject.GetComponent<Renderer>().sortingOrder = 1;
				((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ColorShades[Value + 1];
				Value = Value + 1;
				yield return new WaitForSeconds(0.15f);
				//Bottom trackers merging controlling
				for(int i = 0; i < 5; i++)
				{
					// Any LowerShadeArray slot that pointed at the absorbed block is pointed at
					// this block, and the absorbed block is deactivated.
					if (((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[i] == other.gameObject)
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).LowerShadeArray[i] = gameObject;
						other.gameObject.SetActive(false);
					}
					else
					{
						other.gameObject.SetActive(false);
						((Collider2D)other.gameObject.GetComponent(typeof(Collider2D))).enabled = true;
					}
				}
			}
			else if (((CubeScript)other.gameObject.GetComponent(typeof(CubeScript))).Value != Value)
			{
				Alignment();
				SpeedFactor = 0;
				if (canGenerate)
				{
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).canGenerate = true;//SET
					canGenerate = false;
				}
				if (!(ScoreAdded))
				{
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore + 2;
					((AudioSource)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(AudioSource))).Play();
				}
				gameObject.tag = "Base";//SET
				Set = true;//SET
				canCount = true;
				isEliminated = false;
			}
			else if (Value == 4)
			{
				Alignment();
				SpeedFactor = 0;//SET
				print("Collided");
				if (canGenerate)
				{
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).canGenerate = true;//SET
					canGenerate = false;
				}
				if (!(ScoreAdded))
				{
					((AudioSource)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(AudioSource))).Play();
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore + 2;
				}
				gameObject.tag = "Base";//SET
				Set = true;//SET
				canCount = true;
				isEliminated = false;
			}
		}
	}
	
	/// <summary>
	/// Stores this block's row height as its column's last position, with index 0 for x bucket -4
	/// up to index 4 for bucket 4.
	/// </summary>
	public virtual void SettingLastPos()
	{
		if (WidthInt == - 4)
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[0] = HeightInt;
		if (WidthInt == - 2)
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[1] = HeightInt;
		if (WidthInt == 0)
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[2] = HeightInt;
		if (WidthInt == 2)
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[3] = HeightInt;
		if (WidthInt == 4)
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[4] = HeightInt;
	}

	/// <summary>
	/// Adds a settled block once to the CubeManagment row list for its height, e.g. HeightInt -6
	/// goes to RowArray7 and 8 goes to RowArray0.
	/// </summary>
	public virtual void SettingRowArray()
	{
		if (Set)
		{
			//when blocks are created
			for(int i = 0; i < 5; i++)
			{
				// The row is chosen by HeightInt; the loop only checks that WidthInt matches an
				// entry of WidthIntArray.
				if (HeightInt == - 8)
				{
					if (canCount && ! Counted && WidthInt == WidthIntArray[i])
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RowArray8.Add(gameObject);
						canCount = false;
						Counted = true;
					}
				}
				else if (HeightInt == - 6)
				{
					if (canCount && ! Counted && WidthInt == WidthIntArray[i])
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RowArray7.Add(gameObject);
						canCount = false;
						Counted = true;
					}
				}
				else if (HeightInt == - 4)
				{
					if (canCount && ! Counted && WidthInt == WidthIntArray[i])
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RowArray6.Add(gameObject);
						canCount = false;
						Counted = true;
					}
				}
				else if (HeightInt == - 2)
				{
					if (canCount && ! Counted && WidthInt == WidthIntArray[i])
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RowArray5.Add(gameObject);
						canCount = false;
						Counted = true;
					}
				}
				else if (HeightInt == 0)
				{
					if (canCount && ! Counted && WidthInt == WidthIntArray[i])
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RowArray4.Add(gameObject);
						canCount = false;
						Counted = true;
					}
				}
				else if (HeightInt == 2)
				{
					if (canCount && ! Counted && WidthInt == WidthIntArray[i])
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RowArray3.Add(gameObject);
						canCount = false;
						Counted = true;
						print("Added 3");
					}
				}
				else if (HeightInt == 4)
				{
					if (canCount && ! Counted && WidthInt == WidthIntArray[i])
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RowArray2.Add(gameObject);
						canCount = false;
						Counted = true;
						print("Added 2");
					}
				}
				else if (HeightInt == 6)
				{
					if (canCount && ! Counted && WidthInt == WidthIntArray[i])
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RowArray1.Add(gameObject);
						canCount = false;
						Counted = true;
						print("Added 1");
					}
				}
				else if (HeightInt == 8)
				{
					if (canCount && ! Counted && WidthInt == WidthIntArray[i])
					{
						((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RowArray0.Add(gameObject);
						canCount = false;
						Counted = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Lets the source scale the preview only while this block is no more than 4 units above its
	/// column's last position.
	/// </summary>
	public virtual void Scaling()
	{
		if (DistDiff > 4)
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).canScale = false;
		else
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).canScale = true;
	}

	/// <summary>
	/// Example: y = 5 over a column whose last height is -8 gives DistDiff 13, so Scaling clears
	/// canScale.
	/// </summary>
	public virtual void CaluculateDistance()
	{
		if (WidthInt == - 4)
			DistDiff = (gameObject.transform.position.y - ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[0]);
		else if (WidthInt == - 2)
			DistDiff = (gameObject.transform.position.y - ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[1]);
		else if (WidthInt == 0)
			DistDiff = (gameObject.transform.position.y - ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[2]);
		else if (WidthInt == 2)
			DistDiff = (gameObject.transform.position.y - ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[3]);
		else if (WidthInt == 4)
			DistDiff = (gameObject.transform.position.y - ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).ColoumnLastPos[4]);
	}

	/// <summary>
	/// Snaps y to a fixed value for each row bucket, e.g. HeightInt -6 sets y to -6.318696. It acts
	/// only while Set, using HeightInt as last stored by Update.
	/// </summary>
	public virtual void Alignment()
	{
		if (Set)
		{
			if (HeightInt == - 8)
			{
				var position = transform.position;
				position.y = - 8.472093f;
				transform.position = position;
			}
			else if (HeightInt == - 6)
			{
				var position = transform.position;
				position.y = - 6.318696f;
				transform.position = position;
			}
			else if (HeightInt == - 4)
			{
				var position = transform.position;
				position.y = - 4.161555f;
				transform.position = position;
			}
			else if (HeightInt == - 2)
			{
				var position = transform.position;
				position.y = - 2.008813f;
				transform.position = position;
			}
			else if (HeightInt == 0)
			{
				var position = transform.position;
				position.y = 0.146663f;
				transform.position = position;
			}
			else if (HeightInt == 2)
			{
				var position = transform.position;
				position.y = 2.30395f;
				transform.position = position;
			}
			else if (HeightInt == 4)
			{
				var position = transform.position;
				position.y = 4.44f;
				transform.position = position;
			}
			else if (HeightInt == 6)
			{
				var position = transform.position;
				position.y = 6.59f;
				transform.position = position;
			}
		}
	}

	/// <summary>
	/// Fall speed is a base per mode plus the level, e.g. easy at level 3 gives 7; if no mode flag
	/// is set, the speed is left unchanged.
	/// </summary>
	public virtual void ModeSelection()
	{
		if (MemoryScript.isEasy)
			SpeedFactor = 4 + MemoryScript.LevelNumber;
		else if (MemoryScript.isMedium)
			SpeedFactor = 5 + MemoryScript.LevelNumber;
		else if (MemoryScript.isHard)
			SpeedFactor = 6 + MemoryScript.LevelNumber;	
	}

	/// <summary>
	/// Skipped during a powerup. When CubeManagment requests a check, a disabled collider is
	/// re-enabled at once; otherwise the flag is cleared after 0.2 seconds. Without a request, a
	/// block that has no Collider2D gets a BoxCollider2D of fixed size.
	/// </summary>
	public virtual IEnumerator CheckCollider()
	{
		if (!(((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).isPowerUp))
		{
			if (((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).CheckCollider)
			{
				if (!(((Collider2D)gameObject.GetComponent(typeof(Collider2D))).enabled))
				{
					((Collider2D)gameObject.GetComponent(typeof(Collider2D))).enabled = true;
					((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).CheckCollider = false;
				}
				else
					yield return new WaitForSeconds(0.2f);
				((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).CheckCollider = false;
			}
			else if (! gameObject.GetComponent(typeof(Collider2D)))
			{
				gameObject.AddComponent(typeof(BoxCollider2D));
				((BoxCollider2D)gameObject.GetComponent(typeof(BoxCollider2D))).size = new Vector2(1.78514f, 2.14f);
			}
		}
	}

	/// <summary>
	/// On a powerup merge, the collider is turned off around the source's AddBoxCollider call and
	/// turned back on. Once no object tagged "PowerUp" is active in the hierarchy, the powerup
	/// state is cleared.
	/// </summary>
	public virtual void PowerEffect()
	{
		if (PowerupMerged)
		{
			print("Merged Entered");
			((Collider2D)gameObject.GetComponent(typeof(Collider2D))).enabled = false;
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).AddBoxCollider();
			((Collider2D)gameObject.GetComponent(typeof(Collider2D))).enabled = true;
			PowerupMerged = false;
			if (!(GameObject.FindGameObjectWithTag("PowerUp").activeInHierarchy))
			{
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).usingPowerUp = false;
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).EliminateCompleted = false;
				PowerupMerged = false;
			}
		}
	}

	/// <summary>
	/// Scans each source column list from the top down; for each entry that is no longer active, it
	/// flags PowerupMerged on the source and sets the entry above to speed 5 so it drops into the
	/// gap.
	/// </summary>
	public virtual void ArrangingColoumnArray()
	{
		for(int i = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn0.Count - 1; i > - 1; i--)
		{
			if (!(((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn0[i].gameObject.activeInHierarchy))
			{
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).PowerupMerged = true;
				// The bound check keeps i + 1 inside the list, and the object test skips an entry
				// that is null or destroyed.
				if (i + 1 < ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn0.Count && ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn0[i + 1])
					((CubeScript)((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn0[i + 1].GetComponent(typeof(CubeScript))).SpeedFactor = 5;
			}
		}
		for(int i = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn1.Count - 1; i > - 1; i--)
		{
			if (!(((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn1[i].gameObject.activeInHierarchy))
			{
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).PowerupMerged = true;
				if (i + 1 < ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn1.Count && ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn1[i + 1])
					((CubeScript)((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn1[i + 1].GetComponent(typeof(CubeScript))).SpeedFactor = 5;
			}
		}
		for(int i = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn2.Count - 1; i > - 1; i--)
		{
			if (!(((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn2[i].gameObject.activeInHierarchy))
			{
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).PowerupMerged = true;
				if (i + 1 < ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn2.Count && ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn2[i + 1])
					((CubeScript)((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn2[i + 1].GetComponent(typeof(CubeScript))).SpeedFactor = 5;
			}
		}
		for(int i = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn3.Count - 1; i > - 1; i--)
		{
			if (!(((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn3[i].gameObject.activeInHierarchy))
			{
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).PowerupMerged = true;
				if (i + 1 < ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn3.Count && ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn3[i + 1])
					((CubeScript)((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn3[i + 1].GetComponent(typeof(CubeScript))).SpeedFactor = 5;
			}
		}
		for(int i = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn4.Count - 1; i > - 1; i--)
		{
			if (!(((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn4[i].gameObject.activeInHierarchy))
			{
				((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).PowerupMerged = true;
				if (i + 1 < ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn4.Count && ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn4[i + 1])
					((CubeScript)((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn4[i + 1].GetComponent(typeof(CubeScript))).SpeedFactor = 5;
			}
		}
	}

	/// <summary>
	/// Adds a settled block once to a source column list; here Coloumn0 holds x bucket 4 and
	/// Coloumn4 holds -4, the opposite of the ColoumnLastPos indexing.
	/// </summary>
	public virtual void SettingColoumnArray()
	{
		if (Set)
		{
			if (WidthInt == 4)
			{
				if (ColoumnCount && ! ColoumnCounted)
				{
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn0.Add(gameObject);
					ColoumnCount = false;
					ColoumnCounted = true;
				}
			}
			else if (WidthInt == 2)
			{
				if (ColoumnCount && ! ColoumnCounted)
				{
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn1.Add(gameObject);
					ColoumnCount = false;
					ColoumnCounted = true;
				}
			}
			else if (WidthInt == 0)
			{
				if (ColoumnCount && ! ColoumnCounted)
				{
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn2.Add(gameObject);
					ColoumnCount = false;
					ColoumnCounted = true;
				}
			}
			else if (WidthInt == - 2)
			{
				if (ColoumnCount && ! ColoumnCounted)
				{
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn3.Add(gameObject);
					ColoumnCount = false;
					ColoumnCounted = true;
				}
			}
			else if (WidthInt == - 4)
			{
				if (ColoumnCount && ! ColoumnCounted)
				{
					((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).Coloumn4.Add(gameObject);
					ColoumnCount = false;
					ColoumnCounted = true;
				}
			}
		}
	}

	/// <summary>
	/// After the first collision, snaps x to the exact column position for its bucket, e.g. x =
	/// -2.3 gives bucket -2 and x = -2.16.
	/// </summary>
	public virtual void XPosAssurance()
	{
		if (CollidedFirst)
		{
			if (WidthInt == - 4)
			{
				var position = gameObject.transform.position;
				position.x = - 4.32f;
				gameObject.transform.position = position;
			}
			else if (WidthInt == - 2)
			{
				var position = gameObject.transform.position;
				position.x = - 2.16f;
				gameObject.transform.position = position;
			}
			else if (WidthInt == 0)
			{
				var position = gameObject.transform.position;
				position.x = 0;
				gameObject.transform.position = position;
			}
			else if (WidthInt == 2)
			{
				var position = gameObject.transform.position;
				position.x = 2.16f;
				gameObject.transform.position = position;
			}
			else if (WidthInt == 4)
			{
				var position = gameObject.transform.position;
				position.x = 4.32f;
				gameObject.transform.position = position;
			}
		}
	}

	/// <summary>
	/// Puts a pooled block back in its unsettled state. HeightInt -10 matches no row bucket, so row
	/// registration and Alignment do nothing until Update sets a real height while Set.
	/// </summary>
	public virtual void ResetCube()
	{
		Set = false;
		HeightInt = - 10;
		PowerupMerged = false;
		Merged = false;
		canCount = true;
		Counted = false;
		isEliminated = false;
		Added = false;
		ClearFromColoumnArray = false;
		ColoumnarrayAdded = false;
		canGenerate = false;
		Active = false;
		Disabled = false;
		ScoreAdded = false;
		ColoumnCount = true;
		ColoumnCounted = false;
	}

	/// <summary>
	/// The shade range widens with the block count: up to block 50 the roll is 0 or 1, up to 100 it
	/// is 0 to 2, and beyond that 0 to 3, since Range excludes its upper bound.
	/// </summary>
	public virtual int RandomGenerationSelection()
	{
		if (CubeNo <= 50)
		{
			ShadeRandomGenerated = UnityEngine.Random.Range(0,2);
			return ShadeRandomGenerated;
		}
		else if (CubeNo > 50 && CubeNo <= 100)
		{
			ShadeRandomGenerated = UnityEngine.Random.Range(0,3);
			return ShadeRandomGenerated;
		}
		else if (CubeNo > 100)
		{
			ShadeRandomGenerated = UnityEngine.Random.Range(0,4);
			return ShadeRandomGenerated;
		}
		return 0;
	}

	public static void Main()
	{
	}
}
