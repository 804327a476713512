using UnityEngine;

/// <summary>
/// Carries no behaviour; the class has only empty members.
/// </summary>
[System.Serializable]
public class NextDisplay : MonoBehaviour {
	public virtual void Main (){}
	public NextDisplay () {}
}
