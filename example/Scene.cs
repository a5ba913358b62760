// The start, doing the engine's part: builds the scene, runs a frame for each line of standard input.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Scene {
	public GameObject player, cam, ball, goal, label, sign, panel, ui;

	/// <summary>
	/// Shared static state (the object list, quit flag and held input) is reset first, so a new
	/// Scene does not see anything left behind by an earlier one. Awake and then Start go out only
	/// after every object is built and wired, so the references set here are already in place.
	/// </summary>
	public Scene () {
		GameObject.all.Clear ();
		Application.quit = false;
		Input.held = new string[0];
		player = new GameObject ("Player");
		player.AddComponent<Collider2D> ();
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<Animator> ();
		player.AddComponent<Runscript> ();
		cam = new GameObject ("Camera");
		cam.transform.position = new Vector3 (0, 0, -10);
		cam.AddComponent<Camerascript> ().player = player;
		ball = new GameObject ("Ball");
		ball.tag = "Ball";
		ball.transform.position = new Vector3 (0, 2, 0);
		ball.AddComponent<Collider2D> ();
		ball.AddComponent<ballmove> ();
		label = new GameObject ("Label");
		label.AddComponent<Text> ();
		sign = new GameObject ("Sign");
		sign.SetActive (false);
		goal = new GameObject ("Goal");
		goal.AddComponent<AudioSource> ();
		Goal_Script g = goal.AddComponent<Goal_Script> ();
		g.Scrlbl = label;
		g.sign = sign;
		// Six portals tagged "portals" sit at height 5, spaced 3 apart: i=0 gives x=-8 and i=5
		// gives x=7.
		for (int i = 0; i < 6; i++) {
			GameObject p = new GameObject ("Portal" + i);
			p.tag = "portals";
			p.transform.position = new Vector3 (i * 3 - 8, 5, 0);
			p.AddComponent<portal_script> ();
		}
		panel = new GameObject ("Panel");
		panel.SetActive (false);
		ui = new GameObject ("UI");
		ui.AddComponent<UIScript> ().panel = panel;
		Call ("Awake");
		Call ("Start");
	}

	/// <summary>
	/// Stands in for message sending: each component of o whose type has an instance method with
	/// this name, public or not, gets it invoked with args, and other components are skipped.
	/// </summary>
	static void Send (GameObject o, string message, params object[] args) {
		foreach (Component c in o.components) {
			MethodInfo m = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke (c, args);
		}
	}

	static void Call (string message) {
		foreach (GameObject o in GameObject.all) Send (o, message);
	}

	/// <summary>
	/// Each whitespace-separated word is one event. "A&gt;B" delivers OnTriggerEnter2D to object B
	/// with A's Collider2D; "Ball&gt;Goal", for example, hands the goal the ball's collider. Any
	/// other word is sent to the UI object as a method name. The previous words are kept in
	/// Input.last first.
	/// </summary>
	public void Frame (string line) {
		Input.last = Input.held;
		Input.held = line.Split ();
		foreach (string w in Input.held) {
			string[] a = w.Split ('>');
			if (a.Length > 1) Send (GameObject.all.Find (o => o.name == a[1]), "OnTriggerEnter2D", GameObject.all.Find (o => o.name == a[0]).GetComponent<Collider2D> ());
			else Send (ui, w);
		}
		// FixedUpdate runs first, then only the player moves, by velocity times a 0.02 step:
		// velocity (5, 0) adds 0.1 to x. Update runs after that.
		Call ("FixedUpdate");
		Vector2 v = player.GetComponent<Rigidbody2D> ().velocity;
		player.transform.position += new Vector3 (v.x * 0.02f, v.y * 0.02f, 0);
		Call ("Update");
		MonoBehaviour.Resume ();
	}

	public override string ToString () {
		string s = "player " + player.transform.position + " scale " + player.transform.localScale.x + " velocity " + (Vector3)player.GetComponent<Rigidbody2D> ().velocity;
		foreach (var p in player.GetComponent<Animator> ().parameters) s += " " + p.Key + " " + p.Value;
		return s + " camera " + cam.transform.position + " ball " + ball.transform.position + " " + label.GetComponent<Text> ().text
			+ " sign " + sign.activeSelf + " panel " + panel.activeSelf + " sounds " + goal.GetComponent<AudioSource> ().played;
	}

	/// <summary>
	/// Stops at end of input or once a frame sets Application.quit, and prints the state after
	/// every frame, including the one that quits.
	/// </summary>
	public static void Run (Scene scene, TextReader input) {
		string line;
		while (!Application.quit && (line = input.ReadLine ()) != null) {
			scene.Frame (line);
			Console.WriteLine (scene);
		}
	}

	static void Main () {
		Run (new Scene (), Console.In);
	}
}
