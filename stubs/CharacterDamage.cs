// Stand-in for the FPS asset's enemy health script: only the count of enemies killed.
using UnityEngine;

public class CharacterDamage : MonoBehaviour {

	public static int deadCount;
}
