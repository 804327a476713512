/*
 * Fills a loading bar: each frame Update starts another Loading coroutine, which enables every
 * ProgressCubes sprite except the last at 0.02-second steps and loads MenuScene on the
 * second-to-last, so five cubes take about 0.08 seconds.
 */
using System;
using Boo.Lang;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using IEnumerator = System.Collections.IEnumerator;

[Serializable]
public class g : MonoBehaviour
{
	public GameObject[] ProgressCubes;

	public virtual void Update()
	{
		StartCoroutine_Auto(Loading());
	}

	public virtual IEnumerator Loading()
	{
		for (int i = 0; i < (ProgressCubes.Length - 1); i++)
		{
			yield return new WaitForSeconds(0.02f);
			((SpriteRenderer)ProgressCubes[i].GetComponent(typeof(SpriteRenderer))).enabled = true;
			if (i == (ProgressCubes.Length - 2))
			{
				Application.LoadLevel("MenuScene");
			}
		}
	}
}
