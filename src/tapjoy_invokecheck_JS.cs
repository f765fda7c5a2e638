/*
 * CheckTapjoy raises Stuff.tapjoy_queried when the Tapjoy buffer flag is off and tap points may be
 * checked; nothing here lowers it.
 */
using UnityEngine;

[System.Serializable]
public class tapjoy_invokecheck_JS : MonoBehaviour {

	//=================================
	//=================================
	public virtual void Start () {
	
	
	}
	
	//=================================
	//=================================
	public virtual void CheckTapjoy(){
	if(!Stuff.tapjoy_OFF_buffer && Stuff.can_check_tappoints) Stuff.tapjoy_queried = true;
	}
	
	//=================================
}
