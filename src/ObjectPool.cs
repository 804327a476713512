/*
 * Pre-creates inactive cube instances plus one inactive power-up. It then checks every frame
 * whether sourceScript's cubeNo has reached the last pooled index and, if so, adds another batch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ObjectPool : MonoBehaviour {
	public List<GameObject> Pool;
	public GameObject CubePrefab;
	public GameObject PowerupPrefab;
	public int PoolCapacity;
	public GameObject PowerUp;
	public GameObject cube;

	public virtual void Start (){
		// Capacity is set to 250 here, overriding any inspector value, before the first batch is
		// built.
		this.PoolCapacity = 250;
		this.CubeGeneration();
	}
	public virtual void Update (){
		this.Refilling();
	}
	public virtual void CubeGeneration (){
		// Each call appends PoolCapacity more cubes to the existing list.
		for (int i = 0; i < this.PoolCapacity; i++) {
			this.cube = (GameObject)Instantiate(this.CubePrefab);
			this.cube.SetActive(false);
			this.Pool.Add(this.cube);
		} /*end of for*/
		// Each call also instantiates a fresh power-up and overwrites the PowerUp reference.
		this.PowerUp = (GameObject)Instantiate(this.PowerupPrefab);
		this.PowerUp.SetActive(false);
	}
	public virtual void Refilling (){
		// Fires when cubeNo equals Count - 1; for example, at 249 with 250 cubes pooled.
		if (((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).cubeNo == this.Pool.Count - 1 && this.Pool.Count < this.Pool.Count + 50) {
			this.CubeGeneration();
			// Capacity then matches the new count, so batches double in size: 250 grows to 500,
			// then to 1000.
			this.PoolCapacity = this.Pool.Count;
			((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).EliminateCompleted = false;
			print("Objectpool has a total of " + this.Pool.Count);
		}
	}
	public virtual void Main (){}
	public ObjectPool () {}
}
