using UnityEngine;



public class Camerascript : MonoBehaviour {
	public GameObject player;
	/// <summary>
	/// The camera's starting position is used as the offset added to the player position.
	/// </summary>
	private Vector3 offset;

	// Use this for initialization
	void Start () {
		offset = transform.position;


	}
	
	// Update is called once per frame
	void Update () {
		transform.position = player.transform.position + offset;
	
	}
}
