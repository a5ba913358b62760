using UnityEngine;

public class Runscript : MonoBehaviour {




	public float maxspeed = 5f;
	bool right = true;
	private Animator anim;
	public float jumpf = 100; //jump force
	public bool djump = true;



	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}



	// Update is called once per frame
	void FixedUpdate () {
		// get data from the player's rigidbody's y-axis speed and add it to animator
		 anim.SetFloat ("vspeed", rigidbody2D.velocity.y);

		//store "horizontal" into move var
		float move = Input.GetAxis ("Horizontal");
		anim.SetFloat ("speed", Mathf.Abs (move)); //get move absolue value and add it to animator


		// Only x is replaced; y velocity is kept so gravity and jump forces still act.
		rigidbody2D.velocity = new Vector2(maxspeed*move,rigidbody2D.velocity.y); // this is reponsible for the movement

		//responsible for locking the side the sprite will face towards
		if (move > 0 && !right) {
			Flip();
		}else if (move < 0 && right){
			Flip ();
		} 
		//This puts the player back to the middle of the play area.
		if (Input.GetKey (KeyCode.Space)) {
			// While Space is held, the player is moved here on every physics step.
			transform.position = new Vector3(0,-1,0);
		}
	}


	//Double Jump script
	void Update(){
		if (Input.GetKeyDown (KeyCode.UpArrow) && djump == true) {
			// Force is jumpf times seven, e.g. 700 with the default 100. djump is never cleared
			// here, so every press adds force.
			rigidbody2D.AddForce (new Vector2(0, jumpf*7));
		}
		else if (Input.GetKeyDown (KeyCode.DownArrow)) {
			anim.SetTrigger("isCrouch");
		}
		float move = Input.GetAxis ("Horizontal");
		
		//responsible for locking the side the sprite will face towards
		if (move > 0 && !right) {
			Flip();
		}else if (move < 0 && right){
			Flip ();
		} 

	}



	//sprite will be fliped to the side indicated
	void Flip()
	{
		// right must stay in step with the sign of the x scale, so flip only through here.
		right = !right;
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}
}
