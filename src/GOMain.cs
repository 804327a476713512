/*
 * Drives the game-over screen. On Start it reads the chosen mode from the Memory-tagged
 * MemoryScript and applies that mode's sprites. After that, each frame it reapplies the
 * share-button sprites, checks for Escape and refreshes the score texts from MemoryScript's static
 * fields.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class GOMain : MonoBehaviour
{
	public Sprite TransBG;
    public Sprite[] Watsapp;
    public Sprite[] Mail;
    public Sprite[] Fb;
    public Sprite[] Sms;
    public bool Sharing;
    public bool Added;
	public Text BestScore;
	public Text CurrentScore;
	public Sprite[] RateButton;
	/// <summary>
	/// Index into every per-mode sprite array used here. MenuButtons sets the source value to 0 or
	/// 1, so each array needs an element at that index.
	/// </summary>
	public int SelectedModeIndex;

	public MemoryScript Memoryscript;
	public GOMain()
	{

	}
	public virtual void Start()
	{
		Memoryscript = GameObject.FindGameObjectWithTag("Memory").GetComponent(typeof(MemoryScript)) as MemoryScript;
        // Read only once, so a mode change after Start does not reach this screen.
        SelectedModeIndex = Memoryscript.SelectedMode;
		SpriteSelect();
        Sharing = false;
	}
	public virtual void Update()
	{
		
	
		Share();
		BackExit();
        ScoreUpdate();
      
	
	}
	public virtual void Share()
	{
		// These sprites are assigned again every frame, although the index does not change after
		// Start.
		GameObject.FindGameObjectWithTag("TransBG").GetComponent<SpriteRenderer>().sprite = TransBG;
		GameObject.FindGameObjectWithTag("WhatsappButton").GetComponent<SpriteRenderer>().sprite = Watsapp[SelectedModeIndex];
		GameObject.FindGameObjectWithTag("SmsButton").GetComponent<SpriteRenderer>().sprite = Sms[SelectedModeIndex];
		GameObject.FindGameObjectWithTag("MailButton").GetComponent<SpriteRenderer>().sprite = Mail[SelectedModeIndex];

		GameObject.FindGameObjectWithTag("FBButton").GetComponent<SpriteRenderer>().sprite = Fb[SelectedModeIndex];
		GameObject.FindGameObjectWithTag("RateButton").GetComponent<SpriteRenderer>().sprite = RateButton[SelectedModeIndex];
	}
	public virtual void SpriteSelect()
	{
		GameObject.FindGameObjectWithTag("GO").GetComponent<SpriteRenderer>().sprite = Memoryscript.GOSprite[SelectedModeIndex];
		GameObject.FindGameObjectWithTag("CurrentScore").GetComponent<SpriteRenderer>().sprite = Memoryscript.CurrentScoreSprite[SelectedModeIndex];
		GameObject.FindGameObjectWithTag("BestScore").GetComponent<SpriteRenderer>().sprite = Memoryscript.BestScoreSprite[SelectedModeIndex];
		GameObject.FindGameObjectWithTag("TryagainButton").GetComponent<SpriteRenderer>().sprite = Memoryscript.TryAgainSprite[SelectedModeIndex];
	}
	public virtual void BackExit()
	{
        if (Input.GetKey(KeyCode.Escape))
        {
            {
                Application.LoadLevel("MenuScene");              
            }
        } 
	}
    public virtual void ScoreUpdate()
    {
        CurrentScore.text = MemoryScript.CurrentScore.ToString();
        // The best score follows the first difficulty flag that is true; if none is set, the text
        // keeps its previous value.
        if (MemoryScript.isEasy)
        {
             BestScore.text = MemoryScript.EasyBestScore.ToString();
        }
        else if (MemoryScript.isMedium)
        {
            BestScore.text = MemoryScript.MediumBestScore.ToString();
        }
        else if (MemoryScript.isHard)
        {
            BestScore.text = MemoryScript.HardBestScore.ToString();
        }
    }
	public virtual void Main()
	{
	}
}
