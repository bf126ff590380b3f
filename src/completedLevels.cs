using UnityEngine;

public class completedLevels : MonoBehaviour {

    // Think 20 as maximum levels for now
    public static int level1= 0, level2=0, level3=0, level4=0, level5=0, level6=0, level7=0,
        level8=0, level9=0, level10=0, level11=0, level12=0, level13=0, level14=0, level15=0,
        level16=0, level17=0, level18=0, level19=0, level20=0;
    /// <summary>
    /// The index is the level number minus one. setLevel never sets the level1 to level20 fields.
    /// </summary>
    public static int[] levels= new int[20];

	// Use this for initialization
	void Start () {
        
		
	}

    // set completed levels
    public static void setLevel(int indis)
    {
        // indis must be 1 to 20, or this throws IndexOutOfRangeException.
        levels[indis-1] = 1;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
