using UnityEngine;

/// <summary>
/// Sits on a level's main camera: the crates and balls left in the level.
/// </summary>
public class info : MonoBehaviour {
	// MetalCrate.OnDestroy lowers it; Scor ends the level at 0.
	public int contor_cutii;
	// Ball lowers it; Scor shows the game-over buttons at 0.
	public int contor_mingii = 3;
	
	void Awake () {
		contor_cutii = FindObjectsOfType(typeof(MetalCrate)).Length;
	}
}
