/*
 * Draws the instructions screen with Unity's immediate-mode GUI: a full-screen box, a Back button
 * to the Menu scene, labels for the rules and key bindings, and a footer button that opens a web
 * page. Every position, size and the body font size is a fraction of the current screen,
 * recomputed on each OnGUI call, so the layout follows the resolution.
 */
using UnityEngine;

public class Instructions : MonoBehaviour {

	private Vector2 scrollViewVector = Vector2.zero;
	
	public GUIStyle instructionsTextStyle;
	public GUIStyle instructionsHeaderStyle;
	public GUISkin guiSkin;

	void OnGUI(){	
		// The font size is set on each GUI pass so it tracks the screen height; at 800 pixels high
		// it is 20.
		instructionsTextStyle.fontSize = Screen.height / 40;

		// The content rectangle is the same size as the view, and this scroll view must be closed
		// by the EndScrollView call at the end of OnGUI.
		GUI.BeginScrollView(new Rect(0, 0, Screen.width, Screen.height), scrollViewVector, new Rect(0, 0, Screen.width, Screen.height));
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "MLMF - Instructions"); //background
		
		// GUI.Button returns true on the pass in which it is clicked, which then loads the scene
		// named "Menu".
		if(GUI.Button(new Rect(0, 0, Screen.width / 9, Screen.height / 7), "Back")){
			Application.LoadLevel("Menu");
		}

		// Instructions
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 4.50f, Screen.width, Screen.height), "- You need 2-6 players.", instructionsTextStyle);
		// Each label's top is Screen.height divided by a constant, so a smaller divisor places a
		// label lower; at 720 pixels high, 3.95 gives about 182 and 2.47 about 291.
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 3.95f, Screen.width, Screen.height), "- Each player must choose a token,", instructionsTextStyle);
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 3.55f, Screen.width, Screen.height), "- Take turns to throw the dice.", instructionsTextStyle);
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 3.18f, Screen.width, Screen.height), "- Move the dice the number of spaces shown " +
		                                                                                          "on the dice and follow the instructions on the " +
		                                                                                          "space where you land.", instructionsTextStyle);
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 2.88f, Screen.width, Screen.height), "- If you lend on a space where you have to answer a question, ", instructionsTextStyle);
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 2.65f, Screen.width, Screen.height), "  get another player to pick the relevant card, and read it to you.", instructionsTextStyle);	
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 2.47f, Screen.width, Screen.height), "- The first player to get to the Win! block is the winner.", instructionsTextStyle);
		
		// Buttons
		GUI.Label(new Rect(Screen.width / 2.2f, Screen.height / 2.20f, Screen.width, Screen.height), "Buttons", instructionsHeaderStyle);
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 1.87f, Screen.width, Screen.height), "W - Forward", instructionsTextStyle);
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 1.77f, Screen.width, Screen.height), "A - Left", instructionsTextStyle);
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 1.67f, Screen.width, Screen.height), "S - Back", instructionsTextStyle);
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 1.57f, Screen.width, Screen.height), "D - Right", instructionsTextStyle);
		GUI.Label(new Rect(Screen.width / 30, Screen.height / 1.47f, Screen.width, Screen.height), "T - Throw a dice", instructionsTextStyle);

		// Drawing the button with the skin's box style makes it look like a box while it still
		// reacts to clicks; its top sits at about 95% of the screen height.
		if(GUI.Button(new Rect(0, Screen.height / 1.05f, Screen.width, Screen.height / 7.19f), "2014 - Pelnovio Systems", guiSkin.box)){
			Application.OpenURL("http://www.pelnovio.example");
		}

		GUI.EndScrollView();
	
	}

	void Start () {
	}
	
	void FixedUpdate () {
	}
}
