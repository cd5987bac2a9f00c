using UnityEngine;

public class Score_button : MonoBehaviour {
	Ray ray;
	RaycastHit hit;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Raycasts every frame, so the highlight follows the pointer without a click.
		if(Physics.Raycast(ray, out hit) && hit.transform.name == "Score") renderer.material.color = Color.red;
			else
				renderer.material.color = Color.white;
					
	}
}
