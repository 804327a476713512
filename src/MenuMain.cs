/*
 * Runs the main menu each frame. It reads the selected mode and colour shade from the
 * Memory-tagged MemoryScript, gives each menu button the matching sprite, and manages a quit
 * prompt opened by Escape. BackExit only sets wannaquit; WannaQuit, called after it in the same
 * frame, shows or hides the prompt and swaps which buttons take clicks.
 */
using UnityEngine;

[System.Serializable]
public class MenuMain : MonoBehaviour
{
    public Sprite MuteLine;
	public int SelectedModeIndex;
	public MemoryScript Memoryscript;
    /// <summary>
    /// Set by BackExit when Escape is held; while it is true, WannaQuit keeps the Quit prompt up
    /// every frame.
    /// </summary>
    public bool wannaquit;
	public MenuMain()
	{
	}
	public virtual void Start()
	{
		// Start must run before Update, because every Update call dereferences this reference.
		Memoryscript = GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript)) as MemoryScript;


	}
	// Update is called once per frame
	public virtual void Update()
	{

		BackExit();
		// Refreshed every frame, so a mode press handled by MenuButtons repaints the menu on the
		// next Update.
		SelectedModeIndex = Memoryscript.SelectedMode;


       WannaQuit();

        // Each of these arrays is indexed by the mode, so each needs elements 0 and 1.
        GameObject.FindGameObjectWithTag("EasyButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.EasySprite[SelectedModeIndex];
        GameObject.FindGameObjectWithTag("MediumButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.MediumSprite[SelectedModeIndex];
        GameObject.FindGameObjectWithTag("HardButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.HardSprite[SelectedModeIndex];
        GameObject.FindGameObjectWithTag("ColourOrange").GetComponent<SpriteRenderer>().sprite = Memoryscript.OrangeCustomShade[SelectedModeIndex];
        GameObject.FindGameObjectWithTag("ColourGreen").GetComponent<SpriteRenderer>().sprite = Memoryscript.GreenCustomShade[SelectedModeIndex];
        GameObject.FindGameObjectWithTag("ColourPink").GetComponent<SpriteRenderer>().sprite = Memoryscript.PinkCustomShade[SelectedModeIndex];
        GameObject.FindGameObjectWithTag("ColourBlue").GetComponent<SpriteRenderer>().sprite = Memoryscript.BlueCustomShade[SelectedModeIndex];
        GameObject.FindGameObjectWithTag("ColourYellow").GetComponent<SpriteRenderer>().sprite = Memoryscript.YellowCustomShade[SelectedModeIndex];
        GameObject.FindGameObjectWithTag("Title").GetComponent<SpriteRenderer>().sprite = Memoryscript.TitleSprite[SelectedModeIndex];


		// Only modes 0 and 1 are handled below; with any other value, the audio, info, cart and
		// mode buttons keep their current sprites.
		if (SelectedModeIndex == 0)
		{
            if(!Memoryscript.isMute){
                // Shade numbers start at 1, so subtracting one gives the index: with
                // ColourShadeNumber 3 this takes AudioButton2D[2], while a shade of 0 would index
                // -1 and throw.
                GameObject.FindGameObjectWithTag("AudioButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.AudioButton2D[Memoryscript.ColourShadeNumber - 1];
            }
            else
            {
                // The mute choice picks between two sprite arrays, so the button reflects isMute
                // as toggled in MenuButtons.
                GameObject.FindGameObjectWithTag("AudioButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.AudioButton2DMute[Memoryscript.ColourShadeNumber - 1];
            }
			GameObject.FindGameObjectWithTag("InfoButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.InfoButton2D[Memoryscript.ColourShadeNumber - 1];
			GameObject.FindGameObjectWithTag("CartButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.CartButton2D[Memoryscript.ColourShadeNumber - 1];
			// Both mode buttons take element 0 in 2D and element 1 in 3D, so each of these arrays
			// holds one sprite per mode.
			GameObject.FindGameObjectWithTag("2DModeButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.ModeButton[0];
			GameObject.FindGameObjectWithTag("3DModeButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.modeButton1[0];
		}
		else if (SelectedModeIndex == 1)
		{
            if (!Memoryscript.isMute)
            {
                GameObject.FindGameObjectWithTag("AudioButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.AudioButton3D[Memoryscript.ColourShadeNumber - 1];
            }
            else
            {
                GameObject.FindGameObjectWithTag("AudioButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.AudioButton3DMute[Memoryscript.ColourShadeNumber - 1];
            }
				GameObject.FindGameObjectWithTag("InfoButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.InfoButton3D[Memoryscript.ColourShadeNumber - 1];
				GameObject.FindGameObjectWithTag("CartButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.CartButton3D[Memoryscript.ColourShadeNumber - 1];
				GameObject.FindGameObjectWithTag("2DModeButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.ModeButton[1];
				GameObject.FindGameObjectWithTag("3DModeButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.modeButton1[1];
			}
            
        }
	public virtual void BackExit()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
            {

                wannaquit = true;
            }
		}
      
	}
    public virtual void WannaQuit()
    {
        if (wannaquit == true)
        {


            // Sorting order 10 draws the Quit panel above the menu, and the Yes and No colliders
            // are switched on so they can take clicks.
            GameObject.FindGameObjectWithTag("Quit").GetComponent<Renderer>().sortingOrder = 10;
            GameObject.FindGameObjectWithTag("Yes").GetComponent<Collider2D>().enabled = true;
            GameObject.FindGameObjectWithTag("No").GetComponent<Collider2D>().enabled = true;

            // Turning off the difficulty colliders stops a click behind the prompt from starting a
            // game; the colour, mode, info and audio buttons keep theirs.
            GameObject.FindGameObjectWithTag("EasyButton").GetComponent<Collider2D>().enabled = false;
            GameObject.FindGameObjectWithTag("HardButton").GetComponent<Collider2D>().enabled = false;
            GameObject.FindGameObjectWithTag("MediumButton").GetComponent<Collider2D>().enabled = false;
        }
        else
        {
            // With no prompt, order -2 puts the panel behind the menu and the colliders swap back.
            GameObject.FindGameObjectWithTag("Quit").GetComponent<Renderer>().sortingOrder = -2;
            GameObject.FindGameObjectWithTag("Yes").GetComponent<Collider2D>().enabled = false;
            GameObject.FindGameObjectWithTag("No").GetComponent<Collider2D>().enabled = false;

            GameObject.FindGameObjectWithTag("EasyButton").GetComponent<Collider2D>().enabled = true;
            GameObject.FindGameObjectWithTag("HardButton").GetComponent<Collider2D>().enabled = true;
            GameObject.FindGameObjectWithTag("MediumButton").GetComponent<Collider2D>().enabled = true;
        }
    }
	public virtual void Main()
	{
	}
}
