/*
 * Holding the mouse steers the paddle: a ray from the cursor sets its x within -12..12 and tilts
 * it, and the main camera's x and tilt follow. Before launch, the ball rides with the paddle. A
 * press and then a release sends the ball forward.
 */
using UnityEngine;

public class Paddle : MonoBehaviour {
	
	Ray ray;
	RaycastHit hit;
	
	/// <summary>
	/// Launch state: 0 waiting, 1 pressed, 2 launched. It is static, so OnDisable resets it for the
	/// next level.
	/// </summary>
	public static int initial = 0;
	
	public float rot = 0;
	
	public GameObject Ball;
	
	// Use this for initialization
	void Start () {
		rot = transform.rotation.y;
		Ball = GameObject.Find("Ball");
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if(initial < 2){
			if(Input.GetMouseButtonDown(0)) initial = 1;
			if(initial == 1 && Input.GetMouseButtonUp(0)){
				int viteza = 20;
				Vector3 vecVelocity = Ball.rigidbody.velocity;
				vecVelocity.z = viteza;
				Ball.rigidbody.velocity = vecVelocity;
				initial = 2;
			}
		}
		
	   if(Input.GetMouseButton(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit))
				if(hit.point.x < 12)
					if(hit.point.x > -12){
						transform.position = new Vector3(hit.point.x, transform.position.y, transform.position.z);
						// Writes the raw quaternion y component. For example, x = 10 gives rot -
						// 0.1.
						float rot_new_y = rot -.01f * transform.position.x;
						Quaternion newRot= transform.rotation;
						newRot.y = rot_new_y;
						transform.rotation = newRot;
						
				if(initial < 2){
				if(Ball != null)
					Ball.transform.position = new Vector3(hit.point.x, Ball.transform.position.y, Ball.transform.position.z);
				}
						
				float rot_new_y1 = -.01f * transform.position.x;
				Quaternion newRot1= Camera.main.transform.rotation;
				newRot1.y = rot_new_y1;
				Camera.main.transform.rotation = newRot1;
						
				float cam_new_x = transform.position.x;
				Vector3 newPos = Camera.main.transform.position;
				newPos.x = cam_new_x;
				Camera.main.transform.position = newPos;
				
				
					}
					
		}
		
	}
	
	void OnDisable()
	{
		initial = 0;
	}
}
