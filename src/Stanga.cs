/*
 * On contact with an object named Ball, sets the Ball's x velocity to -20 and keeps its y and z.
 */
using UnityEngine;

public class Stanga : MonoBehaviour 
{
	public GameObject Ball;
	
	void OnCollisionEnter(Collision col)
	{
		if (col.collider.name == "Ball"){
			
			int viteza = -20;
			Vector3 vecVelocity = Ball.rigidbody.velocity;
			vecVelocity.x = viteza;
			Ball.rigidbody.velocity = vecVelocity;
			
		}
	}
}
