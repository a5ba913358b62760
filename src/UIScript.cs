using UnityEngine;




public class UIScript : MonoBehaviour {
	public GameObject panel; // I made the panel a public variable

	public void ExitbuttonOnclick(){ //script for the Exit button
		Application.Quit ();
	}

	public void panelVisible () // script  for the pause menu
	{
		// Toggles the panel: shown if hidden, hidden if shown.
		if (panel.activeSelf == false) {
			panel.SetActive (true);
		} else if (panel.activeSelf == true) {
			panel.SetActive(false);
		}
	}

}
