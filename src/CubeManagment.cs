/*
 * Tracks stacked cubes in nine row lists, clears a row once it qualifies, and lets the cubes above
 * the cleared row fall again. Each frame, Update prunes every list of hidden cubes and of cubes
 * whose CubeScript.HeightInt is -10, then tests rows 0 through 8. A row that qualifies sets its
 * canEliminated slot and calls Elimination at once. Elimination marks every listed cube through
 * AfterEliminationSetting, adds score on the object tagged Source, hides the row's cubes and
 * records their height in EliminatedRow. Reposition then gives the marked cubes above that height
 * a new SpeedFactor and the -10 marker, so the next prune drops them; a GameOver coroutine is also
 * started every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CubeManagment : MonoBehaviour {


	/// <summary>
	/// One list per row, 0 to 8. Start replaces whatever is assigned here with empty lists, and
	/// this class only removes entries from them, in ArrangeList.
	/// </summary>
	public List<GameObject> RowArray8;
	public List<GameObject> RowArray7;
	public List<GameObject> RowArray6;
	public List<GameObject> RowArray5;
	public List<GameObject> RowArray4;
	public List<GameObject> RowArray3;
	public List<GameObject> RowArray2;
	public List<GameObject> RowArray1;
	public List<GameObject> RowArray0;
	/// <summary>
	/// Set true by Elimination; this class never clears it, and Start leaves it alone.
	/// </summary>
	public bool canChange;

	/// <summary>
	/// Not allocated in this class. Once canRemove is true, Update retags every element "Base" on
	/// each frame, so a null array or a null slot throws there.
	/// </summary>
	public GameObject[] LowerShadeArray;

	public int[] Eliminated;
	/// <summary>
	/// Per-row flag indexed by row number 0 to 8, so the array needs at least nine entries. A
	/// CheckRowArray method sets its slot to 1, and Elimination sets it back to 0 while hiding that
	/// row's cubes.
	/// </summary>
	public int[] canEliminated;
	/// <summary>
	/// HeightInt of the last cube hidden by Elimination; Reposition releases only cubes whose
	/// HeightInt is greater. It starts at 0 and keeps its last value between clears.
	/// </summary>
	public int EliminatedRow = 0;

	/// <summary>
	/// Set true by Reposition and reset only in Start.
	/// </summary>
	public bool RemoveCubes = false;
	public bool isEliminated =false;
	public bool canMove=false;
	public bool canCollide=false;
	public bool canAddCollider = false;
	public bool Merged = false;
	/// <summary>
	/// Read by Update; once true, it latches canRemove on. This class never sets it.
	/// </summary>
	public bool MoveCube = false;
	/// <summary>
	/// Nothing after Start clears this, so once MoveCube has been seen, every later frame clears
	/// canAddCollider and retags LowerShadeArray.
	/// </summary>
	public bool canRemove = false;
	public bool togglecanMove=false;
	public bool PowerupEffect=false;
	public bool CheckCollider=false;
	public bool RareCase=false;

 	// Use this for initialization
	void Start () {
		// Only some flags are reset here; canChange, isEliminated, canMove, canCollide, MoveCube
		// and CheckCollider keep their serialized values.
		RareCase=false;
		PowerupEffect = false;
		togglecanMove = false;
		Merged = false;
		canAddCollider = false;
		RemoveCubes = false;
		canRemove = false;
		// Fresh lists replace any assigned in the Inspector, so every row starts empty when the
		// scene begins.
		RowArray8 = new List<GameObject> ();
		RowArray7 = new List<GameObject> ();
		RowArray6 = new List<GameObject> ();
		RowArray5 = new List<GameObject> ();
		RowArray4 = new List<GameObject> ();
		RowArray3 = new List<GameObject> ();
		RowArray2 = new List<GameObject> ();
		RowArray1 = new List<GameObject> ();
		RowArray0 = new List<GameObject> ();
	}

	// Update is called once per frame
	void Update () {
		// Pruning comes first so the row checks below never see a hidden cube, or one that
		// Reposition marked -10 on an earlier frame.
		ArrangeList ();
		// canRemove is set at the end of Update, so this block first takes effect on the frame
		// after MoveCube is seen true.
		if (canRemove) {
				canAddCollider = false;
				foreach(GameObject Shades in LowerShadeArray){
						Shades.tag = "Base";
				
				}
				
		
		}

		// Rows are checked bottom to top, and each check can run Elimination and Reposition
		// immediately. Higher rows are therefore tested against the state left by a clear lower
		// down in the same frame.
		CheckRowArray0 ();
		CheckRowArray1 ();
		CheckRowArray2 ();
		CheckRowArray3 ();
		CheckRowArray4 ();
		CheckRowArray5 ();
		CheckRowArray6 ();
		CheckRowArray7 ();
		CheckRowArray8 ();
		// A new coroutine starts every frame. While RowArray0 holds exactly one cube, each of
		// these frames adds another coroutine that waits and then loads the scene.
		StartCoroutine (GameOver ());
		if (MoveCube) {
						canRemove = true;}
	}

	/// <summary>
	/// Walks each list from the end, so RemoveAt never shifts an unvisited element into an index
	/// already passed. A cube is dropped if it is inactive in the hierarchy, which is how
	/// Elimination hides it, or else if its HeightInt is -10, the marker Reposition writes. For
	/// example, heights [0, -10, 1] become [0, 1]. The nine loops are identical, so a change to the
	/// rule must be made in every one.
	/// </summary>
	public void ArrangeList(){
		for (int i=RowArray8.Count-1; i>-1; i--) {

			if (!RowArray8 [i].gameObject.activeInHierarchy){
				RowArray8.RemoveAt (i);
			}

			else if (RowArray8[i].gameObject.GetComponent<CubeScript>().HeightInt == -10){
				RowArray8.RemoveAt (i);}
				
		}

		for (int i=RowArray7.Count-1; i>-1; i--) {

			if (!RowArray7 [i].gameObject.activeInHierarchy){
				RowArray7.RemoveAt (i);}
			else if (RowArray7[i].gameObject.GetComponent<CubeScript>().HeightInt == -10){
				RowArray7.RemoveAt (i);}
		}

		for (int i=RowArray6.Count-1; i>-1; i--) {

			if (!RowArray6 [i].gameObject.activeInHierarchy){
				RowArray6.RemoveAt (i);}
			else if (RowArray6[i].gameObject.GetComponent<CubeScript>().HeightInt == -10){
				RowArray6.RemoveAt (i);}
		}

		for (int i=RowArray5.Count-1; i>-1; i--) {

			if (!RowArray5 [i].gameObject.activeInHierarchy){
				RowArray5.RemoveAt (i);}
			else if (RowArray5[i].gameObject.GetComponent<CubeScript>().HeightInt == -10){
				RowArray5.RemoveAt (i);}
		}

		for (int i=RowArray4.Count-1; i>-1; i--) {

			if (!RowArray4 [i].gameObject.activeInHierarchy){
				RowArray4.RemoveAt (i);}
			else if (RowArray4[i].gameObject.GetComponent<CubeScript>().HeightInt == -10){
				RowArray4.RemoveAt (i);}
		}

		for (int i=RowArray3.Count-1; i>-1; i--) {

			if (!RowArray3 [i].gameObject.activeInHierarchy){
				RowArray3.RemoveAt (i);}
			else if (RowArray3[i].gameObject.GetComponent<CubeScript>().HeightInt == -10){
				RowArray3.RemoveAt (i);}
		}

		for (int i=RowArray2.Count-1; i>-1; i--) {

			if (!RowArray2 [i].gameObject.activeInHierarchy){
				RowArray2.RemoveAt (i);}
			else if (RowArray2[i].gameObject.GetComponent<CubeScript>().HeightInt == -10){
				RowArray2.RemoveAt (i);}
		}

		for (int i=RowArray1.Count-1; i>-1; i--) {

			if (!RowArray1 [i].gameObject.activeInHierarchy){
				RowArray1.RemoveAt (i);}
			else if (RowArray1[i].gameObject.GetComponent<CubeScript>().HeightInt == -10){
				RowArray1.RemoveAt (i);}
		}

		for (int i=RowArray0.Count-1; i>-1; i--) {

			if (!RowArray0 [i].gameObject.activeInHierarchy){
				RowArray0.RemoveAt (i);}
			else if (RowArray0[i].gameObject.GetComponent<CubeScript>().HeightInt == -10){
				RowArray0.RemoveAt (i);}
		}


	}



	/// <summary>
	/// Row 8 qualifies when it holds at least five cubes, its first five cubes share one
	/// CubeScript.Value, and some adjacent pair anywhere in the list shares a HeightInt. Only the
	/// HeightInt test depends on index; the Value test always reads slots 0 to 4. For example, five
	/// equal-valued cubes with heights 3, 4, 4, 5, 6 match at index 1. An empty list gives Count-1
	/// = -1, so the loop never runs.
	/// </summary>
	public void CheckRowArray8(){
		for(int index=0; index<RowArray8.Count-1; index++){
			// Count is tested first, and && stops early, so a row with fewer than five cubes never
			// reads [4]. The loop stops at the first matching neighbour pair, so a row is cleared
			// and scored once.
			if(RowArray8.Count>=5 && RowArray8[index].GetComponent<CubeScript>().HeightInt== RowArray8[index+1].GetComponent<CubeScript>().HeightInt && RowArray8[0].GetComponent<CubeScript>().Value==RowArray8[1].GetComponent<CubeScript>().Value && RowArray8[1].GetComponent<CubeScript>().Value==RowArray8[2].GetComponent<CubeScript>().Value && RowArray8[2].GetComponent<CubeScript>().Value==RowArray8[3].GetComponent<CubeScript>().Value && RowArray8[3].GetComponent<CubeScript>().Value==RowArray8[4].GetComponent<CubeScript>().Value){

				canEliminated[8] = 1;
				Elimination();
				break;

			}
		}

	}

	/// <summary>
	/// Same rule as CheckRowArray8, applied to RowArray7 and slot 7. Elimination runs inside the
	/// loop, so the row's cubes are already inactive by the time break is reached.
	/// </summary>
	public void CheckRowArray7(){
		for(int index=0; index<RowArray7.Count-1; index++){
			if(RowArray7.Count>=5 && RowArray7[index].GetComponent<CubeScript>().HeightInt== RowArray7[index+1].GetComponent<CubeScript>().HeightInt && RowArray7[0].GetComponent<CubeScript>().Value==RowArray7[1].GetComponent<CubeScript>().Value && RowArray7[1].GetComponent<CubeScript>().Value==RowArray7[2].GetComponent<CubeScript>().Value && RowArray7[2].GetComponent<CubeScript>().Value==RowArray7[3].GetComponent<CubeScript>().Value && RowArray7[3].GetComponent<CubeScript>().Value==RowArray7[4].GetComponent<CubeScript>().Value){

				canEliminated[7] = 1;
				Elimination();
				break;

			}
		}


	
	}

	/// <summary>
	/// Same rule on RowArray6 and slot 6. Rows 0 to 5 are checked earlier in Update, so a clear
	/// below may already have given some of these cubes the -10 marker this frame.
	/// </summary>
	public void CheckRowArray6(){

		for(int index=0; index<RowArray6.Count-1; index++){
			if(RowArray6.Count>=5 && RowArray6[index].GetComponent<CubeScript>().HeightInt== RowArray6[index+1].GetComponent<CubeScript>().HeightInt && RowArray6[0].GetComponent<CubeScript>().Value==RowArray6[1].GetComponent<CubeScript>().Value && RowArray6[1].GetComponent<CubeScript>().Value==RowArray6[2].GetComponent<CubeScript>().Value && RowArray6[2].GetComponent<CubeScript>().Value==RowArray6[3].GetComponent<CubeScript>().Value && RowArray6[3].GetComponent<CubeScript>().Value==RowArray6[4].GetComponent<CubeScript>().Value){

				canEliminated[6] = 1;
				Elimination();
				break;

			}
		}
	
	}

	/// <summary>
	/// Same rule on RowArray5 and slot 5; a list with exactly five cubes gets four adjacent-pair
	/// tests, at indices 0 to 3.
	/// </summary>
	public void CheckRowArray5(){
		for(int index=0; index<RowArray5.Count-1; index++){
			if(RowArray5.Count>=5 && RowArray5[index].GetComponent<CubeScript>().HeightInt== RowArray5[index+1].GetComponent<CubeScript>().HeightInt && RowArray5[0].GetComponent<CubeScript>().Value==RowArray5[1].GetComponent<CubeScript>().Value && RowArray5[1].GetComponent<CubeScript>().Value==RowArray5[2].GetComponent<CubeScript>().Value && RowArray5[2].GetComponent<CubeScript>().Value==RowArray5[3].GetComponent<CubeScript>().Value && RowArray5[3].GetComponent<CubeScript>().Value==RowArray5[4].GetComponent<CubeScript>().Value){

				canEliminated[5] = 1;
				Elimination();
				break;

			}
		}

	}

	/// <summary>
	/// Same rule on RowArray4 and slot 4.
	/// </summary>
	public void CheckRowArray4(){


		for(int index=0; index<RowArray4.Count-1; index++){
			if(RowArray4.Count>=5 && RowArray4[index].GetComponent<CubeScript>().HeightInt== RowArray4[index+1].GetComponent<CubeScript>().HeightInt && RowArray4[0].GetComponent<CubeScript>().Value==RowArray4[1].GetComponent<CubeScript>().Value && RowArray4[1].GetComponent<CubeScript>().Value==RowArray4[2].GetComponent<CubeScript>().Value && RowArray4[2].GetComponent<CubeScript>().Value==RowArray4[3].GetComponent<CubeScript>().Value && RowArray4[3].GetComponent<CubeScript>().Value==RowArray4[4].GetComponent<CubeScript>().Value){

				canEliminated[4] = 1;
				Elimination();
				break;

			}
		}
	}

	/// <summary>
	/// Same rule on RowArray3 and slot 3.
	/// </summary>
	public void CheckRowArray3(){
		for(int index=0; index<RowArray3.Count-1; index++){
			if(RowArray3.Count>=5 && RowArray3[index].GetComponent<CubeScript>().HeightInt== RowArray3[index+1].GetComponent<CubeScript>().HeightInt && RowArray3[0].GetComponent<CubeScript>().Value==RowArray3[1].GetComponent<CubeScript>().Value && RowArray3[1].GetComponent<CubeScript>().Value==RowArray3[2].GetComponent<CubeScript>().Value && RowArray3[2].GetComponent<CubeScript>().Value==RowArray3[3].GetComponent<CubeScript>().Value && RowArray3[3].GetComponent<CubeScript>().Value==RowArray3[4].GetComponent<CubeScript>().Value){

				canEliminated[3] = 1;
				Elimination();
				break;

			}
		}
	}

	/// <summary>
	/// Same rule on RowArray2 and slot 2.
	/// </summary>
	public void CheckRowArray2(){
		for(int index=0; index<RowArray2.Count-1; index++){
			if(RowArray2.Count>=5 && RowArray2[index].GetComponent<CubeScript>().HeightInt== RowArray2[index+1].GetComponent<CubeScript>().HeightInt && RowArray2[0].GetComponent<CubeScript>().Value==RowArray2[1].GetComponent<CubeScript>().Value && RowArray2[1].GetComponent<CubeScript>().Value==RowArray2[2].GetComponent<CubeScript>().Value && RowArray2[2].GetComponent<CubeScript>().Value==RowArray2[3].GetComponent<CubeScript>().Value && RowArray2[3].GetComponent<CubeScript>().Value==RowArray2[4].GetComponent<CubeScript>().Value){

				canEliminated[2] = 1;
				Elimination();
				break;

			}
		}

	}

	/// <summary>
	/// Same rule on RowArray1 and slot 1.
	/// </summary>
	public void CheckRowArray1(){
		for(int index=0; index<RowArray1.Count-1; index++){
			if(RowArray1.Count>=5 && RowArray1[index].GetComponent<CubeScript>().HeightInt== RowArray1[index+1].GetComponent<CubeScript>().HeightInt && RowArray1[0].GetComponent<CubeScript>().Value==RowArray1[1].GetComponent<CubeScript>().Value && RowArray1[1].GetComponent<CubeScript>().Value==RowArray1[2].GetComponent<CubeScript>().Value && RowArray1[2].GetComponent<CubeScript>().Value==RowArray1[3].GetComponent<CubeScript>().Value && RowArray1[3].GetComponent<CubeScript>().Value==RowArray1[4].GetComponent<CubeScript>().Value){

				canEliminated[1] = 1;
				Elimination();
				break;

			}
		}
	}

	/// <summary>
	/// Same rule on RowArray0 and slot 0. This check runs first in Update, so a clear here runs
	/// Reposition before any higher row is tested.
	/// </summary>
	public void CheckRowArray0(){
		for(int index=0; index<RowArray0.Count-1; index++){
			if(RowArray0.Count>=5 && RowArray0[index].GetComponent<CubeScript>().HeightInt== RowArray0[index+1].GetComponent<CubeScript>().HeightInt && RowArray0[0].GetComponent<CubeScript>().Value==RowArray0[1].GetComponent<CubeScript>().Value && RowArray0[1].GetComponent<CubeScript>().Value==RowArray0[2].GetComponent<CubeScript>().Value && RowArray0[2].GetComponent<CubeScript>().Value==RowArray0[3].GetComponent<CubeScript>().Value && RowArray0[3].GetComponent<CubeScript>().Value==RowArray0[4].GetComponent<CubeScript>().Value){

				canEliminated[0] = 1;
				Elimination();
				break;

			}
		}
	}

		/// <summary>
		/// Each call starts Bounding on the Source object's sourceScript and sets canMove and
		/// RareCase, whichever slot is flagged. The branches run from row 8 down to row 0. If
		/// several flags were set, EliminatedRow ends with the height from the lowest flagged row,
		/// because each branch overwrites it.
		/// </summary>
		public void Elimination(){
			canChange = true;
			// Needs an object tagged Source that carries sourceScript; the same lookup is repeated
			// for each score update below.
			StartCoroutine(GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().Bounding());
			canMove = true;
			RareCase = true;

			if (canEliminated [8] == 1) {
						// This must be true before AfterEliminationSetting runs, because that
						// method does nothing otherwise and sets the flag back to false; that is
						// why each branch sets it again.
						isEliminated = true;

						foreach (GameObject baseCube in GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().BaseCubes) {
				}
				
						// Runs while the row's cubes are still listed, so they are marked
						// isEliminated along with every cube in the other rows.
						AfterEliminationSetting ();
						// Each cleared row adds a flat 5 whatever its length; for example, a
						// CurrentScore of 10 becomes 15.
						GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore = GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore +5;


						// EliminatedRow ends as the HeightInt of the last cube in the list. The
						// flag reset inside the loop runs at least once, because the check
						// required five or more cubes.
						foreach (GameObject E8 in RowArray8) {

								E8.SetActive (false);
								EliminatedRow = E8.GetComponent<CubeScript> ().HeightInt;
								canEliminated [8] = 0;

						}

				}


				// Same steps as row 8, in the same order: settings first, then score.
				if (canEliminated [7] == 1) {
				isEliminated = true;

				foreach (GameObject baseCube in GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().BaseCubes) {
				}
				
				
				AfterEliminationSetting ();
				GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore = GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore +5;

				foreach (GameObject E7 in RowArray7) {
					
					E7.SetActive (false);
					EliminatedRow = E7.GetComponent<CubeScript> ().HeightInt;
					canEliminated [7] = 0;
					
				}

		}

		// From row 6 down, the score is added before AfterEliminationSetting, the reverse of rows
		// 8 and 7.
		if (canEliminated [6] == 1) {
				isEliminated = true;

				foreach (GameObject baseCube in GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().BaseCubes) {
				}


			GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore = GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore +5;

			AfterEliminationSetting ();
			
				foreach (GameObject E6 in RowArray6) {
					
					E6.SetActive (false);
					EliminatedRow = E6.GetComponent<CubeScript> ().HeightInt;
					canEliminated [6] = 0;
					
				}
		}

		// Same steps as row 6, for RowArray5 and slot 5.
		if (canEliminated [5] == 1) {
			isEliminated = true;

			foreach (GameObject baseCube in GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().BaseCubes) {
			}


			GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore = GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore +5;

			AfterEliminationSetting ();
			
				foreach (GameObject E5 in RowArray5) {
					
					E5.SetActive (false);
					EliminatedRow = E5.GetComponent<CubeScript> ().HeightInt;
					canEliminated [5] = 0;
					
				}
		}

		// Same steps for RowArray4 and slot 4.
		if (canEliminated [4] == 1) {
			isEliminated = true;

			foreach (GameObject baseCube in GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().BaseCubes) {
			}
			

			GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore = GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore +5;
			AfterEliminationSetting ();

				foreach (GameObject E4 in RowArray4) {
						
						E4.SetActive (false);
						EliminatedRow = E4.GetComponent<CubeScript> ().HeightInt;
						canEliminated [4] = 0;
						
				}
		}
		
		// Same steps for RowArray3 and slot 3.
		if (canEliminated [3] == 1) {

				isEliminated = true;
				foreach (GameObject baseCube in GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().BaseCubes) {
				}
				

				GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore = GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore +5;
				AfterEliminationSetting ();
			
				foreach (GameObject E3 in RowArray3) {
					
					E3.SetActive (false);
					EliminatedRow = E3.GetComponent<CubeScript> ().HeightInt;
					canEliminated [3] = 0;
					
				}
		}

		// Same steps for RowArray2 and slot 2.
		if (canEliminated [2] == 1) {

			isEliminated = true;

			foreach (GameObject baseCube in GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().BaseCubes) {
			}



			GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore = GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore +5;
			AfterEliminationSetting ();
			
				foreach (GameObject E2 in RowArray2) {
					E2.SetActive (false);
					EliminatedRow = E2.GetComponent<CubeScript> ().HeightInt;
					canEliminated [2] = 0;
				}

		}

		// Same steps for RowArray1 and slot 1.
		if (canEliminated [1] == 1) {
			isEliminated = true;

				foreach (GameObject baseCube in GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().BaseCubes) {
				}

			GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore = GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore +5;
			AfterEliminationSetting ();
				foreach (GameObject E1 in RowArray1) {
						E1.SetActive (false);
						EliminatedRow = E1.GetComponent<CubeScript> ().HeightInt;
						canEliminated [1] = 0;
				}
		}

		// Same steps for RowArray0 and slot 0; this is the branch whose EliminatedRow value
		// survives if several slots were flagged.
		if (canEliminated [0] == 1) {
			isEliminated = true;

			foreach (GameObject baseCube in GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().BaseCubes) {
			}

		GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore = GameObject.FindGameObjectWithTag("Source").GetComponent<sourceScript>().CurrentScore +5;
			print("Elimmination Called");
			AfterEliminationSetting ();
				foreach (GameObject E0 in RowArray0) {
						E0.SetActive (false);
						EliminatedRow = E0.GetComponent<CubeScript> ().HeightInt;
						canEliminated [0] = 0;
				}

		}

		// Reposition runs after the flagged rows are handled, so it releases the cubes flagged
		// above the row just cleared.
		Reposition ();

	}


	/// <summary>
	/// Releases cubes that are both above EliminatedRow and still marked isEliminated by
	/// AfterEliminationSetting. Each released cube gets a SpeedFactor set by its row and the -10
	/// HeightInt marker, and its other CubeScript flags are reset. Cubes at or below EliminatedRow
	/// keep isEliminated true. The hidden cubes of the cleared row are still in their list at this
	/// point, so they pass through the same test.
	/// </summary>
	public void Reposition(){

		RemoveCubes = true;
	
			
		foreach(GameObject Cube8 in RowArray8){

				if(Cube8.GetComponent<CubeScript>().HeightInt>EliminatedRow && Cube8.GetComponent<CubeScript>().isEliminated==true){
						// SpeedFactor falls with the row: 5 for rows 8 and 7, then 0.2 less per
						// row, down to 3.6 for row 0. For example, row 3 gets 5 - 4 × 0.2 = 4.2.
						Cube8.GetComponent<CubeScript>().SpeedFactor = 5;
						Cube8.GetComponent<CubeScript>().Counted = false;
						Cube8.GetComponent<CubeScript>().canCount = true;
						Cube8.GetComponent<CubeScript>().isEliminated = false;
						Cube8.GetComponent<CubeScript>().Merged = false;
						// The comparison with EliminatedRow has already been made, so writing -10
						// here does not affect this cube's own test. ArrangeList drops the cube
						// from RowArray8 on the next Update.
						Cube8.GetComponent<CubeScript>().HeightInt = -10;
						Cube8.GetComponent<CubeScript>().canGenerate = false;
						Cube8.GetComponent<CubeScript>().Set = false;

				}

		}

		
		// Same release as row 8, with the same SpeedFactor of 5.
		foreach(GameObject Cube7 in RowArray7){ 

			if(Cube7.GetComponent<CubeScript>().HeightInt>EliminatedRow && Cube7.GetComponent<CubeScript>().isEliminated==true){
				Cube7.GetComponent<CubeScript>().SpeedFactor = 5;
				Cube7.GetComponent<CubeScript>().HeightInt = -10;
				Cube7.GetComponent<CubeScript>().Counted = false;
				Cube7.GetComponent<CubeScript>().canCount = true;
				Cube7.GetComponent<CubeScript>().isEliminated = false;
				Cube7.GetComponent<CubeScript>().Merged = false;
				Cube7.GetComponent<CubeScript>().canGenerate = false;
				Cube7.GetComponent<CubeScript>().Set = false;
			}
		}

		// Row 6 is the first row with a lower SpeedFactor, 4.8.
		foreach(GameObject Cube6 in RowArray6){

				if(Cube6.GetComponent<CubeScript>().HeightInt>EliminatedRow && Cube6.GetComponent<CubeScript>().isEliminated==true){
						print("entered2");
					Cube6.GetComponent<CubeScript>().SpeedFactor = 4.8f;
					Cube6.GetComponent<CubeScript>().HeightInt = -10;
					Cube6.GetComponent<CubeScript>().Counted = false;
					Cube6.GetComponent<CubeScript>().canCount = true;
					Cube6.GetComponent<CubeScript>().isEliminated = false;
					Cube6.GetComponent<CubeScript>().Merged = false;
					Cube6.GetComponent<CubeScript>().canGenerate = false;
					Cube6.GetComponent<CubeScript>().Set = false;
				}
		}

		foreach(GameObject Cube5 in RowArray5){
				if(Cube5.GetComponent<CubeScript>().HeightInt>EliminatedRow && Cube5.GetComponent<CubeScript>().isEliminated==true){
					Cube5.GetComponent<CubeScript>().SpeedFactor = 4.6f;
					Cube5.GetComponent<CubeScript>().HeightInt = -10;
					Cube5.GetComponent<CubeScript>().Counted = false;
					Cube5.GetComponent<CubeScript>().canCount = true;
					Cube5.GetComponent<CubeScript>().isEliminated = false;
					Cube5.GetComponent<CubeScript>().Merged = false;
					Cube5.GetComponent<CubeScript>().canGenerate = false;
					Cube5.GetComponent<CubeScript>().Set = false;
				}
		}

		foreach(GameObject Cube4 in RowArray4){

			if(Cube4.GetComponent<CubeScript>().HeightInt>EliminatedRow && Cube4.GetComponent<CubeScript>().isEliminated==true){
				Cube4.GetComponent<CubeScript>().SpeedFactor = 4.4f;
				Cube4.GetComponent<CubeScript>().HeightInt = -10;
				Cube4.GetComponent<CubeScript>().Counted = false;
				Cube4.GetComponent<CubeScript>().canCount = true;
				Cube4.GetComponent<CubeScript>().isEliminated = false;
				Cube4.GetComponent<CubeScript>().Merged = false;
				Cube4.GetComponent<CubeScript>().canGenerate = false;
				Cube4.GetComponent<CubeScript>().Set = false;
			}
		}

		foreach(GameObject Cube3 in RowArray3){
			if(Cube3.GetComponent<CubeScript>().HeightInt>EliminatedRow && Cube3.GetComponent<CubeScript>().isEliminated==true){
				Cube3.GetComponent<CubeScript>().SpeedFactor = 4.2f;
				Cube3.GetComponent<CubeScript>().HeightInt = -10;
				Cube3.GetComponent<CubeScript>().Counted = false;
				Cube3.GetComponent<CubeScript>().canCount = true;
				Cube3.GetComponent<CubeScript>().isEliminated = false;
				Cube3.GetComponent<CubeScript>().Merged = false;
				Cube3.GetComponent<CubeScript>().canGenerate = false;
				Cube3.GetComponent<CubeScript>().Set = false;
			}
		}

		foreach(GameObject Cube2 in RowArray2){

			if(Cube2.GetComponent<CubeScript>().HeightInt>EliminatedRow && Cube2.GetComponent<CubeScript>().isEliminated==true){
				Cube2.GetComponent<CubeScript>().SpeedFactor = 4;
				Cube2.GetComponent<CubeScript>().HeightInt = -10;
				Cube2.GetComponent<CubeScript>().Counted = false;
				Cube2.GetComponent<CubeScript>().canCount = true;
				Cube2.GetComponent<CubeScript>().isEliminated = false;
				Cube2.GetComponent<CubeScript>().Merged = false;
				Cube2.GetComponent<CubeScript>().canGenerate = false;
				Cube2.GetComponent<CubeScript>().Set = false;
			}
		}

		foreach(GameObject Cube1 in RowArray1){ 
			if(Cube1.GetComponent<CubeScript>().HeightInt>EliminatedRow && Cube1.GetComponent<CubeScript>().isEliminated==true){
				Cube1.GetComponent<CubeScript>().SpeedFactor = 3.8f;
				Cube1.GetComponent<CubeScript>().HeightInt = -10;
				Cube1.GetComponent<CubeScript>().Counted = false;
				Cube1.GetComponent<CubeScript>().canCount = true;
				Cube1.GetComponent<CubeScript>().isEliminated = false;
				Cube1.GetComponent<CubeScript>().Merged = false;
				Cube1.GetComponent<CubeScript>().canGenerate = false;
				Cube1.GetComponent<CubeScript>().Set = false;
			}

		}

		foreach(GameObject Cube0 in RowArray0){
			if(Cube0.GetComponent<CubeScript>().HeightInt>EliminatedRow && Cube0.GetComponent<CubeScript>().isEliminated==true){
				Cube0.GetComponent<CubeScript>().SpeedFactor = 3.6f;
				Cube0.GetComponent<CubeScript>().HeightInt = -10;
				Cube0.GetComponent<CubeScript>().Counted = false;
				Cube0.GetComponent<CubeScript>().canCount = true;
				Cube0.GetComponent<CubeScript>().isEliminated = false;
				Cube0.GetComponent<CubeScript>().Merged = false;
				Cube0.GetComponent<CubeScript>().canGenerate = false;
				Cube0.GetComponent<CubeScript>().Set = false;
			}
		}


		
	}

	/// <summary>
	/// Acts only when isEliminated is true. It marks every cube currently listed in all nine rows,
	/// including rows below the one being cleared, and then resets the flag, so calling it again
	/// without setting the flag first does nothing.
	/// </summary>
	public void AfterEliminationSetting(){

		if (isEliminated == true) {
						foreach (GameObject Cube8 in RowArray8) {
								Cube8.GetComponent<CubeScript> ().isEliminated = true;
						}

						foreach (GameObject Cube7 in RowArray7) {
								Cube7.GetComponent<CubeScript> ().isEliminated = true;
						}
		
						foreach (GameObject Cube6 in RowArray6) {
								Cube6.GetComponent<CubeScript> ().isEliminated = true;
						}
		
						foreach (GameObject Cube5 in RowArray5) {
								Cube5.GetComponent<CubeScript> ().isEliminated = true;
						}

						foreach (GameObject Cube4 in RowArray4) {
								Cube4.GetComponent<CubeScript> ().isEliminated = true;
						}

						foreach (GameObject Cube3 in RowArray3) {
								Cube3.GetComponent<CubeScript> ().isEliminated = true;
						}

						foreach (GameObject Cube2 in RowArray2) {
								Cube2.GetComponent<CubeScript> ().isEliminated = true;
						}
		
						foreach (GameObject Cube1 in RowArray1) {
								Cube1.GetComponent<CubeScript> ().isEliminated = true;
						}
		
						foreach (GameObject Cube0 in RowArray0) {
								Cube0.GetComponent<CubeScript> ().isEliminated = true;
						}
		
						// Resetting here is why every branch in Elimination sets isEliminated
						// again before its own call.
						isEliminated = false;
			}


		

	}
	
	/// <summary>
	/// Checks RowArray0 once, when the coroutine starts. If the list holds exactly one cube, the
	/// coroutine waits one second of scaled time and then loads the scene named GameOver with
	/// Application.LoadLevel. With zero cubes, or two or more, it ends at once; the count is not
	/// checked again after the wait.
	/// </summary>
	public IEnumerator GameOver(){
			if(RowArray0.Count==1){
					yield return new WaitForSeconds(1);
					Application.LoadLevel("GameOver");
					print ("Called GO");
			}
	}
}
