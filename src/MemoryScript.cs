/*
 * Each frame, this persistent object copies the current score from the sourceScript on the object
 * tagged Source, raises and saves the best score for the active difficulty, picks the sprite set
 * for the chosen colour shade and 2D or 3D mode, and shows or hides the pause overlay. Difficulty,
 * pause and score state sit in static fields, which all instances share and which can be reached
 * through the class name. Start loads the saved best scores before the first Update, so BestScore
 * compares against stored values rather than zeros.
 */
using System.Collections;

using UnityEngine;
using System;

[Serializable]
public class MemoryScript : MonoBehaviour {
	// Constructor

	public MemoryScript() {}
	
	
	// Fields
	
	public static bool isEasy;
	
	public static bool isMedium;
	
	public static bool isHard;
	
	public bool isMute;
	
	/// <summary>
	/// When true, each Paused run shows the overlay and sets Time.timeScale to 0; when false it
	/// sets it back to 1.
	/// </summary>
	public static bool isPaused;
	
	public static bool isGameOver;
	
	public static int LevelNumber;
	
	public static int EasyBestScore;
	
	public static int MediumBestScore;
	
	public static int HardBestScore;
	
	/// <summary>
	/// Overwritten every frame by BestScore from the sourceScript on the Source object.
	/// </summary>
	public static int CurrentScore;
	
	/// <summary>
	/// 0 selects the 2D sprite sets and 1 the 3D sets in ColourShadesSelection; any other value
	/// leaves the selected sprites unchanged. Start resets it to 0.
	/// </summary>
	public int SelectedMode;

	public Sprite[] EasySprite;
	
	public Sprite[] MediumSprite;
	
	public Sprite[] HardSprite;
	
	public Sprite[] TitleSprite;
	
	public int Value;
	
	public Sprite[] GOSprite;

	public Sprite[] CurrentScoreSprite;
	
	public Sprite[] BestScoreSprite;
	
	public Sprite[] TryAgainSprite;
	
	public Sprite[] PinkShade2D;
	
	public Sprite[] OrangeShade2D;

	public Sprite[] GreenShade2D;

	public Sprite[] YellowShade2D;

	public Sprite[] BlueShade2D;
	
	public Sprite[] PinkShade3D;
	
	public Sprite[] OrangeShade3D;

	public Sprite[] GreenShade3D;

	public Sprite[] YellowShade3D;

	public Sprite[] BlueShade3D;

	public Sprite[] PinkNextBlock2D;

	public Sprite[] OrangeNextBlock2D;

	public Sprite[] GreenNextBlock2D;

	public Sprite[] YellowNextBlock2D;

	public Sprite[] BlueNextBlock2D;

	public Sprite[] PinkNextBlock3D;

	public Sprite[] OrangeNextBlock3D;

	public Sprite[] GreenNextBlock3D;

	public Sprite[] YellowNextBlock3D;

	public Sprite[] BlueNextBlock3D;

	public Sprite SelectedPowerup2D;

	public Sprite SelectedPowerup3D;

	public Sprite PinkPause2D;

	public Sprite OrangePause2D;

	public Sprite BluePause2D;

	public Sprite GreenPause2D;

	public Sprite YellowPause2D;

	public Sprite PinkPause3D;

	public Sprite OrangePause3D;

	public Sprite BluePause3D;

	public Sprite GreenPause3D;

	public Sprite YellowPause3D;

	public Sprite PinkResume2D;

	public Sprite OrangeResume2D;

	public Sprite BlueResume2D;

	public Sprite GreenResume2D;

	public Sprite YellowResume2D;

	public Sprite PinkResume3D;

	public Sprite OrangeResume3D;

	public Sprite BlueResume3D;

	public Sprite GreenResume3D;

	public Sprite YellowResume3D;

	public Sprite[] StoreDemo2D;
	
	public Sprite[] StoreDemo3D;
	
	public Sprite[] OrangeCustomShade;

	public Sprite[] BlueCustomShade;

	public Sprite[] GreenCustomShade;

	public Sprite[] PinkCustomShade;

	public Sprite[] YellowCustomShade;

	public Sprite[] AudioButton2D;

	public Sprite[] InfoButton2D;

	public Sprite[] CartButton2D;

	public Sprite[] AudioButton2DMute;

	public Sprite[] AudioButton3D;

	public Sprite[] InfoButton3D;

	public Sprite[] CartButton3D;

	public Sprite[] AudioButton3DMute;
	
	/// <summary>
	/// Filled in place by ColourShadesSelection, so this array and SelectedNextBlock must already
	/// hold at least five slots, as must every shade and next-block array read from.
	/// </summary>
	public Sprite[] SelectedColourShade;
	
