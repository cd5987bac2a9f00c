/*
 * Crate that breaks after enough ball hits or when pushed out of the playfield. Each break adds 10
 * to the shared score, spawns an explosion that is removed after 2 seconds, and plays a sound if
 * SUNET is 1. Destruction lowers the crate counter on the main camera's info component.
 */
using UnityEngine;

public class MetalCrate : MonoBehaviour
{
	/// <summary>
	/// Hit count. The first two hits only recolor the crate, so the third ball hit destroys it.
	/// </summary>
	public int lovit = 0;
	public AudioClip distrus;
	public GameObject explosion;
	
	public info script_info;
	
	// Use this for initialization
	void Start () {
		script_info = (info)Camera.main.GetComponent("info");
	}
	
	// Update is called once per frame
	void Update () {
		// Returns while the crate is inside x -15..15 and z -18..21. Anywhere past that box, the
		// crate is scored and destroyed.
		if ( this.rigidbody.transform.position.x >= -15) 
			if ( this.rigidbody.transform.position.x <= 15) 
				if ( this.rigidbody.transform.position.z <= 21) 
					if ( this.rigidbody.transform.position.z >= -18) 
						return;
		
		Scor.puncte += 10;
		if(PlayerPrefs.GetInt("SUNET") == 1) 
			AudioSource.PlayClipAtPoint(distrus, new Vector3(transform.position.x, transform.position.y + 5, Camera.main.transform.position.z));
			Destroy (Instantiate(explosion, transform.position, Quaternion.identity), 2);			
			Destroy(gameObject);
	}

	void OnCollisionEnter(Collision col)
	{
		// This tag check governs the whole if/else below, so only colliders tagged Ball count as
		// hits.
		if (col.collider.tag == "Ball") 

		if(lovit < 2){
			lovit = lovit + 1;
			if (lovit == 1) renderer.material.color = new Color(199f/255f,192f/255f,183f/255f);
			if (lovit == 2) renderer.material.color = new Color(169f/255f,162f/255f,155f/255f);
		}else{
			Scor.puncte += 10;
			Destroy (Instantiate(explosion, transform.position, Quaternion.identity), 2);
			if(PlayerPrefs.GetInt("SUNET") == 1) 
				AudioSource.PlayClipAtPoint(distrus, new Vector3(transform.position.x, transform.position.y + 5, Camera.main.transform.position.z));
			Destroy(gameObject);
		}
		
	}
	
	void OnDestroy()
	{
		script_info.contor_cutii --;
	}

}
