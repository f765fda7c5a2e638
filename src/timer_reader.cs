/// <summary>
/// Shows the shared timer's remaining seconds on this object's label each frame, and on the frame
/// the timer reads exactly zero it puts a localized subtitle up once.
/// </summary>
[System.Serializable]
public class timer_reader : UnityEngine.MonoBehaviour
{
	public timer timer_ref;

	public UILabel label;

	public bool bombsaway_subtitle_played;

	public UILabel subtitle;

	public virtual void Awake()
	{
		subtitle = UnityEngine.GameObject.Find("NGUI_root/Camera/Anchor/Panel/Subtitle").GetComponent(typeof(UILabel)) as UILabel;
	}

	public virtual void Start()
	{
		timer_ref = UnityEngine.GameObject.Find("Timer").GetComponent(typeof(timer)) as timer;
		label = GetComponent(typeof(UILabel)) as UILabel;
	}

	public virtual void Update()
	{
		// Any negative value blanks the label; for example 12 shows as ":  12s".
		if (timer_ref.time_remaining >= 0)
		{
			label.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(":  ", timer_ref.time_remaining), "s");
		}
		else
		{
			label.text = string.Empty;
		}
		// The flag stops the subtitle from being set again on every frame while the timer stays at
		// zero.
		if (timer_ref.time_remaining == 0 && !bombsaway_subtitle_played)
		{
			bombsaway_subtitle_played = true;
			subtitle.text = Language.Get("SUBTITLE_BOMBERS_BOMBSAWAY");
			Stuff.new_subtitle = true;
		}
	}

	public virtual void Main()
	{
	}
}
