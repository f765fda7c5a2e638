/// <summary>
/// Toggles pause with the escape key, calling Pause or UnPause on the pause button under the NGUI
/// root depending on Stuff.paused. If that button isn't found, the inspector value stays.
/// </summary>
[System.Serializable]
public class menu_keys : UnityEngine.MonoBehaviour {
    public button_pause pausebutton;
    public menu_keys() {
    }
    public virtual void Start() {
        if (UnityEngine.GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause")) pausebutton = UnityEngine.GameObject.Find("NGUI_root/Camera/Anchor/Panel/Button_pause").GetComponent(typeof(button_pause)) as button_pause;
    }
    public virtual void Update() {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) if (!Stuff.paused) pausebutton.Pause(); else pausebutton.UnPause();
    }
}
