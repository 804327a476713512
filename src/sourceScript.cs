/*
 * Runs one cube-stacking scene from a per-frame Update that calls its helpers in a fixed order:
 * button locking, base-cube sleeping, pending-collider handling, sprite syncing from a
 * MemoryScript, next-block preview, cube activation, Escape handling and score-to-level mapping.
 * Cubes come from an ObjectPool on the object tagged BG, one per canGenerate request, at index
 * cubeNo. Five lists, Coloumn0 to Coloumn4, hold cubes: ClearingColoumnArray picks one by a cube's
 * WidthInt of 4, 2, 0, -2 or -4, and Bounding walks each list in adjacent pairs, lowering or
 * stopping cubes by renderer-bounds overlap. Level and colour shade follow CurrentScore in
 * 500-point bands.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using IEnumerator = System.Collections.IEnumerator;

[Serializable]
public class sourceScript : MonoBehaviour
{
	public GameObject CubePrefab;
	public GameObject PowerPrefab;
	/// <summary>
	/// When true, the next CubeGeneration call clears it and may activate one pooled cube; within
	/// this class only Start sets it back to true.
	/// </summary>
	public bool canGenerate;
	public int ShadeRandomGenerated;
	/// <summary>
	/// Index into Pos for the preview's x position; Start picks it from 0 to 3, so Pos needs at
	/// least four entries.
	/// </summary>
	public int PosRandomGenerated;
	public int[] ColoumnLastPos;
	public float[] Pos;
	public bool Set;
	/// <summary>
	/// Must hold at least five objects, each carrying a ButtonScript, because CollidedRestriction
	/// indexes 0 to 4.
	/// </summary>
	public GameObject[] MoveButtons;
	public int LevelNumber;
	public int CurrentScore;
	public GameObject Nextblock;
	public bool Generated;
	/// <summary>
	/// Refilled each frame from MemoryScript.SelectedNextBlock, so it must already have at least
	/// five slots.
	/// </summary>
	public Sprite[] NextBlock;
	public bool AddedCollider;
	public bool canScale;
	public int HighestButtonValue;
	public bool PowerupCame;
	public int SumUp;
	public bool isPowerUp;
	public bool usingPowerUp;
	public bool usedPowerUp;
	public ObjectPool Objectpool;
	public bool Collided;
	/// <summary>
	/// Next index into Objectpool.Pool; it only ever grows, so the pool must hold as many cubes as
	/// will be requested.
	/// </summary>
	public int cubeNo;
	public int ScoreRef;
	public int Times;
	public bool AddedColoumnArray;
	public GameObject[] BaseCubes;
	/// <summary>
	/// One-shot request: Update calls AddBoxCollider and then clears the flag, so colliders are
	/// enabled once per request.
	/// </summary>
	public bool Addcollider;
	public bool PowerupMerged;
	/// <summary>
	/// Holds the last value copied by ClearingColoumnArray and stays set after that call returns.
	/// </summary>
	public int WidthInt;
	public bool eliminateDone;
	public bool EliminateCompleted;
	public bool PowerUpCollided;
	public bool PowerupEffect;
	public Bounds bound1;
	public Bounds bound2;
	public Bounds bound3;
	public Bounds bound4;
	public Bounds bound5;
	public Bounds bound6;
	public Bounds bound7;
	public Bounds bound8;
	public Bounds bound9;
	public Bounds bound10;
	/// <summary>
	/// Cubes waiting for AddBoxCollider to turn on their colliders; emptied only by
	/// ClearNonColliderArray.
	/// </summary>
	public List<GameObject> NonColliderArray;
	public GameObject ColoumnArray0LowestShade;
	public GameObject ColoumnArray1LowestShade;
	public GameObject ColoumnArray2LowestShade;
	public GameObject ColoumnArray3LowestShade;
	public GameObject ColoumnArray4LowestShade;
	/// <summary>
	/// List i takes cubes whose WidthInt is 4 - 2i, so WidthInt 4 maps to Coloumn0 and -4 maps to
	/// Coloumn4.
	/// </summary>
	public List<GameObject> Coloumn0;
	public List<GameObject> Coloumn1;
	public List<GameObject> Coloumn2;
	public List<GameObject> Coloumn3;
	public List<GameObject> Coloumn4;
	/// <summary>
	/// SumUp starts at 1 here, and Start does not reset it.
	/// </summary>
	public sourceScript()
	{
		SumUp = 1;
	}

	/// <summary>
	/// Needs objects tagged BG (with ObjectPool), PauseButton and Memory in the scene, or the
	/// lookups below fail.
	/// </summary>
	public virtual void Start()
	{
		PowerupEffect = false;
		eliminateDone = false;
		EliminateCompleted = false;
		Coloumn0 = new List<GameObject>();
		Coloumn1 = new List<GameObject>();
		Coloumn2 = new List<GameObject>();
		Coloumn3 = new List<GameObject>();
		Coloumn4 = new List<GameObject>();
		NonColliderArray = new List<GameObject>();
		PowerupCame = false;
		PowerupMerged = false;
		AddedCollider = false;
		Times = 1;
		Objectpool = (ObjectPool)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(ObjectPool));
		Generated = false;
		cubeNo = 0;
		isPowerUp = false;
		usingPowerUp = false;
		usedPowerUp = true;
		CurrentScore = 0;
		LevelNumber = 1;
		canGenerate = true;
		// Random.Range with int bounds excludes the upper bound, so this yields 0 or 1 and the
		// next line yields 0 to 3.
		ShadeRandomGenerated = UnityEngine.Random.Range(0, 2);
		PosRandomGenerated = UnityEngine.Random.Range(0, 4);
		// Publishes the starting level through the static MemoryScript.LevelNumber before the
		// first Update.
		MemoryScript.LevelNumber = LevelNumber;
		((SpriteRenderer)GameObject.FindGameObjectWithTag("PauseButton").GetComponent(typeof(SpriteRenderer))).sprite = ((MemoryScript)GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript))).SelectedPause;
	}

	/// <summary>
	/// Order matters: AddingtoBaseCubes must refresh BaseCubes before SetSleep uses it.
	/// ClearNonColliderArray runs before AddBoxCollider, so a list cleared this frame enables no
	/// colliders. MemoryScript.LevelNumber is written before Level() recomputes it, so it trails a
	/// score change by one frame.
	/// </summary>
	public virtual void Update()
	{
		CollidedRestriction();
		AddingtoBaseCubes();
		SetSleep();
		ClearNonColliderArray();
		((SpriteRenderer)GameObject.FindGameObjectWithTag("PauseButton").GetComponent(typeof(SpriteRenderer))).sprite = ((MemoryScript)GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript))).SelectedPause;
		// Copies five preview sprites from the Memory object on every frame, so changes made there
		// show up at once.
		for (int j = 0; j < 5; j++)
		{
			NextBlock[j] = ((MemoryScript)GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript))).SelectedNextBlock[j];
		}
		NextDisplay();
		CubeGeneration();
		MemoryScript.LevelNumber = LevelNumber;
		BackExit();
		if (Addcollider)
		{
			AddBoxCollider();
			Addcollider = false;
		}
		Level();
	}

	/// <summary>
	/// Each call activates at most one pooled cube. If isPowerUp is true, the request is still used
	/// up, because canGenerate is cleared but no cube is activated.
	/// </summary>
	public virtual void CubeGeneration()
	{
		if ((!PowerupCame) && canGenerate)
		{
			canGenerate = false;
			if (!isPowerUp)
			{
				Objectpool.Pool[cubeNo].SetActive(true);
				cubeNo++;
			}
		}
		if (PowerupEffect && !PowerupCame)
		{
			if (canGenerate)
			{
				canGenerate = false;
				if (!isPowerUp)
				{
					Objectpool.Pool[cubeNo].SetActive(true);
					cubeNo++;
				}
			}
			// PowerupEffect is reset on any call in which PowerupCame is false, whether or not a
			// cube was activated.
			PowerupEffect = false;
		}
	}

	/// <summary>
	/// With canScale false, the preview returns to full scale at x = 0. With canScale true, it
	/// moves to Pos[PosRandomGenerated] and iTween shrinks it toward x scale 0.2 on each frame
	/// until that scale reaches 0.2 or less.
	/// </summary>
	public virtual void NextDisplay()
	{
		if (!canScale)
		{
			Nextblock.transform.localScale = new Vector3(1, 1, 1);
			Vector3 NextBlockPos = Nextblock.transform.position;
			NextBlockPos.x = 0;
			Nextblock.transform.position = NextBlockPos;
		}
		else if (canScale)
		if (!(Nextblock.transform.localScale.x <= 0.2f))
		{
			Vector3 NextBlockPos = Nextblock.transform.position;
			NextBlockPos.x = Pos[PosRandomGenerated];
			Nextblock.transform.position = NextBlockPos;
			// The tween acts on the object tagged NextBlock, while the stop check reads the
			// Nextblock field, so both must be the same object for the shrinking to end.
			iTween.ScaleUpdate(GameObject.FindGameObjectWithTag("NextBlock"), new Vector3(0.2f, 1, 0), 1);
		}
	}

	/// <summary>
	/// Level is the score's 500-point band plus one for scores from 0 to 5999. For example, 1234
	/// falls in the 1000–1499 band, which gives level 3 and ColourShadeNumber 2. A score below 0 or
	/// at 6000 and above leaves LevelNumber unchanged.
	/// </summary>
	public virtual void Level()
	{
		if ((CurrentScore >= 0) && (CurrentScore < 500))
		{
			LevelNumber = 1;
		}
		else if ((CurrentScore >= 500) && (CurrentScore < 1000))
		{
			LevelNumber = 2;
		}
		else if ((CurrentScore >= 1000) && (CurrentScore < 1500))
		{
			// Only levels 3, 5, 7, 9 and 11 write ColourShadeNumber (2, 3, 4, 5, then back to 1);
			// even levels keep whatever shade the previous band set.
			LevelNumber = 3;
			((MemoryScript)GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript))).ColourShadeNumber = 2;
		}
		else if ((CurrentScore >= 1500) && (CurrentScore < 2000))
		{
			LevelNumber = 4;
		}
		else if ((CurrentScore >= 2000) && (CurrentScore < 2500))
		{
			LevelNumber = 5;
			((MemoryScript)GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript))).ColourShadeNumber = 3;
		}
		else if ((CurrentScore >= 2500) && (CurrentScore < 3000))
		{
			LevelNumber = 6;
		}
		else if ((CurrentScore >= 3000) && (CurrentScore < 3500))
		{
			LevelNumber = 7;
			((MemoryScript)GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript))).ColourShadeNumber = 4;
		}
		else if ((CurrentScore >= 3500) && (CurrentScore < 4000))
		{
			LevelNumber = 8;
		}
		else if ((CurrentScore >= 4000) && (CurrentScore < 4500))
		{
			LevelNumber = 9;
			((MemoryScript)GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript))).ColourShadeNumber = 5;
		}
		else if ((CurrentScore >= 4500) && (CurrentScore < 5000))
		{
			LevelNumber = 10;
		}
		else if ((CurrentScore >= 5000) && (CurrentScore < 5500))
		{
			LevelNumber = 11;
			((MemoryScript)GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript))).ColourShadeNumber = 1;
		}
		else if ((CurrentScore >= 5500) && (CurrentScore < 6000))
		{
			LevelNumber = 12;
		}
	}

	/// <summary>
	/// GetKey reports true on every frame the key is held, not just on the first press.
	/// </summary>
	public virtual void BackExit()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("MenuScene");
		}
	}

	/// <summary>
	/// Locks all five move buttons only when all four conditions hold together; nothing in this
	/// class turns them back on.
	/// </summary>
	public virtual void CollidedRestriction()
	{
		if (Collided && !((CubeManagment)GameObject.FindGameObjectWithTag("BG").GetComponent(typeof(CubeManagment))).RemoveCubes && Set && eliminateDone)
		{
			for (int j = 0; j < 5; j++)
			{
				((ButtonScript)MoveButtons[j].GetComponent(typeof(ButtonScript))).canUse = false;
			}
		}
	}

	/// <summary>
	/// For each listed cube, turns its Collider2D on and sets its CubeScript to Set false,
	/// SpeedFactor 5, AddIndex and ClearFromColoumnArray. The list itself is left as it is;
	/// emptying it is left to ClearNonColliderArray.
	/// </summary>
	public virtual void AddBoxCollider()
	{
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(NonColliderArray);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is GameObject))
			{
				current = RuntimeServices.Coerce(current, typeof(GameObject));
			}
			GameObject cube = (GameObject)current;
			print("Called Collider ");
			((Collider2D)cube.GetComponent(typeof(Collider2D))).enabled = true;
			UnityRuntimeServices.Update(enumerator, cube);
			((CubeScript)cube.GetComponent(typeof(CubeScript))).Set = false;
			UnityRuntimeServices.Update(enumerator, cube);
			((CubeScript)cube.GetComponent(typeof(CubeScript))).SpeedFactor = 5;
			UnityRuntimeServices.Update(enumerator, cube);
			((CubeScript)cube.GetComponent(typeof(CubeScript))).AddIndex = true;
			UnityRuntimeServices.Update(enumerator, cube);
			((CubeScript)cube.GetComponent(typeof(CubeScript))).ClearFromColoumnArray = true;
			UnityRuntimeServices.Update(enumerator, cube);
		}
	}

	/// <summary>
	/// Empties the pending list only after AddedCollider is raised, then lowers the flag so the
	/// next batch can build up.
	/// </summary>
	public virtual void ClearNonColliderArray()
	{
		if (AddedCollider)
		{
			NonColliderArray.Clear();
			AddedCollider = false;
		}
	}

	/// <summary>
	/// Queries the Base tag again on every frame, so cubes tagged Base since the last frame are
	/// included.
	/// </summary>
	public virtual void AddingtoBaseCubes()
	{
		BaseCubes = GameObject.FindGameObjectsWithTag("Base");
	}

	/// <summary>
	/// Puts every base cube's Rigidbody2D to sleep on each frame; each object tagged Base must have
	/// one.
	/// </summary>
	public virtual void SetSleep()
	{
		foreach (GameObject cube in BaseCubes)
		{
			cube.GetComponent<Rigidbody2D>().Sleep();
		}
	}

	/// <summary>
	/// Drops inactive, for example pooled-away, cubes from the column chosen by the other cube's
	/// WidthInt. Any other width value changes nothing. Each walk is over a copy of the column, so
	/// removing a cube from the column does not disturb it.
	/// </summary>
	public virtual void ClearingColoumnArray(GameObject other)
	{
		// The value chosen by the other cube decides which single list is scanned; only 4, 2, 0,
		// -2 and -4 match a list.
		WidthInt = ((CubeScript)other.GetComponent(typeof(CubeScript))).WidthInt;
		if (WidthInt == 4)
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Coloumn0.ToArray());
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!(current is GameObject))
				{
					current = RuntimeServices.Coerce(current, typeof(GameObject));
				}
				GameObject cube = (GameObject)current;
				// activeInHierarchy is also false when a parent is inactive, so such cubes are
				// removed as well.
				if (!cube.activeInHierarchy)
				{
					Coloumn0.Remove(cube);
					UnityRuntimeServices.Update(enumerator, cube);
					print("Cleared CooumnArray");
				}
			}
		}
		else if (WidthInt == 2)
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Coloumn1.ToArray());
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!(current is GameObject))
				{
					current = RuntimeServices.Coerce(current, typeof(GameObject));
				}
				GameObject cube = (GameObject)current;
				if (!cube.activeInHierarchy)
				{
					Coloumn1.Remove(cube);
					UnityRuntimeServices.Update(enumerator, cube);
				}
			}
		}
		else if (WidthInt == 0)
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Coloumn2.ToArray());
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!(current is GameObject))
				{
					current = RuntimeServices.Coerce(current, typeof(GameObject));
				}
				GameObject cube = (GameObject)current;
				if (!cube.activeInHierarchy)
				{
					Coloumn2.Remove(cube);
					UnityRuntimeServices.Update(enumerator, cube);
				}
			}
		}
		else if (WidthInt == -2)
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Coloumn3.ToArray());
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!(current is GameObject))
				{
					current = RuntimeServices.Coerce(current, typeof(GameObject));
				}
				GameObject cube = (GameObject)current;
				if (!cube.activeInHierarchy)
				{
					Coloumn3.Remove(cube);
					UnityRuntimeServices.Update(enumerator, cube);
				}
			}
		}
		else if (WidthInt == -4)
		{
			IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(Coloumn4.ToArray());
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!(current is GameObject))
				{
					current = RuntimeServices.Coerce(current, typeof(GameObject));
				}
				GameObject cube = (GameObject)current;
				if (!cube.activeInHierarchy)
				{
					Coloumn4.Remove(cube);
					UnityRuntimeServices.Update(enumerator, cube);
				}
			}
		}
	}

	/// <summary>
	/// Has no yield, so all its work happens at once when called, and the returned enumerator is
	/// empty; run as a coroutine, it finishes on its first step.
	/// </summary>
	public virtual IEnumerator Bounding()
	{
		if (!RuntimeServices.EqualityOperator(gameObject.tag, GameObject.FindGameObjectWithTag("Cube")))
		{
			// Walks adjacent pairs (i, i+1) and moves or stops only cube i. The last cube is never
			// changed, and a list with fewer than two cubes is skipped.
			for (int i = 0; i < (Coloumn0.Count - 1); i++)
			{
				Bounds thisBound = Coloumn0[i].GetComponent<Renderer>().bounds;
				Bounds nextBound = Coloumn0[i + 1].GetComponent<Renderer>().bounds;
				if (!thisBound.Intersects(nextBound))
				{
					// Lowers the cube by 50 × fixedDeltaTime per call; at Unity's default of 0.02
					// that is 1 world unit. The gap closes over repeated calls.
					float CubeY = Coloumn0[i].gameObject.transform.position.y - 50 * Time.fixedDeltaTime;
					Vector3 CubesPos = Coloumn0[i].gameObject.transform.position;
					CubesPos.y = CubeY;
					Coloumn0[i].gameObject.transform.position = CubesPos;
					((Collider2D)Coloumn0[i].GetComponent(typeof(Collider2D))).enabled = true;
					print(" not Bounding1");
					print(RuntimeServices.op_Addition(" i is  ", i));
					print(RuntimeServices.op_Addition(" i+1 is  ", i + 1));
				}
				else if (thisBound.Intersects(nextBound))
				{
					((CubeScript)Coloumn0[i].GetComponent(typeof(CubeScript))).SpeedFactor = 0;
					((Collider2D)Coloumn0[i].GetComponent(typeof(Collider2D))).enabled = true;
					print("Bounding1");
					print(RuntimeServices.op_Addition(" i is  ", i));
					print(RuntimeServices.op_Addition(" i+1 is  ", i + 1));
				}
			}
			// Applies the same pair rule to Coloumn1, with the bound3 and bound4 fields as scratch
			// storage that is overwritten on each step.
			for (int j = 0; j < (Coloumn1.Count - 1); j++)
			{
				bound3 = Coloumn1[j].GetComponent<Renderer>().bounds;
				bound4 = Coloumn1[j + 1].GetComponent<Renderer>().bounds;
				if (!bound3.Intersects(bound4))
				{
					float cube2Y = Coloumn1[j].gameObject.transform.position.y - 50 * Time.fixedDeltaTime;
					Vector3 cube2Pos = Coloumn1[j].gameObject.transform.position;
					cube2Pos.y = cube2Y;
					Coloumn1[j].gameObject.transform.position = cube2Pos;
					((Collider2D)Coloumn1[j].GetComponent(typeof(Collider2D))).enabled = true;
					print(" not Bounding2");
					print(RuntimeServices.op_Addition(" j is  ", j));
					print(RuntimeServices.op_Addition(" j+1 is  ", j + 1));
				}
				else if (bound3.Intersects(bound4))
				{
					((CubeScript)Coloumn1[j].GetComponent(typeof(CubeScript))).SpeedFactor = 0;
					((Collider2D)Coloumn1[j].GetComponent(typeof(Collider2D))).enabled = true;
					print("Bounding2");
					print(RuntimeServices.op_Addition(" j is  ", j));
					print(RuntimeServices.op_Addition(" j+1 is  ", j + 1));
				}
			}
			// Applies the same pair rule to Coloumn2, with bound5 and bound6 as scratch storage.
			for (int k = 0; k < (Coloumn2.Count - 1); k++)
			{
				bound5 = Coloumn2[k].GetComponent<Renderer>().bounds;
				bound6 = Coloumn2[k + 1].GetComponent<Renderer>().bounds;
				if (!bound5.Intersects(bound6))
				{
					float cube3Y = Coloumn2[k].gameObject.transform.position.y - 50 * Time.fixedDeltaTime;
					Vector3 cube3Pos = Coloumn2[k].gameObject.transform.position;
					cube3Pos.y = cube3Y;
					Coloumn2[k].gameObject.transform.position = cube3Pos;
					((Collider2D)Coloumn2[k].GetComponent(typeof(Collider2D))).enabled = true;
					print(" not Bounding3");
					print(RuntimeServices.op_Addition(" k is  ", k));
					print(RuntimeServices.op_Addition(" k+1 is  ", k + 1));
				}
				else if (bound5.Intersects(bound6))
				{
					((CubeScript)Coloumn2[k].GetComponent(typeof(CubeScript))).SpeedFactor = 0;
					((Collider2D)Coloumn2[k].GetComponent(typeof(Collider2D))).enabled = true;
					print("Bounding3");
					print(RuntimeServices.op_Addition(" k is  ", k));
					print(RuntimeServices.op_Addition(" k+1 is  ", k + 1));
				}
			}
			// Applies the same pair rule to Coloumn3, with bound7 and bound8 as scratch storage.
			for (int l = 0; l < (Coloumn3.Count - 1); l++)
			{
				bound7 = Coloumn3[l].GetComponent<Renderer>().bounds;
				bound8 = Coloumn3[l + 1].GetComponent<Renderer>().bounds;
				if (!bound7.Intersects(bound8))
				{
					float cube4Y = Coloumn3[l].gameObject.transform.position.y - 50 * Time.fixedDeltaTime;
					Vector3 cube4Pos = Coloumn3[l].gameObject.transform.position;
					cube4Pos.y = cube4Y;
					Coloumn3[l].gameObject.transform.position = cube4Pos;
					((Collider2D)Coloumn3[l].GetComponent(typeof(Collider2D))).enabled = true;
					print(" not Bounding4");
					print(RuntimeServices.op_Addition(" l is  ", l));
					print(RuntimeServices.op_Addition(" l+1 is  ", l + 1));
				}
				else if (bound7.Intersects(bound8))
				{
					((CubeScript)Coloumn3[l].GetComponent(typeof(CubeScript))).SpeedFactor = 0;
					((Collider2D)Coloumn3[l].GetComponent(typeof(Collider2D))).enabled = true;
					print("Bounding4");
					print(RuntimeServices.op_Addition(" l is  ", l));
					print(RuntimeServices.op_Addition(" l+1 is  ", l + 1));
				}
			}
			// Applies the same pair rule to Coloumn4, with bound9 and bound10 as scratch storage;
			// after this call they hold the last pair checked.
			for (int m = 0; m < (Coloumn4.Count - 1); m++)
			{
				bound9 = Coloumn4[m].GetComponent<Renderer>().bounds;
				bound10 = Coloumn4[m + 1].GetComponent<Renderer>().bounds;
				if (!bound9.Intersects(bound10))
				{
					float cube5Y = Coloumn4[m].gameObject.transform.position.y - 50 * Time.fixedDeltaTime;
					Vector3 cube5Pos = Coloumn4[m].gameObject.transform.position;
					cube5Pos.y = cube5Y;
					Coloumn4[m].gameObject.transform.position = cube5Pos;
					((Collider2D)Coloumn4[m].GetComponent(typeof(Collider2D))).enabled = true;
					print(" not Bounding5");
					print(RuntimeServices.op_Addition(" m is  ", m));
					print(RuntimeServices.op_Addition(" m+1 is  ", m + 1));
				}
				else if (bound9.Intersects(bound10))
				{
					((CubeScript)Coloumn4[m].GetComponent(typeof(CubeScript))).SpeedFactor = 0;
					((Collider2D)Coloumn4[m].GetComponent(typeof(Collider2D))).enabled = true;
					print("Bounding5");
					print(RuntimeServices.op_Addition(" m is  ", m));
					print(RuntimeServices.op_Addition(" m+1 is  ", m + 1));
				}
			}
		}
		// Returns an empty enumerator whether or not the outer condition held, since the work has
		// already been done.
		return UnityRuntimeServices.EmptyEnumerator;
	}
}
