/*
 * Each frame, raises the main camera by 7 units per second until y reaches 20. It also pulls the
 * camera back by 10 units per second until z reaches -26. Once both are met, the component
 * disables itself.
 */
using UnityEngine;

public class intro_camera : MonoBehaviour {
	

	
	// Update is called once per frame
	void Update () {
		if(Camera.main.transform.position.y < 20){
			float cam_y = Camera.main.transform.position.y + 7 * Time.deltaTime;
			Vector3 newPos = Camera.main.transform.position;
			newPos.y = cam_y;
			Camera.main.transform.position = newPos;
		}
		if(Camera.main.transform.position.z > -26){
			float cam_z = Camera.main.transform.position.z - 10 * Time.deltaTime;
			Vector3 newPos = Camera.main.transform.position;
			newPos.z = cam_z;
			Camera.main.transform.position = newPos;
		}
		if(Camera.main.transform.position.y >= 20 && Camera.main.transform.position.z <= -26) this.enabled = false;
	}
}
