using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Score lives only in this component, so each goal object keeps its own count.
/// </summary>
public class Goal_Script : MonoBehaviour {
	private int score = 0;
	public GameObject Scrlbl;
	public GameObject sign;
	private Text text;

	// Use this for initialization
	void Awake () {
		text = Scrlbl.GetComponent<Text> ();
	}

	// when the ball enter the goal's trigger
	void OnTriggerEnter2D(Collider2D ball)
	{
		if (ball.tag == "Ball") {
			// Each ball entry starts its own coroutine, so overlapping goals each hide the sign
			// four seconds after their own entry.
			StartCoroutine(Scored());
		}
	}

	// Update is called once per frame
	void Update () {
		// The label is rebuilt from score every frame rather than only when a goal is scored.
		text.text = "Score:" + score;
	}

	// when the ball enters the trigger play sound then ++score
	IEnumerator Scored()
	{
		score++;
		audio.Play ();
		sign.SetActive (true);
		yield return new WaitForSeconds(4);
		sign.SetActive (false);
	}
}
