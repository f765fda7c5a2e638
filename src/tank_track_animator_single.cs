/*
 * Scrolls the material of the tank_aim/tracks child by an offset that grows with the absolute sum
 * of the rigidbody's x and z velocity. It does nothing if that child is missing.
 */
using UnityEngine;

[System.Serializable]
public class tank_track_animator_single : MonoBehaviour {

	public float total_velocity;
	public Material track_R;

	
	public float track_roll;
	
	public bool has_track;


	//=========================================================
	//=========================================================
	public virtual void Start () {
		
		if(transform.Find("tank_aim/tracks")){
		 	track_R = this.transform.Find("tank_aim/tracks").renderer.material;
		 	has_track = true;
		}
		

		
	}

	//=========================================================	
	//=========================================================
	public virtual void Update () {
		
		if(has_track){
		
		// Example: velocity (3, 0, -8) adds |-5| x 0.0015 = 0.0075 per frame, with no
		// Time.deltaTime scaling.
		total_velocity = Mathf.Abs(rigidbody.velocity.x + rigidbody.velocity.z)*0.0015f;
		track_roll = track_roll + total_velocity;
		
		track_R.mainTextureOffset = new Vector2(0, track_roll);

		}
	}
	//=========================================================
	//=========================================================
	
	
	
}