	public Sprite[] SelectedNextBlock;
	
	public Sprite SelectedPause;

	public Sprite SelectedResume;
	
	/// <summary>
	/// Values 1 to 5 pick pink, orange, blue, green or yellow; 0 counts as unset, and Start
	/// replaces it with a random shade.
	/// </summary>
	public int ColourShadeNumber;

	public Sprite[] ModeButton;

	public Sprite[] modeButton1;
	
	// Methods

	public virtual void Awake() {
		// Keeps this object, and with it the chosen shade and sprites, alive across scene loads.
		DontDestroyOnLoad(gameObject);
	}
	
	public virtual void Start() {
		
		if (ColourShadeNumber == 0) {
			
			
			// The int overload excludes its upper bound, so this yields 1 to 5.
			ColourShadeNumber = UnityEngine.Random.Range(1, 6);
			
		}
		
		SelectedMode = 0;
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run every best score
		// starts at 0.
		EasyBestScore = PlayerPrefs.GetInt("EasyBestScore");
		
		MediumBestScore = PlayerPrefs.GetInt("MediumBestScore");
		
		HardBestScore = PlayerPrefs.GetInt("HardBestScore");
	}
	
	public virtual void Update() {
		
		BestScore();
		
		ColourShadesSelection();
		
		// A new coroutine is started every frame, so several runs of Paused can be in progress at
		// once, each with its own one-second wait.
		StartCoroutine(Paused());
	}
	
