/*
 * Scrolls the materials of optional right and left track children of tank_aim, both with one
 * accumulated offset driven by the rigidbody's horizontal speed. Start flags the tracks it finds,
 * so Update touches only those that exist.
 */
using UnityEngine;

[System.Serializable]
public class tank_track_animator : MonoBehaviour {

	public float total_velocity;
	public Material track_R;
	public Material track_L;
	
	public float track_roll;
	
	public bool has_R_track;
	public bool has_L_track;

	//=========================================================
	//=========================================================
	public virtual void Start () {
		
		if(transform.Find("tank_aim/right_track")){
		 	// renderer.material gives this renderer its own material copy, so scrolling affects
		 	// only this tank.
		 	track_R = this.transform.Find("tank_aim/right_track").renderer.material;
		 	has_R_track = true;
		}
		
		if(transform.Find("tank_aim/left_track")){
		 	track_L = this.transform.Find("tank_aim/left_track").renderer.material;
		 	has_L_track = true;
		}
		
	}

	//=========================================================	
	//=========================================================
	public virtual void Update () {
		
		if(has_R_track || has_L_track){
		
		// Abs keeps the offset growing in one direction: velocity (-10, 0, 4) gives |-6| x 0.0015
		// = 0.009 per frame. Both tracks get the same offset, so they scroll in step.
		total_velocity = Mathf.Abs(rigidbody.velocity.x + rigidbody.velocity.z)*0.0015f;
		track_roll = track_roll + total_velocity;
		
		if(has_R_track)track_R.mainTextureOffset = new Vector2(0, track_roll);
		if(has_L_track)track_L.mainTextureOffset = new Vector2(0, track_roll);
		}
	}
	//=========================================================
	//=========================================================
	
	
	
}
