/*
 * Builds two towers of physics-driven unit cubes when the scene starts, and logs each left mouse
 * click.
 */
using UnityEngine;

public class summonBuilding : MonoBehaviour 
{
	void Start () 
	{
		// First tower: 12 layers of 5 by 5 cubes (300 cubes) at x 10–14, y 0–11, z 5–9.
		for(int i=0;i<12;i++)
		{
			for(int j=10;j<15;j++)
			{
				for(int k=5;k<10;k++)
				{
					GameObject cube =GameObject.CreatePrimitive(PrimitiveType.Cube);
					cube.AddComponent<Rigidbody>();
					cube.transform.position=new Vector3(j,i,k);
				}
			}
		}

		// Second tower: 10 layers of 5 by 5 cubes (250 cubes) at x 20–24, z 15–19.
		for(int i=0;i<10;i++)
		{
			for(int j=20;j<25;j++)
			{
				for(int k=15;k<20;k++)
				{
					GameObject cube =GameObject.CreatePrimitive(PrimitiveType.Cube);
					cube.AddComponent<Rigidbody>();
					cube.transform.position=new Vector3(j,i,k);
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			Debug.Log("Pressed left click.");
						
				}
		}
	}
