/*
 * Holds one public boolean, rk, and has no behavior of its own.
 */
using UnityEngine;

[System.Serializable]
public class in_shadow : MonoBehaviour 
{


public bool rk;


}
