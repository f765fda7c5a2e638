/*
 * Each frame copies the y component of the turrent_turn transform's rotation quaternion into this
 * object's rotation, leaving x, z and w as they were.
 */
using UnityEngine;

[System.Serializable]
public class tank_B_turret_turn : MonoBehaviour {

	public Transform turrent_turn;

	//=========================================================	
	//=========================================================
	public virtual void Update () {
		
		var matchY = turrent_turn.transform.rotation.y;
		var copyRot = this.transform.rotation;
			copyRot.y = matchY;
		
		
			transform.rotation = copyRot;
	}
	//=========================================================
	//=========================================================
	
}
