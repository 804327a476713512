/*
 * Shows the splash scene for two seconds, then loads the scene named LoadingScreen.
 */
using System.Collections;

using UnityEngine;
using System;

[Serializable]
public class SplashScreen : MonoBehaviour {
	// Constructor
	
	public SplashScreen() {}
	
	
	// Methods
	
	public virtual IEnumerator Start() {
		
		yield return new WaitForSeconds(2);
		
		Application.LoadLevel("LoadingScreen");
	}
	
	public void Main() {
		
	}
}
