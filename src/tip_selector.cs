/// <summary>
/// Picks one of two tip tiers at random on Start and shows a random localized tip from that tier on
/// the attached label.
/// </summary>
[System.Serializable]
public class tip_selector : UnityEngine.MonoBehaviour
{
	public string[] high_tips;

	public string[] low_tips;

	public int selection;

	public int tier_selection;

	public UILabel text;

	public tip_selector() : 
		base()
	{
		high_tips = new string[4];
		low_tips = new string[5];
	}

	public virtual void Awake()
	{
		text = GetComponent(typeof(UILabel)) as UILabel;
	}

	public virtual void Start()
	{
		// With int bounds the upper one is excluded, so this yields 0 or 1 with even odds: 0 picks
		// a low tip and 1 a high tip.
		tier_selection = UnityEngine.Random.Range(0, 2);
		if (tier_selection == 0)
		{
			Select_LowTip();
		}
		else if (tier_selection > 0)
		{
			Select_HighTip();
		}
	}

	public virtual void Select_LowTip()
	{
		selection = UnityEngine.Random.Range(0, low_tips.Length);
		text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, low_tips[selection]);
	}

	public virtual void Select_HighTip()
	{
		selection = UnityEngine.Random.Range(0, high_tips.Length);
		text.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, high_tips[selection]);
	}

	/// <summary>
	/// Fills both arrays by key; the high array repeats two keys, so each of those has a one-in-two
	/// chance within its tier.
	/// </summary>
	public virtual void Main()
	{
		high_tips[0] = Language.Get("TIPS_HIGH_2");
		high_tips[1] = Language.Get("TIPS_HIGH_2");
		high_tips[2] = Language.Get("TIPS_HIGH_3");
		high_tips[3] = Language.Get("TIPS_HIGH_3");
		low_tips[0] = Language.Get("TIPS_LOW_0");
		low_tips[1] = Language.Get("TIPS_LOW_1");
		low_tips[2] = Language.Get("TIPS_LOW_2");
		low_tips[3] = Language.Get("TIPS_LOW_3");
		low_tips[4] = Language.Get("TIPS_LOW_4");
	}
}
