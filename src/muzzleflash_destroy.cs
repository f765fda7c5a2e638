/// <summary>
/// Destroys its object one second after it starts, or at once if the game is paused when it starts.
/// The wait follows scaled time.
/// </summary>
[System.Serializable]
public class muzzleflash_destroy : UnityEngine.MonoBehaviour {
    public muzzleflash_destroy() {
    }
    public virtual System.Collections.IEnumerator Start() {
        if (!Stuff.paused) {
            yield return new UnityEngine.WaitForSeconds(1);
            UnityEngine.Object.Destroy(gameObject);
        } else UnityEngine.Object.Destroy(gameObject);
    }
}
