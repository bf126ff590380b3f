using UnityEngine;

/// <summary>
/// Draws the end-of-level, failure and pause buttons with immediate-mode GUI, and handles the snow
/// toggle.
/// </summary>
public class EndGameNextLevel : MonoBehaviour {

	// Textler
	public Texture nextLevelButton;
	public Texture menuButton;
	public Texture selectLevelButton;
	public Texture continueButton;
	public Texture restartButton;
	public Texture snowButton;
	
	// Bools
	bool nextLevelButtonPressed;
	bool menuButtonPressed;
	bool selectLevelButtonPressed;
	bool continueButtonPressed;
	bool restartButtonPressed;
	bool snowButtonPressed;
	/// <summary>
	/// This is static, so the value outlives scene loads and is shared by every instance.
	/// </summary>
	static public bool snowActive;
	bool objectiveComplete;
	
	// Sayac
	int snowCounter;
	
	/// <summary>
	/// Restores the snow choice saved under "snowing". A missing key reads as 0, so snow starts
	/// off. Any other value keeps the static value from the previous scene.
	/// </summary>
	void Start()
	{
		objectiveComplete = false;

		if(PlayerPrefs.GetInt("snowing") == 0)
		{
			snowActive = false;
		}
		
		if(PlayerPrefs.GetInt("snowing") == 1)
		{
			snowActive = true;
		}
	}

	void Update()
	{
		// objectiveComplete limits this lookup to at most once per instance.
		if(PlayerPrefs.GetInt("snowing") == 0)
		{
			if(objectiveComplete == false)
			{
				GameObject _gameObject = GameObject.Find ("Snow_WithSplash_Legacy_Prefab");
				
				objectiveComplete = true;
			}
		}
		
	}
	
	
	void OnGUI ()
	{
		// Width uses integer division: 1080 and 1082 both give 216. Height uses float division:
		// 1920 / 7 is about 274.3.
		float panelWidth = Screen.width / 5;
		float panelHeigth = Screen.height / 7f;

		// Textler
		var pressed = Resources.Load ("NextLevelButtonPressed", typeof(Texture)) as Texture;
		var released = Resources.Load ("NextLevelButtonReleased", typeof(Texture)) as Texture;
		
		var pressed2 = Resources.Load ("ReturnToMenuButtonPressed", typeof(Texture)) as Texture;
		var released2 = Resources.Load ("ReturnToMenuButtonReleased", typeof(Texture)) as Texture;
		
		var pressed3 = Resources.Load ("SelectLevelButtonPressed", typeof(Texture)) as Texture;
		var released3 = Resources.Load ("SelectLevelButtonReleased", typeof(Texture)) as Texture;
		
		var pressed4 = Resources.Load ("ContinueButtonPressed", typeof(Texture)) as Texture;
		var released4 = Resources.Load ("ContinueButtonReleased", typeof(Texture)) as Texture;
		
		var pressed5 = Resources.Load ("RestartButtonPressed", typeof(Texture)) as Texture;
		var released5 = Resources.Load ("RestartButtonReleased", typeof(Texture)) as Texture;
		
		var pressed6 = Resources.Load ("SnowButtonPressed", typeof(Texture)) as Texture;
		var released6 = Resources.Load ("SnowButtonReleased", typeof(Texture)) as Texture;
		
		// Each pressed flag picks the pressed image for later draws. Apart from the snow flag,
		// nothing in this script clears them.
		if (nextLevelButtonPressed == false)
		{
			nextLevelButton = released;
			
		}
		
		else
		{
			nextLevelButton = pressed;
		}
		
		if (menuButtonPressed == false)
		{
			menuButton = released2;
		}
		
		else
		{
			menuButton = pressed2;
		}
		
		if (selectLevelButtonPressed == false)
		{
			selectLevelButton = released3;
		}
		
		else
		{
			selectLevelButton = pressed3;
		}
		
		if (continueButtonPressed == false)
		{
			continueButton = released4;
		}
		
		else
		{
			continueButton = pressed4;
		}
		
		if (restartButtonPressed == false)
		{
			restartButton = released5;
		}
		
		else
		{
			restartButton = pressed5;
		}
		
		if (snowButtonPressed == false)
		{
			snowButton = released6;
		}
		
		else
		{
			snowButton = pressed6;
		}
		
		// Eger level sonuncu level degilse ve oyun bittiyse, next level buttonu aktif yapiliyor.
		if (Application.loadedLevelName != "Level25")
		{
			if (score.bolumTamamenBitti == true)
			{
				// Screens up to 601 pixels tall use the smaller offsets from the top, and taller
				// screens use the larger set. The offsets are fixed pixels, not scaled.
				if (Screen.height <= 601)
				{
				
					if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,120, panelWidth, panelHeigth), nextLevelButton, "")) 
					{
						nextLevelButtonPressed = true;
						Application.LoadLevel(Application.loadedLevel + 1);
					}
				}
				
