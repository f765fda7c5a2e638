/*
 * Moves the tank along a named iTweenPath over 20 seconds after a one-second delay, facing along
 * the path with easeOutSine. When the move completes, ReadyFire raises Stuff.take_out_tank.
 */
using UnityEngine;

[System.Serializable]
public class tank_control : MonoBehaviour {


	public string path_name;
	public int path_ID;
	public bool path_set;


	//=======================================
	//=======================================

	public virtual void Start () {
		
		iTween.Init(this.gameObject);
		
		
		// path_name must name an iTweenPath in the scene; iTween calls ReadyFire by name on this
		// object when the move completes.
		iTween.MoveTo(this.gameObject, iTween.Hash( 
	                        "path", iTweenPath.GetPath(path_name), 
	                        "time", 20,
	                        "delay", 1,
	                          "orienttopath", true,  "lookahead",0.05f, 
	                     "easetype", iTween.EaseType.easeOutSine, "oncomplete", "ReadyFire"));
	  
	  
	 
	}

	//=======================================
	//=======================================
	public virtual void ReadyFire(){
		Stuff.take_out_tank = true;

	}
	//=======================================
	//=======================================
	

	
}