	public virtual void BestScore() {
		
		// Needs an object tagged Source that carries a sourceScript; if none exists the lookup
		// returns null and this line throws.
		CurrentScore = ((sourceScript)GameObject.FindGameObjectWithTag("Source").GetComponent(typeof(sourceScript))).CurrentScore;
		
		// The flags are tested in the order easy, medium, hard, and only the first true one is
		// acted on; with none set, no best score changes.
		if (isEasy) {
			
			// Saving only on a strict increase means, for example, that with a best of 12 a score
			// of 15 is stored once, and later frames still at 15 write nothing.
			if (CurrentScore > EasyBestScore) {
				
				EasyBestScore = CurrentScore;
				
				PlayerPrefs.SetInt("EasyBestScore", CurrentScore);
				PlayerPrefs.Save();
			}
			
		} else {
			
			if (isMedium) {
				
				if (CurrentScore > MediumBestScore) {
					
					MediumBestScore = CurrentScore;
					
					PlayerPrefs.SetInt("MediumBestScore", CurrentScore);
					PlayerPrefs.Save();
				}
				
			} else {
				
				if (isHard) {
					
					if (CurrentScore > HardBestScore) {
						
						HardBestScore = CurrentScore;
						
						PlayerPrefs.SetInt("HardBestScore", CurrentScore);
						PlayerPrefs.Save();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Runs every frame and reassigns the same sprites each time; the nested tests map mode and
	/// shade number to one of ten sprite families.
	/// </summary>
	public virtual void ColourShadesSelection() {
		
		int i;

		if (SelectedMode == 0) {
			
			if (ColourShadeNumber == 1) {
				
				for (i = 0; i < 5; i++) {
					
					SelectedColourShade[i] = PinkShade2D[i];
					
					SelectedNextBlock[i] = PinkNextBlock2D[i];
					
					// These two assignments do not depend on i, so repeating them inside the loop
					// ends the same as setting them once.
					SelectedPause = PinkPause2D;
					
					SelectedResume = PinkResume2D;
				}
				
			} else {
				
				if (ColourShadeNumber == 2) {
					
					for (i = 0; i < 5; i++) {
						
						SelectedColourShade[i] = OrangeShade2D[i];
						
						SelectedNextBlock[i] = OrangeNextBlock2D[i];
						
						SelectedPause = OrangePause2D;
						
						SelectedResume = OrangeResume2D;
					}
					
				} else {
					
					if (ColourShadeNumber == 3) {
						
						for (i = 0; i < 5; i++) {
							
							SelectedColourShade[i] = BlueShade2D[i];
							
							SelectedNextBlock[i] = BlueNextBlock2D[i];
							
							SelectedPause = BluePause2D;
							
							SelectedResume = BlueResume2D;
						}
						
					} else {
						
						if (ColourShadeNumber == 4) {
							
							for (i = 0; i < 5; i++) {
								
								SelectedColourShade[i] = GreenShade2D[i];
								
								SelectedNextBlock[i] = GreenNextBlock2D[i];
								
								SelectedPause = GreenPause2D;
								
								SelectedResume = GreenResume2D;
							}
							
						} else {
							
							if (ColourShadeNumber == 5) {
								
								for (i = 0; i < 5; i++) {
									
									SelectedColourShade[i] = YellowShade2D[i];
									
									SelectedNextBlock[i] = YellowNextBlock2D[i];
									
									SelectedPause = YellowPause2D;
									
									SelectedResume = YellowResume2D;
								}
							}
						}
					}
				}
			}

			
		} else {
			
			if (SelectedMode == 1) {
				
				if (ColourShadeNumber == 1) {
					
					for (i = 0; i < 5; i++) {
						
						SelectedColourShade[i] = PinkShade3D[i];
						
						SelectedNextBlock[i] = PinkNextBlock3D[i];
						
						SelectedPause = PinkPause3D;
						
						SelectedResume = PinkResume3D;
					}
					
				} else {
					
					if (ColourShadeNumber == 2) {
						
						for (i = 0; i < 5; i++) {
							
							SelectedColourShade[i] = OrangeShade3D[i];
							
							SelectedNextBlock[i] = OrangeNextBlock3D[i];
							
							SelectedPause = OrangePause3D;
							
							SelectedResume = OrangeResume3D;
						}
						
					} else {
						
						if (ColourShadeNumber == 3) {
							
							for (i = 0; i < 5; i++) {
								
								SelectedColourShade[i] = BlueShade3D[i];
								
								SelectedNextBlock[i] = BlueNextBlock3D[i];
							}
							
							// In this branch the pause and resume sprites are set after the loop,
							// which ends the same as the other branches.
							SelectedPause = BluePause3D;
							
							SelectedResume = BlueResume3D;
							
						} else {
							
							if (ColourShadeNumber == 4) {
								
								for (i = 0; i < 5; i++) {
									
									SelectedColourShade[i] = GreenShade3D[i];
									
									SelectedNextBlock[i] = GreenNextBlock3D[i];
									
									SelectedPause = GreenPause3D;
									
									SelectedResume = GreenResume3D;
								}
								
							} else {
								
								if (ColourShadeNumber == 5) {
									
									for (i = 0; i < 5; i++) {
										
										SelectedColourShade[i] = YellowShade3D[i];
										
										SelectedNextBlock[i] = YellowNextBlock3D[i];
										
										SelectedPause = YellowPause3D;
										
										SelectedResume = YellowResume3D;
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// When paused, it raises the TransBG and ResumeBack sprites in sorting order, shows the
	/// selected resume sprite, enables the ResumeBack collider and stops scaled time; otherwise it
	/// pushes them back behind the scene.
	/// </summary>
	public virtual IEnumerator Paused() {
		
		if (isPaused) {
			
			((SpriteRenderer)GameObject.FindGameObjectWithTag("TransBG").GetComponent(typeof(SpriteRenderer))).sortingOrder = 2;
			((SpriteRenderer)GameObject.FindGameObjectWithTag("ResumeBack").GetComponent(typeof(SpriteRenderer))).sortingOrder = 4;
			((SpriteRenderer)GameObject.FindGameObjectWithTag("ResumeBack").GetComponent(typeof(SpriteRenderer))).sprite = SelectedResume;
			((Collider2D)GameObject.FindGameObjectWithTag("ResumeBack").GetComponent(typeof(Collider2D))).enabled = true;
			
			// WaitForSeconds counts scaled time, so while this is 0 any such wait stalls.
			Time.timeScale = 0;
			
		} else {
			
			if (!isPaused) {
				
				// Time is restored before the wait below, so that wait can elapse.
				Time.timeScale = 1;
				
				((SpriteRenderer)GameObject.FindGameObjectWithTag("TransBG").GetComponent(typeof(SpriteRenderer))).sortingOrder = -2;
				((SpriteRenderer)GameObject.FindGameObjectWithTag("ResumeBack").GetComponent(typeof(SpriteRenderer))).sortingOrder = -3;
				((SpriteRenderer)GameObject.FindGameObjectWithTag("ResumeBack").GetComponent(typeof(SpriteRenderer))).sprite = SelectedResume;
				((Collider2D)GameObject.FindGameObjectWithTag("ResumeBack").GetComponent(typeof(Collider2D))).enabled = false;
				((Collider2D)GameObject.FindGameObjectWithTag("PauseButton").GetComponent(typeof(Collider2D))).isTrigger = false;
				
				// The PauseButton collider stays solid for one second after unpausing, and only
				// then turns back into a trigger.
				yield return new WaitForSeconds(1);
				
				((Collider2D)GameObject.FindGameObjectWithTag("PauseButton").GetComponent(typeof(Collider2D))).isTrigger = true;
			}
		}
	}

	public void Main() {
		
		
		
	}
}