				if (Screen.height > 601)
				{
				
					if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,220, panelWidth, panelHeigth), nextLevelButton, "")) 
					{
						nextLevelButtonPressed = true;
						Application.LoadLevel(Application.loadedLevel + 1);
					}
					
				}
			} 
		}

		// Eger Pause ise menuye don:
		if (PauseButton.PauseActive == true)
		{
			if (Screen.height <= 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth/2 , 230 , panelWidth, panelHeigth), menuButton, "")) 
				{
					menuButtonPressed = true;
					// PauseActive is static, so it is cleared here; otherwise it would still be
					// true in the menu scene.
					PauseButton.PauseActive = false;
					
					Application.LoadLevel("Menu1final2"); // Menu
				}
			}
			
			if (Screen.height > 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth/2 , 400 , panelWidth, panelHeigth), menuButton, "")) 
				{
					menuButtonPressed = true;
					PauseButton.PauseActive = false;
					
					Application.LoadLevel("Menu1final2"); // Menu
				}
			}
		}
		// Menu
		// Eger oyun bitti ise, menuye don butonu aktif oluyor:
		if (score.bolumTamamenBitti == true)
		{			
			if (Screen.height <= 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,240, panelWidth, panelHeigth), selectLevelButton, "")) 
				{
					Application.LoadLevel("SelectLevel");
					selectLevelButtonPressed = true;
				}
			}
			
			if (Screen.height > 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,400, panelWidth, panelHeigth), selectLevelButton, "")) 
				{
				
					Application.LoadLevel("SelectLevel");
					selectLevelButtonPressed = true;
				}
			}
		}	

		if (score.bolumKaybedildi == true)
		{			
			if (Screen.height <= 601)
			{
				// A failed level shows the same select-level button as a finished one, but higher
				// up the screen.
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,150, panelWidth, panelHeigth), selectLevelButton, "")) 
				{
				    Application.LoadLevel("SelectLevel");
				    selectLevelButtonPressed = true;
				}
			}
			
			if (Screen.height > 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,250, panelWidth, panelHeigth), selectLevelButton, "")) 
				{
				
					Application.LoadLevel("SelectLevel");
					selectLevelButtonPressed = true;
				}
			}
		}	

		// Yine baslat butonu
		if (score.bolumTamamenBitti == true)
		{
			if (Screen.height <= 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,360, panelWidth, panelHeigth), restartButton, "")) 
				{
				    restartButtonPressed = true;
					PauseButton.PauseActive = false;
				    // Reloading by name restarts the current level from its initial state.
				    Application.LoadLevel(Application.loadedLevelName);
				}
			}
			
			if (Screen.height > 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,580, panelWidth, panelHeigth), restartButton, "")) 
				{
				
				    restartButtonPressed = true;
					PauseButton.PauseActive = false;
				    Application.LoadLevel(Application.loadedLevelName);
				}
			}
		}	
		
		if (score.bolumKaybedildi == true)
		{
			if (Screen.height <= 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,270, panelWidth, panelHeigth), restartButton, "")) 
				{
				    restartButtonPressed = true;
					PauseButton.PauseActive = false;
				    Application.LoadLevel(Application.loadedLevelName);
				}
			}
			
			if (Screen.height > 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,450, panelWidth, panelHeigth), restartButton, "")) 
				{
				
				    restartButtonPressed = true;
					PauseButton.PauseActive = false;
				    Application.LoadLevel(Application.loadedLevelName);
				}
			}
		}	

		// Eger pause ise:
		if (PauseButton.PauseActive == true)
		{
			if (Screen.height <= 601)
			{
			
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,120, panelWidth, panelHeigth), restartButton, "")) 
				{
				    restartButtonPressed = true;
					PauseButton.PauseActive = false;
				    Application.LoadLevel(Application.loadedLevelName);
				}
			}
			
			if (Screen.height > 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,250, panelWidth, panelHeigth), restartButton, "")) 
				{
				
				    restartButtonPressed = true;
					PauseButton.PauseActive = false;
				    Application.LoadLevel(Application.loadedLevelName);
				}
			}
		}	

		if (PauseButton.PauseActive == true)
		{
			if (Screen.height <= 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,340, panelWidth, panelHeigth), continueButton, "")) 
				{
					continueButtonPressed = true;
					PauseButton.PauseActive = false;
		
					// Time is restored here because the Continue path does not reload the scene.
					Time.timeScale = 1;
		
					PlayerPrefs.SetInt("showInterstitialAd", 0);
				}
			}
			
			if (Screen.height > 601)
			{
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,550, panelWidth, panelHeigth), continueButton, "")) 
				{
					continueButtonPressed = true;
					PauseButton.PauseActive = false;
		
					Time.timeScale = 1;
		
					PlayerPrefs.SetInt("showInterstitialAd", 0);
				}
			}
		}

		if (PauseButton.PauseActive == true)
		{
			// The snow button sits 250 pixels from the right edge and is always 100 pixels square,
			// whatever the screen size.
			if (GUI.Button (new Rect (Screen.width - 250, 50, 100, 100), snowButton, "")) 
			{
				// The counter goes 1, then 2 and resets to 0, so the pressed image shows after odd
				// presses and the released image after even ones.
				snowCounter += 1;
				
				if (snowCounter == 1)
				{
					snowButtonPressed = true;
				}
				
				else
				{
					snowButtonPressed = false;
				}
				
				if (snowCounter > 1)
				{
					snowCounter = 0;
				}
				
				print (snowCounter);
				print (snowButtonPressed);
				
				GameObject _gameObject = GameObject.Find ("Snow_WithSplash_Legacy_Prefab");
				
				if (snowActive == true)
				{
					_gameObject.SetActive(false);
					snowActive = false;
					
					// Saved so Start in the next scene restores the same choice.
					PlayerPrefs.SetInt("snowing", 0);
				}
				
				else if (snowActive == false)
				{
					// GameObject.Find skips inactive objects, so the deactivated snow prefab is
					// reached through its active parent instead. Every child of the parent is
					// switched on.
					GameObject systemObject = GameObject.Find("SnowingObject");
					PlayerPrefs.SetInt("snowing", 1);
					
					foreach (Transform child in systemObject.transform)
					{
						child.gameObject.SetActive(true);
					}
				
					snowActive = true;
				}
			}
		}
	}
}
