/*
 * Shows the tutorial's touch-control buttons. SetupControls waits one frame, then shows each button
 * whose input item is bound (id not empty) and hides the others; inputs and buttons are paired by
 * index in the inspector.
 */
using System.Collections;

[System.Serializable]
public class NGUI_setup_script_Tutorial : UnityEngine.MonoBehaviour
{
	public InputItem[] inputs;
	public UnityEngine.GameObject[] buttons;

	public virtual IEnumerator SetupControls()
	{
		yield return null;
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].SetActive(inputs[i].id != string.Empty);
		}
	}
}
