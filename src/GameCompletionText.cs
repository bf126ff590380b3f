using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Shows the end-of-game message, slides it into view and reports the achievement and summed score
/// while score.bolumTamamenBitti is true.
/// </summary>
public class GameCompletionText : MonoBehaviour {

	// Toplam skor
	int totalScore;

	// Seviyelerin sayisi
	int levelCounter;
	int numberOfLevels = 25;

	// Yazinin hareket etme hizi.
	float textMoveSpeed = 0.5f;

	string gameFinished = "ACHIEVEMENT_ID_PLACEHOLDER";
	string leaderboard = "LEADERBOARD_ID_PLACEHOLDER";

	void Start () 
	{
		// Google Play Games sistemini null hatasi almamak icin ayagi kaydina aliyoruz.
		PlayGamesPlatform.Activate();

		transform.position = new Vector3 (0.31f , 1.4f , 0);
	}
	
	/// <summary>
	/// This runs every frame while the flag is set, so the sum is recomputed and both reports are
	/// sent again each frame.
	/// </summary>
	void Update() 
	{
		/* Eger seviyeler bitti ise... */
		if (score.bolumTamamenBitti == true)
		{
			// Ekleme fonk calistir.
			additionOfScores();

			if (Social.localUser.authenticated)
			{
				/* Google Play Games hesabina bagli ise bu fonksiyonu gerceklestir. */
				Social.ReportProgress(gameFinished, 100, (bool success) => {
				});

				// Receive our current score from playerprefs. Send it to the leaderboard.
				Social.ReportScore(totalScore, leaderboard, (bool success) => {
				});
			}
			
			// Seviyeleri bitirdikten sonra
			GameCompleted();
			
			// Text in:
			GetComponent<GUIText>().text = "            Congratulations! \nYou have completed Building Destroy \n   Stay tuned for more free levels!";
		}

	}
	
	void GameCompleted()
	{
		// The text stops once it is below y 0.85. From 1.4 at 0.5 per second, that takes about 1.1
		// seconds.
		if (transform.position.y > 0.85f)
		{
			// Hareket it.
			transform.Translate(Vector3.down * Time.deltaTime * textMoveSpeed);
		}
	}

	//* Eklenti Fonksiyonu: Yapilan her levelden skor alip, eklemek icin yapan fonksiyon */
	void additionOfScores()
	{
		// Score ekleme fonksiyonu icin gerekli olan baslangic.
		levelCounter = 0;
		// The loop reads the keys Level0score through Level25score, 26 reads in all. A missing key
		// adds 0.
		totalScore = 0;

		// Eger level sayisi, toplam level sayisindan az ise
		while (levelCounter < numberOfLevels + 1)
		{
			// Level 1, 2 ... sirali biteni toplaya toplaya gel.
			totalScore += PlayerPrefs.GetInt ("Level" + levelCounter.ToString() + "score");
			// Yeni seviyeye yukselt.
			levelCounter += 1;
		}

		// LOGU BAS
		Debug.Log (totalScore);

		// Skor'u playerPrefs icinde kayit et.
		PlayerPrefs.SetInt("totalScoreofAllTime",totalScore);
	}
}
