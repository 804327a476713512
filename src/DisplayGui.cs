/*
 * Draws two white 50-point labels near the top centre of the screen on each GUI pass, showing the
 * score and the level number read from the Source-tagged object's sourceScript.
 */
using UnityEngine;

[System.Serializable]
public class DisplayGui : MonoBehaviour {
	public GUIStyle GUIFont;
	public Font MyFont;

	/// <summary>
	/// The style is built here in code, taking its font from the inspector-assigned MyFont.
	/// </summary>
	public virtual void Start (){
		this.GUIFont = new GUIStyle();
		this.GUIFont.fontSize = 50;
		this.GUIFont.normal.textColor = Color.white;
		this.GUIFont.font = this.MyFont;
	}
	public virtual void OnGUI (){
		// Screen.height - Screen.height + 20 gives a fixed 20-pixel top offset, and the level
		// label sits 100 pixels left of the score.
		GUI.Label(new Rect(Screen.width / 2 - 40, Screen.height - Screen.height + 20, 200, 200), ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore.ToString(), this.GUIFont);
		GUI.Label(new Rect(Screen.width / 2 - 140, Screen.height - Screen.height + 20, 200, 200), ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).LevelNumber.ToString(), this.GUIFont);
	}
	public virtual void Main (){}
	public DisplayGui () {}
}
