/// <summary>
/// Plays the "run_45R" clip on the object's exSpriteAnimation component as soon as the object
/// starts.
/// </summary>
[System.Serializable]
public class menu_playanim : UnityEngine.MonoBehaviour {
    public exSpriteAnimation ex_SpriteAnimation;
    public menu_playanim() {
    }
    public virtual void Start() {
        ex_SpriteAnimation = gameObject.GetComponent(typeof(exSpriteAnimation)) as exSpriteAnimation;
        ex_SpriteAnimation.Play("run_45R");
    }
}
