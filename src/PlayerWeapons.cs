/*
 * Marks the player's weapon camera, which holds the weapon objects.
 */
[System.Serializable]
public class PlayerWeapons : UnityEngine.MonoBehaviour
{
}
