/*
 * Spins the object about its own z axis at 720 degrees per second, two turns a second.
 */
using UnityEngine; 

[System.Serializable]

public class aircraft_forcefield_spin : MonoBehaviour
{
	public virtual void Update()
	{
		transform.Rotate (0,0,Time.deltaTime*720);
	}
}
