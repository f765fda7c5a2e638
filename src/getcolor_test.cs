/*
 * Has an empty Start, so the component does nothing when it starts.
 */
using UnityEngine;

[System.Serializable]
public class getcolor_test : MonoBehaviour 
{


	public virtual void Start ()
	{      

	}
	
}
