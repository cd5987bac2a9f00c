using UnityEngine;

/// <summary>
/// Every scene change goes through here; the fade itself is not drawn (no renderer here).
/// </summary>
public class AutoFade : MonoBehaviour {
	
	void LoadLevel (int level) {
		Application.LoadLevel(level);
	}
}
