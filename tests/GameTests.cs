/*
 * Plays the game through Program.LoadScene and Program.Step and checks the text they return, as a
 * user at the console would see it. GameState, the GUI pass, the scene list and the PlayerPrefs
 * file are all shared static state, so tests run one at a time and each test resets GameState
 * before it loads a scene. Dice(n) fixes each throw, and Throw places both pieces before one turn.
 * Click finds a button by its text and sends its number, so one click runs the frames until the
 * GUI settles.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's scene and frames, clicking buttons by their text as a user
/// types their numbers.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Captured once, before any test changes GameState; these are the public static fields'
	/// starting values. A reference-type field gets its first object back, so a test that assigns a
	/// new list, as promotions below, is undone by the next Load.
	/// </summary>
	private static readonly Dictionary<FieldInfo, object> firstState = typeof(GameState).GetFields().ToDictionary(f => f, f => f.GetValue(null));
	private string screen;

	private void Load(string scene)
	{
		// Runs before LoadScene, because Start reads GameState (the texts and high score) and must
		// see a fresh game.
		foreach (KeyValuePair<FieldInfo, object> field in firstState)
			field.Key.SetValue(null, field.Value);
		screen = Program.LoadScene(scene);
	}

	private void NewGame()
	{
		// With no prefs file GetInt returns 0, so the game starts with a high score of 0.
		File.Delete(PlayerPrefs.path);
		Load("Game");
		// The leading space is part of the match: the colour buttons' text begins with one, and
		// the line then ends in "]  Blue".
		Click(" Blue");
	}

	private void Click(string text)
	{
		// A button line is "[n] text"; First throws if no such button is shown, which fails the
		// test.
		string line = screen.Split('\n').First(l => l.StartsWith("[") && l.EndsWith("] " + text));
		// The number between '[' and ']' is sent as the input line, so Step clicks that button and
		// then settles.
		screen = Program.Step(line.Substring(1, line.IndexOf(']') - 1));
	}

	private static void Dice(int n)
	{
		// Equal bounds make every throw n; Throw(0, 0, 3) landing on 3 depends on this.
		GameState.diceMin = n;
		GameState.diceMax = n;
	}

	/// <summary>
	/// Puts the pieces on their squares and throws n: the player clicks, and the computer then misses
	/// its turn; or, with computerTurn, the computer plays its turn in the next frames.
	/// </summary>
	private void Throw(int player, int computer, int n, bool computerTurn = false)
	{
		GameState.pieceProgress = player;
		GameState.computerPieceProgress = computer;
		Dice(n);
		if (computerTurn)
		{
			// Handing the move to the computer and running three single frames, each without
			// settling, lets it play its turn.
			GameState.isMyMove = false;
			for (int frame = 0; frame < 3; frame++)
				screen = Program.Step(string.Empty);
		}
		else
		{
			// The computer skips the turn after the player's click, so its position stays where
			// the test put it.
			GameState.computerMissATurn = true;
			GameState.computerTurnsToMiss = 1;
			Click("Throw a dice");
		}
	}

	[Fact]
	public void StartLoadsTheTextsAndTheHighScore()
	{
		File.WriteAllText(PlayerPrefs.path, "highScore=42");
		Load("Game");

		// totalBlocks matches the 67 numbered squares that LoadScene builds for each colour.
		Assert.Equal(67, GameState.totalBlocks);
		Assert.Equal(42, GameState.highScore);
		Assert.Contains("Please choose a piece color.", screen);
	}

	[Fact]
	public void ChoosingAColourGivesTheComputerAnotherAndHidesTheRest()
	{
		Load("Game");
		Click(" Green");

		Assert.Equal("Green", GameState.pieceColor);
		Assert.NotEqual("Green", GameState.computerPieceColor);
		// FindGameObjectsWithTag finds only active objects, so only the two chosen colours' main
		// pieces are still active.
		Assert.Equal(new[] { "Green", GameState.computerPieceColor }.OrderBy(c => c), GameObject.FindGameObjectsWithTag("MainPiece").Select(go => go.name).OrderBy(c => c));
		Assert.Contains("[2] Throw a dice", screen);
	}

	[Fact]
	public void ThrowADiceAndTheTKeyMoveThePieceAndShowItsSquare()
	{
		NewGame();
		Throw(0, 0, 3);
		Assert.Equal(3, GameState.pieceProgress);
		Assert.Contains("\nSafe place.\n", screen);

		Dice(2);
		// "T" is pressed for one frame only, because Step clears buttonsDown after the first
		// frame.
		screen = Program.Step("T");
		Assert.Equal(5, GameState.pieceProgress);
		Assert.Contains("Color : Blue\nWhite space.", screen);
	}

	[Fact]
	public void TheComputerPlaysItsTurnAndGivesTheMoveBack()
	{
		NewGame();
		Throw(0, 9, 4, true);

		// From 9, a throw of 4 reaches 13, and the piece is expected to end on 17, a safe place.
		Assert.Equal(17, GameState.computerPieceProgress);
		Assert.Contains("Color : " + GameState.computerPieceColor + "\nSafe place.", screen);
		Assert.True(GameState.isMyMove);
	}

	[Fact]
	public void AChanceSquareMovesOnToASafePlaceOrBack4()
	{
		NewGame();
		Throw(5, 0, 3);
		Assert.Contains("You landed in a TAKE A CHANCE block. You need to land on a safe place or move back 4 spaces", screen);
		Dice(6);
		Click("Continue");
		// From 5, a throw of 3 lands on the chance square 8; the later throw of 6 is expected to
		// end on 14.
		Assert.Equal(14, GameState.pieceProgress);
		Assert.Equal(106, GameState.currentScore);

		Throw(13, 0, 3);
		Dice(2);
		Click("Continue");
		// From 13, a throw of 3 lands on 16; the chance of 2 is expected to fail, so the piece
		// ends 4 back on 12.
		Assert.Equal(12, GameState.pieceProgress);
		Assert.Equal(102, GameState.currentScore);
	}

	[Fact]
	public void BackOrChanceTakesEitherChoice()
	{
		NewGame();
		Throw(0, 0, 4);
		Assert.Contains("Move back 1 space or take a chance", screen);
		Click("Back");
		// From 0, a throw of 4 lands on 4; going back 1 leaves 3, while a chance of 2 from 4 ends
		// on 6.
		Assert.Equal(3, GameState.pieceProgress);
		Assert.Equal(99, GameState.currentScore);

		Throw(0, 0, 4);
		Dice(2);
		Click("Chance");
		Assert.Equal(6, GameState.pieceProgress);
		Assert.Equal(101, GameState.currentScore);
	}

	[Fact]
	public void APromotionMovesThePieceOn()
	{
		NewGame();
		Throw(11, 0, 2);

		// From 11, a throw of 2 reaches 13, which is expected to promote the piece to 17.
		Assert.Equal(17, GameState.pieceProgress);

		// A promotion onto a later promotion square takes that square's own value.
		GameState.promotions = new List<int> { 11, 4, 1, 3, -1, 1, -2 };
		Throw(0, 0, 2);
		Assert.Equal(17, GameState.pieceProgress);
	}

	[Fact]
	public void AQuestionAnsweredRightOrWrongScoresAndActs()
	{
		NewGame();
		Throw(28, 0, 3);
		Assert.Contains(GameState.currentQuestion, File.ReadAllText("Text/substanceUseQs.txt"));
		Assert.Contains("] " + GameState.currentWrongAnswer, screen);
		Click(GameState.currentAnswer);
		// From 28, a throw of 3 lands on the question square 31; a right answer is expected to end
		// on 33 and a wrong one on 30.
		Assert.Equal(33, GameState.pieceProgress);
		Assert.Equal(101, GameState.currentScore);

		Throw(28, 0, 3);
		Click(GameState.currentWrongAnswer);
		Assert.Equal(30, GameState.pieceProgress);
		Assert.Equal(98, GameState.currentScore);
	}

	[Fact]
	public void ADetourIsEnteredSteppedAndLeftOnItsEndSquare()
	{
		NewGame();
		Throw(7, 0, 3);
		// A throw of 3 from 7 lands on 10, which starts the detour; the Lit line shows the marker
		// on the detour's first square.
		Assert.True(GameState.isDetour);
		Assert.Contains("Blue_x_1", screen);

		Click("Throw a dice");
		Assert.Contains(GameState.currentQuestion, File.ReadAllText("Text/pregnancyQs.txt"));
		Click(GameState.currentAnswer);
		Assert.Contains("Blue_x_4", screen);

		for (int step = 0; step < 2; step++)
		{
			Click("Throw a dice");
			Click(GameState.currentAnswer);
		}
		Assert.False(GameState.isDetour);
		// After the detour's last answer, play returns to the main track on square 14.
		Assert.Equal(14, GameState.pieceProgress);
		Assert.Contains("Blue_14", screen);
	}

	[Fact]
	public void AWinSavesTheNewHighScoreForTheNextStart()
	{
		NewGame();
		Throw(65, 0, 3);
		Assert.Contains("Player Wins", screen);
		Assert.Contains("New High Score", screen);

		Load("Game");
		// Load resets GameState but keeps the prefs file, so Start reads back the 100 that the win
		// saved.
		Assert.Equal(100, GameState.highScore);
	}

	[Fact]
	public void AChanceReachingSquare67WinsAtOnceAndStopsThePlay()
	{
		NewGame();
		Throw(60, 0, 3);
		Dice(4);
		Click("Continue");
		Assert.Contains("Player Wins", screen);
		Assert.DoesNotContain("Throw a dice", screen);

		NewGame();
		// The computer starts on 57 and throws 6; it is expected to reach 67 and win while the
		// player stays on 10.
		Throw(10, 57, 6, true);
		Assert.Contains("Computer Wins", screen);
		screen = Program.Step(string.Empty);
		Assert.Equal(10, GameState.pieceProgress);
		Assert.Equal(67, GameState.computerPieceProgress);
		Assert.DoesNotContain("Throw a dice", screen);
	}

	[Fact]
	public void TheMenuAndLinkButtonsAskTheHost()
	{
		NewGame();
		Throw(5, 0, 3);
		Click("Menu");
		Assert.Contains("Load level: Menu", screen);
		Click("2014 - Pelnovio Systems");
		Assert.Contains("Open URL: http://www.pelnovio.example", screen);
	}

	[Fact]
	public void TheMarkersLightWhereThePiecesStand()
	{
		NewGame();
		Assert.Equal(new[] { "Blue", GameState.computerPieceColor }.OrderBy(n => n), Lit());

		Throw(0, 0, 3);
		Assert.Equal(new[] { "Blue_3", GameState.computerPieceColor }.OrderBy(n => n), Lit());
	}

	private IEnumerable<string> Lit()
	{
		// The Lit line lists, after its label, the names of active objects whose MeshRenderer is
		// enabled.
		return screen.Split('\n').First(l => l.StartsWith("Lit:")).Split(' ').Skip(1).OrderBy(n => n);
	}

	[Fact]
	public void TheInstructionsScreenGoesBackAndOpensTheLink()
	{
		Load("Instructions");
		Assert.Contains("T - Throw a dice", screen);
		Click("Back");
		Assert.Contains("Load level: Menu", screen);
		Click("2014 - Pelnovio Systems");
		Assert.Contains("Open URL: http://www.pelnovio.example", screen);
	}

	[Fact]
	public void MissingATurnWithTheThrowButtonPassesTheTurnWithoutMoving()
	{
		NewGame();
		GameState.missATurn = true;
		GameState.turnsToMiss = 1;
		Dice(3);
		Click("Throw a dice");
		Assert.Equal(0, GameState.pieceProgress);
		// The missed turn uses up the click, and the computer still plays its throw of 3 in the
		// same pass.
		Assert.Equal(0, GameState.turnsToMiss);
		Assert.Equal(3, GameState.computerPieceProgress);

		Click("Throw a dice");
		Assert.Equal(3, GameState.pieceProgress);
		Assert.False(GameState.missATurn);
	}

	[Fact]
	public void TheComputerFailingItsChanceGoesBack4()
	{
		NewGame();
		Throw(0, 5, 3, true);

		// The computer throws 3 from 5 and lands on 8; it is expected to fail its chance and go
		// back 4 to 4.
		Assert.Equal(4, GameState.computerPieceProgress);
		Assert.Contains("Computer moved back 4 space(s).", screen);
	}

	[Fact]
	public void PenaltiesSendBothPiecesToTheirLastWhiteSpaceOrSafePlaceOrToStart()
	{
		NewGame();
		Throw(59, 40, 3);
		// The player lands on 62 and is expected to go to 60; the computer on 40 is expected to go
		// to 38.
		Assert.Equal(60, GameState.pieceProgress);
		Assert.Equal(38, GameState.computerPieceProgress);

		Throw(59, 3, 3);
		Assert.Equal(0, GameState.computerPieceProgress);

		Throw(15, 2, 3);
		Assert.Equal(17, GameState.pieceProgress);
		Assert.Equal(0, GameState.computerPieceProgress);

		Throw(2, 59, 3, true);
		Assert.Equal(60, GameState.computerPieceProgress);
		Assert.Equal(0, GameState.pieceProgress);

		Throw(1, 15, 3, true);
		Assert.Equal(17, GameState.computerPieceProgress);
		Assert.Equal(0, GameState.pieceProgress);
	}

	[Fact]
	public void TheComputerCanGoBackOnBackOrChanceWhileThePlayerIsAtStart()
	{
		NewGame();
		// Back or chance is the computer's random pick: going back leaves it on 3, a failed chance on 0.
		for (int tries = 0; tries < 20 && GameState.computerPieceProgress != 3; tries++)
			Throw(0, 1, 3, true);

		Assert.Equal(3, GameState.computerPieceProgress);
	}

	[Fact]
	public void PromotionToTheNextSafePlaceStepsEachPieceOntoOne()
	{
		NewGame();
		Throw(37, 20, 3);
		// The player lands on 40 and is expected to move on to 47; the computer on 20 is expected
		// to move to 25.
		Assert.Equal(47, GameState.pieceProgress);
		Assert.Equal(25, GameState.computerPieceProgress);

		Throw(37, 1, 3);
		Assert.Equal(3, GameState.computerPieceProgress);

		Throw(37, 65, 3);
		Assert.Equal(40, GameState.pieceProgress);
		Assert.Equal(65, GameState.computerPieceProgress);

		GameState.isDetour = true;
		Throw(10, 37, 3, true);
		Assert.Equal(10, GameState.pieceProgress);
		Assert.Equal(47, GameState.computerPieceProgress);
	}
}
