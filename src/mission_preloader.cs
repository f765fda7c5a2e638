/// <summary>
/// Within Start, forces a garbage collection, destroys the "_SuperSpawner" object if one exists,
/// then loads the "mission_loader" scene.
/// </summary>
[System.Serializable]
public class mission_preloader : UnityEngine.MonoBehaviour {
    public mission_preloader() {
    }
    public virtual void Start() {
        System.GC.Collect();
        if (UnityEngine.GameObject.Find("_SuperSpawner")) UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("_SuperSpawner"));
        UnityEngine.Application.LoadLevel("mission_loader");
    }
}
