/*
 * Shows or hides a board marker every frame by matching the color, square number and detour branch
 * parsed from its game object's name against the shared GameState progress of the player and
 * computer pieces. Start must run first, since it fills the parsed fields and caches the renderer
 * and light that Update toggles. Update also writes GameState, clamping progress to 67 and naming
 * the winner once a piece passes totalBlocks.
 */
using System;
using UnityEngine;

public class Piece : MonoBehaviour
{
	public string[] nameParts;
	public string name = string.Empty;
	public string color = string.Empty;
	public int number = -1;
	public int detourNumber = -1;
	public MeshRenderer meshRenderer;
	public Light halo;

	void Start ()
	{
		name = gameObject.name;
		// Names split on underscores: two parts give color and square, three parts add a detour
		// segment, and any other count leaves number at -1 with the whole name as color.
		nameParts = name.Split ('_');

		if (nameParts.Length == 2) {
			color = nameParts [0];
			number = int.Parse (nameParts [1]);
		} else if (nameParts.Length == 3) {
			color = nameParts [0];
			
			// A one-character middle part means detour 0; otherwise only its second character is
			// parsed as a digit, so "d2" gives 2 and later characters are ignored.
			if (nameParts [1].Length == 1) {
				detourNumber = 0;
			} else {
				detourNumber = int.Parse (nameParts [1].ToCharArray () [1].ToString ());
			}

			number = int.Parse (nameParts [2]);
		} else {
			color = gameObject.name;
		}

		meshRenderer = gameObject.GetComponent<MeshRenderer> ();
		halo = gameObject.GetComponent<Light> ();
	}
	
	void Update ()
	{
		// Markers with number -1 light while that side's progress is below 1 and it is not on a
		// detour.
		if ((color == GameState.pieceColor && number == -1 && GameState.pieceProgress < 1 && !GameState.isDetour) || (color == GameState.computerPieceColor && number == -1 && GameState.computerPieceProgress < 1 && !GameState.isComputerDetour)) {
			meshRenderer.enabled = true;
			halo.enabled = true;
		} else if (color == GameState.pieceColor && number == 67 && GameState.pieceProgress > GameState.totalBlocks && !GameState.isDetour) {
			meshRenderer.enabled = true;
			halo.enabled = true;
			GameState.pieceProgress = 67;
			GameState.winner = "Player";
		} else if (color == GameState.computerPieceColor && number == 67 && GameState.computerPieceProgress > GameState.totalBlocks && !GameState.isComputerDetour) {
			meshRenderer.enabled = true;
			halo.enabled = true;
			GameState.computerPieceProgress = 67;
			GameState.winner = "Computer";
		} else if (color == GameState.pieceColor && number == GameState.pieceProgress && !GameState.isDetour && detourNumber == -1) {
			meshRenderer.enabled = true;
			halo.enabled = true;
		} else if (color == GameState.computerPieceColor && number == GameState.computerPieceProgress && !GameState.isComputerDetour && detourNumber == -1) {
			meshRenderer.enabled = true;
			halo.enabled = true;
		} else if (color == GameState.pieceColor && number == GameState.detourProgress && GameState.isDetour && detourNumber == GameState.detourNumber) {
			meshRenderer.enabled = true;
			halo.enabled = true;
		} else if (color == GameState.computerPieceColor && number == GameState.computerDetourProgress && GameState.isComputerDetour && detourNumber == GameState.computerDetourNumber) {
			meshRenderer.enabled = true;
			halo.enabled = true;
		} else {
			meshRenderer.enabled = false;
			halo.enabled = false;
		}
	}
}
