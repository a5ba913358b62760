using UnityEngine;

public class ballmove : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
	if (Input.GetKey (KeyCode.Space)) {
			// Held Space moves the ball here each physics step, alongside the player reset.
			transform.position = new Vector3(3,4,0);
		}
		  
	}
}
