/*
 * Holds the store's selection that the repair button reads: the selected item's code and the
 * upgrade button, shown when the item is owned.
 */
[System.Serializable]
public class store_database : UnityEngine.MonoBehaviour
{
	public string selected_item = string.Empty;
	public UnityEngine.GameObject upgradebutton;
}
