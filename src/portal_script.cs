using UnityEngine;

public class portal_script : MonoBehaviour {
	
	GameObject[] portals;
	int port;

	// Use this for initialization
	void Start () {
		portals = GameObject.FindGameObjectsWithTag("portals");
	}
	
	// Update is called once per frame
	void Update () {
	 
	}
	void OnTriggerEnter2D(Collider2D ball)
	{
		if (ball.tag == "Ball") {
			TransferBall();
		}
	}
	void TransferBall()
	{
		// Random.Range with ints returns 0 to 5, so at least six objects tagged "portals" are
		// needed. The chosen one may be this portal.
		port = Random.Range(0,6);
		Vector2 loc = portals[port].transform.position;
		// Moves the first object tagged "Ball", not necessarily the collider that entered.
		GameObject.FindGameObjectWithTag ("Ball").transform.position = loc;


	}
}
