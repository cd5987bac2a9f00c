using UnityEngine;

/// <summary>
/// Keeps the ball to the play area; leaving it loses one ball.
/// </summary>
public class Ball : MonoBehaviour {
	public Boundary boundary;
	public bool gameover = false;
	
	private Vector3 start;
	private info script_info;
	
	void Start () {
		start = transform.position;
		script_info = (info)Camera.main.GetComponent("info");
	}
	
	void Update () {
		if (gameover)
			return;
		// x within min.x..max.x and z within min.y..max.y.
		if (transform.position.x >= boundary.min.x && transform.position.x <= boundary.max.x)
			if (transform.position.z >= boundary.min.y && transform.position.z <= boundary.max.y)
				return;
		
		script_info.contor_mingii --;
		rigidbody.velocity = new Vector3(0, 0, 0);
		// With balls left it goes back to the start and the next release launches it again.
		if (script_info.contor_mingii > 0) {
			transform.position = start;
			Paddle.initial = 0;
		}
		else
			gameover = true;
	}
}
