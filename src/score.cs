using UnityEngine;

/// <summary>
/// One per LevelN scene. The level is won once the knocked-down blocks reach 40% of the level's total
/// (where bomb's score bar is full), and lost when the shots run out below that. Either way the result
/// comes after waitTime seconds of game time, so the building can settle and the last ball can still
/// knock blocks down.
/// </summary>
public class score : MonoBehaviour {

	// Bolum bitti: atis yok. Tamamen bitti: sonuc kaydedildi. Kaybedildi: toplar bitti.
	public static bool bolumBitti;
	public static bool bolumTamamenBitti;
	public static bool bolumKaybedildi;
	public static int maxScore;

	public float waitTime = 3f;
	float timer;

	void Start () {

		// Statics outlive scene loads, so every level starts from zero here.
		bolumBitti = false;
		bolumTamamenBitti = false;
		bolumKaybedildi = false;
		pointsystem.point = 0;

		maxScore = 0;
		foreach (pointsystem block in FindObjectsOfType<pointsystem>())
		{
			maxScore += block.points;
		}
	}

	void Update () {

		if (bolumTamamenBitti || bolumKaybedildi)
		{
			return;
		}

		if (pointsystem.point >= maxScore * 0.4f)
		{
			bolumBitti = true;
		}

		// Binanin oturmasi icin bekle.
		if (bolumBitti || ReaminingBombCounter.remainingBalls == 0)
		{
			timer += Time.deltaTime;
		}

		if (timer < waitTime)
		{
			return;
		}

		if (bolumBitti)
		{
			bolumTamamenBitti = true;
			// Application.loadedLevelName is "Level<N>".
			int level = int.Parse(Application.loadedLevelName.Substring(5));
			PlayerPrefs.SetInt("Level" + level + "score", pointsystem.point);
			PlayerPrefs.SetInt("Level" + level, 1);
			// completedLevels keeps levels 1 to 20 only.
			if (level <= completedLevels.levels.Length)
			{
				completedLevels.setLevel(level);
			}
		}
		else
		{
			bolumKaybedildi = true;
		}
	}
}
