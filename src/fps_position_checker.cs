/*
 * Has an empty Update, so the component has no per-frame effect.
 */
using UnityEngine;

[System.Serializable]
public class fps_position_checker : MonoBehaviour 
{

	
	public virtual void Update ()
	{
	

	}

}
