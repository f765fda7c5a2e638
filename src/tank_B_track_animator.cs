/*
 * Scrolls the track material of the tank_aim/tracks child along its texture v axis, in step with
 * the tank's rigidbody velocity.
 */
using UnityEngine;

[System.Serializable]
public class tank_B_track_animator : MonoBehaviour {

	public float total_velocity;
	public Material track_mat;
	
	public float track_roll;

	//=========================================================
	//=========================================================
	public virtual void Start () {
		
		track_mat = this.transform.Find("tank_aim/tracks").renderer.material;
	
	}

	//=========================================================	
	//=========================================================
	public virtual void Update () {
		
		// Uses the signed sum of the x and z speeds: velocity (10, 0, 5) adds 0.0225 per frame,
		// while (10, 0, -10) adds nothing. The step is per frame, not per second.
		total_velocity = (rigidbody.velocity.x + rigidbody.velocity.z)*0.0015f;
		track_roll = track_roll + total_velocity;

		track_mat.mainTextureOffset = new Vector2(0, track_roll);
	}
	//=========================================================
	//=========================================================
	
	
	
}
