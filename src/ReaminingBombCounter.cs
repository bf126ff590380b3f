/*
 * Holds a shared static count, starting at 25, needing no instance.
 */
using UnityEngine;



public class ReaminingBombCounter : MonoBehaviour {


	public static int remainingBalls = 25;


}
