/// <summary>
/// Turns the object toward a target every frame and, while ready_to_fire is true (Start clears it),
/// launches bullets with random spread, a muzzle flash and a gunshot sound. Update calls Shoot on
/// each frame whose whole-second clock is not a multiple of cadence. Shoot counts time_wait_count
/// down by the frame time and fires only once it reaches zero and the mission isn't complete, then
/// rearms the countdown. Start falls back to a named scene object when no target is assigned.
/// </summary>
[System.Serializable]
public class mech_fire_gun : UnityEngine.MonoBehaviour {
    public bool ready_to_fire;
    public float damping;
    public UnityEngine.GameObject target;
    public UnityEngine.Transform bulletPrefab;
    public UnityEngine.Transform muzzleflash;
    public float speed;
    public object faireFeu;
    public float cadence;
    public UnityEngine.AudioClip gunshot;
    public float time_wait;
    public float time_wait_count;
    private float actual_time_wait;
    private UnityEngine.Vector3 adjusted_vector;
    public float normalSpread;
    private float actualSpread;
    public mech_fire_gun() {
        damping = 5;
        speed = 6000f;
        cadence = 4f;
        time_wait = 5;
        time_wait_count = 4;
        normalSpread = 0.05f;
    }
    public virtual void Start() {
        audio.clip = gunshot;
        ready_to_fire = false;
        actualSpread = normalSpread;
        actual_time_wait = time_wait;
        if (target == null) target = UnityEngine.GameObject.Find("Barrier_System/tank_target");
    }
    public virtual void Update() {
        transform.LookAt(target.transform);
        if (ready_to_fire) {
            int trunc = (int)UnityEngine.Time.time;
            // Example: with cadence 4, seconds 4, 8 and 12 give 0 and skip Shoot, so the countdown
            // pauses during those whole seconds.
            float rest = trunc % cadence;
            if (rest != 0) Shoot(trunc);
        }
    }
    public virtual void Shoot(object chrono) {
        // A frame that fires doesn't count down. The countdown starts at 4 from the constructor,
        // so the first shot waits about four seconds of Shoot calls.
        if (!(time_wait_count > 0) && !Stuff.mission_complete) {
            audio.Play();
            UnityEngine.Transform bullet = (UnityEngine.Transform)UnityEngine.Object.Instantiate(bulletPrefab, transform.position, transform.rotation);
            UnityEngine.Physics.IgnoreLayerCollision(12, 14, true);
            // Each of x and y gets an offset between -actualSpread and +actualSpread, because 1 -
            // 2*value spans -1 to 1 (±0.05 at the defaults). The vector is then scaled by speed
            // into a force.
            adjusted_vector = transform.forward + new UnityEngine.Vector3((1 - 2 * UnityEngine.Random.value) * actualSpread, (1 - 2 * UnityEngine.Random.value) * actualSpread, 0);
            bullet.rigidbody.AddForce(adjusted_vector * speed);
            UnityEngine.Transform flash = (UnityEngine.Transform)UnityEngine.Object.Instantiate(muzzleflash, transform.position, transform.rotation);
            faireFeu = chrono;
            // With time_wait 5, the next shot follows after 5 to 6 seconds of counted frames.
            time_wait_count = actual_time_wait + UnityEngine.Random.value;
        } else time_wait_count = UnityEngine.Mathf.Max(0, time_wait_count - UnityEngine.Time.deltaTime);
    }
}
