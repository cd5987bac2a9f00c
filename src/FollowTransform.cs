using UnityEngine;


public class FollowTransform : MonoBehaviour {
	public Transform targetTransform;
	public bool faceForward;

	private Transform thisTransform;
	
	// Use this for initialization
	void Start () {
		// Caches the transform so Update avoids fetching it each frame.
		thisTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		// targetTransform must be assigned.
		thisTransform.position = targetTransform.position;

		// Copies the facing direction as well.
		if( faceForward )
			thisTransform.forward = targetTransform.forward;
	}
}
