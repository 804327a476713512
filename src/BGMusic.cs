/*
 * Starts the track on the BGMusic-tagged AudioSource and keeps this object across scene loads.
 * Each frame it copies isMute from the Memory-tagged MemoryScript onto that source.
 */
using UnityEngine;
[System.Serializable]
public class BGMusic : MonoBehaviour
{
	public BGMusic()
	{
	}
    public virtual void  Start()
    {
        GameObject.FindGameObjectWithTag("BGMusic").GetComponent<AudioSource>().Play();
        // Because this object survives scene changes, the per-frame mute sync keeps running in
        // later scenes.
        Object.DontDestroyOnLoad(gameObject);
    }
	public virtual void Update()
	{
        Mute();
	}
    public virtual void Mute()
    {
        if (GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().isMute)
        {
            GameObject.FindGameObjectWithTag("BGMusic").GetComponent<AudioSource>().mute = true;
        }
        else if (!GameObject.FindGameObjectWithTag("Memory").GetComponent<MemoryScript>().isMute)
        {
            GameObject.FindGameObjectWithTag("BGMusic").GetComponent<AudioSource>().mute = false;
        }
    }
	public virtual void Main()
	{
	}
}
