/*
 * Localizes the tutorial's labels. RefreshLanguage sets each label to the text of its key; labels
 * and keys are paired by index in the inspector.
 */
[System.Serializable]
public class localization_tutorial : UnityEngine.MonoBehaviour
{
	public UILabel[] labels;
	public string[] keys;

	public virtual void RefreshLanguage()
	{
		for (int i = 0; i < labels.Length; i++)
		{
			labels[i].text = Language.Get(keys[i]);
		}
	}
}
