/*
 * Draws the pause and end-of-level menus as immediate-mode GUI buttons. Which buttons appear
 * depends on the static flags score.bolumTamamenBitti, score.bolumKaybedildi and
 * PauseButton.PauseActive. On every OnGUI pass each button reloads its pressed and released
 * textures and picks one by its pressed flag, which a click sets just before the button acts.
 * Button Y positions are fixed pixel offsets, with one set for screens up to 601 pixels tall and
 * another for taller screens. The snow toggle keeps its state both in the static snowActive and in
 * the PlayerPrefs key "snowing", which Start reads back so the choice survives scene loads.
 */
using UnityEngine;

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
	/// Static, so other scripts and later scenes share it, and Start resyncs it from PlayerPrefs
	/// "snowing" in each new scene.
	/// </summary>
	static public bool snowActive;
	bool objectiveComplete;
	
	// Sayac
	int snowCounter;
	
	void Start()
	{
		objectiveComplete = false;

		// Any stored value other than 0 or 1 leaves snowActive at whatever the static field
		// already held, which is false if nothing has set it.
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
		if(PlayerPrefs.GetInt("snowing") == 0)
		{
			// The objectiveComplete guard lets this block run at most once in the object's
			// lifetime.
			if(objectiveComplete == false)
			{
				GameObject snowPrefab = GameObject.Find ("Snow_WithSplash_Legacy_Prefab");
				
				objectiveComplete = true;
			}
		}
		
	}
	
	
	void OnGUI ()
	{
		// Screen.width / 5 divides integers before converting to float, so a width of 1023 gives
		// 204. The height uses float division, so 768 / 7f is about 109.7.
		float panelWidth = Screen.width / 5;
		float panelHeigth = Screen.height / 7f;

		// Textler
		var nextLevelPressed = Resources.Load ("NextLevelButtonPressed", typeof(Texture)) as Texture;
		var nextLevelReleased = Resources.Load ("NextLevelButtonReleased", typeof(Texture)) as Texture;
		
		var menuPressed = Resources.Load ("ReturnToMenuButtonPressed", typeof(Texture)) as Texture;
		var menuReleased = Resources.Load ("ReturnToMenuButtonReleased", typeof(Texture)) as Texture;
		
		var selectLevelPressed = Resources.Load ("SelectLevelButtonPressed", typeof(Texture)) as Texture;
		var selectLevelReleased = Resources.Load ("SelectLevelButtonReleased", typeof(Texture)) as Texture;
		
		var continuePressed = Resources.Load ("ContinueButtonPressed", typeof(Texture)) as Texture;
		var continueReleased = Resources.Load ("ContinueButtonReleased", typeof(Texture)) as Texture;
		
		var restartPressed = Resources.Load ("RestartButtonPressed", typeof(Texture)) as Texture;
		var restartReleased = Resources.Load ("RestartButtonReleased", typeof(Texture)) as Texture;
		
		var snowPressed = Resources.Load ("SnowButtonPressed", typeof(Texture)) as Texture;
		var snowReleased = Resources.Load ("SnowButtonReleased", typeof(Texture)) as Texture;
		
		// A pressed flag only turns true on its own button's click and is never cleared here. Each
		// new scene's instance therefore starts with every button showing its released texture.
		if (nextLevelButtonPressed == false)
		{
			nextLevelButton = nextLevelReleased;
			
		}
		
		else
		{
			nextLevelButton = nextLevelPressed;
		}
		
		if (menuButtonPressed == false)
		{
			menuButton = menuReleased;
		}
		
		else
		{
			menuButton = menuPressed;
		}
		
		if (selectLevelButtonPressed == false)
		{
			selectLevelButton = selectLevelReleased;
		}
		
		else
		{
			selectLevelButton = selectLevelPressed;
		}
		
		if (continueButtonPressed == false)
		{
			continueButton = continueReleased;
		}
		
		else
		{
			continueButton = continuePressed;
		}
		
		if (restartButtonPressed == false)
		{
			restartButton = restartReleased;
		}
		
		else
		{
			restartButton = restartPressed;
		}
		
		if (snowButtonPressed == false)
		{
			snowButton = snowReleased;
		}
		
		else
		{
			snowButton = snowPressed;
		}
		
		// Eger level sonuncu level degilse ve oyun bittiyse, next level buttonu aktif yapiliyor.
		if (Application.loadedLevelName != "Level25")
		{
			if (score.bolumTamamenBitti == true)
			{
				// The 601-pixel split picks between two fixed layouts: at a height of 600 this
				// button sits at y 120, and at 720 it sits at y 220.
				if (Screen.height <= 601)
				{
				
					// The x value centres the panel: for a width of 800, panelWidth is 160 and x
					// is 400 - 80 = 320.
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
					// Clearing the static pause flag before loading the menu keeps the next scene
					// from starting with PauseActive still true.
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

		// After a lost level, the select-level button sits higher than after a completed one (150
		// or 250 instead of 240 or 400), because no next-level button is drawn above it.
		if (score.bolumKaybedildi == true)
		{			
			if (Screen.height <= 601)
			{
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
					// Restart clears pause and reloads the current scene by name, which resets
					// every non-static field in it.
					PauseButton.PauseActive = false;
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
				// Continue restores Time.timeScale to 1 and writes showInterstitialAd = 0, the
				// same steps ContinueButton.OnMouseDown performs.
				if (GUI.Button (new Rect (Screen.width/2 - panelWidth / 2,340, panelWidth, panelHeigth), continueButton, "")) 
				{
					continueButtonPressed = true;
					PauseButton.PauseActive = false;
		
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
			// The snow button uses a fixed 100 by 100 pixel rectangle 250 pixels from the right
			// edge, with no height-based variant.
			if (GUI.Button (new Rect (Screen.width - 250, 50, 100, 100), snowButton, "")) 
			{
				snowCounter += 1;
				
				if (snowCounter == 1)
				{
					snowButtonPressed = true;
				}
				
				else
				{
					snowButtonPressed = false;
				}
				
				// Traced: click 1 makes the counter 1, so the flag is true; click 2 makes it 2, so
				// the flag is false and the counter resets to 0; click 3 makes it 1 again.
				if (snowCounter > 1)
				{
					snowCounter = 0;
				}
				
				print (snowCounter);
				print (snowButtonPressed);
				
				GameObject snowPrefab = GameObject.Find ("Snow_WithSplash_Legacy_Prefab");
				
				// Turning snow off deactivates the object found by this name. Turning it on
				// instead activates each child of SnowingObject. Both branches store the new state
				// in PlayerPrefs "snowing".
				if (snowActive == true)
				{
					snowPrefab.SetActive(false);
					snowActive = false;
					
					PlayerPrefs.SetInt("snowing", 0);
				}
				
				else if (snowActive == false)
				{
					GameObject snowingObject = GameObject.Find("SnowingObject");
					PlayerPrefs.SetInt("snowing", 1);
					
					foreach (Transform child in snowingObject.transform)
					{
						child.gameObject.SetActive(true);
					}
				
					snowActive = true;
				}
			}
		}
	}
}
