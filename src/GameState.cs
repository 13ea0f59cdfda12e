/*
 * Holds the whole match as static fields that any script can read or write: settings, both
 * players' pieces, the board's square tables, question and detour data, dice results and the
 * score. Because the fields are static, their values persist across scene loads until something
 * assigns them again. resetGameState puts the per-match fields back to their start values and
 * leaves the settings and board tables alone. The board is described by pairs of lists that line
 * up by index: one holds square numbers and the other holds what happens on those squares. Small
 * helpers roll the dice, pick the computer's colour and adjust the score.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public static class GameState {
	public static ArrayList leaderboardScores;
	public static ArrayList leaderboardNames;
	public static int currentLevelIndex = 0;
	public static string playerName = "Sipho";
	public static bool multiplayerGame = false;
	public static bool sceneStarting = true;
	public static bool backgroundMusic = false;
	public static float backgroundVolume;
	public static bool gameSound = false;
	public static float soundVolume;
	public static bool forceFeedback = false;
	public static bool isConnectedGame = false;
	public static string count;
	public static int gameState = 1;
	public static bool isErrorOccured = false;

	// Public Variables.
	public static string pieceColor = string.Empty;
	public static int pieceProgress = 0;

	public static string computerPieceColor = string.Empty;
	public static int computerPieceProgress = 0;

	public static List<string> pieceColors = new List<string>(new string[] {"Blue", "Green", "Orange", "Pink", "Red", "Yellow"});

	public static int pieceCurrentBlock = 0;

	public static bool isDetour = false;
	public static bool isComputerDetour = false;

	public static int detourProgress = 0;
	public static int computerDetourProgress = 0;

	public static int detourNumber = 0;
	public static bool detourMovePlayed = false;

	public static bool computerDetourMovePlayed;
	public static int computerDetourNumber = 0;

	/// <summary>
	/// The five start squares line up by index with the five end squares and with detourNames, so
	/// index 0 pairs square 10 with square 14 and "Pregnancy".
	/// </summary>
	public static List<int> detourStartNumbers = new List<int>(new int[] {10, 21, 32, 43, 54});
	public static List<int> detourEndNumbers = new List<int>(new int[] {14, 25, 36, 47, 58});

	/// <summary>
	/// Both lists hold 20 entries, so index i of penaltiesNumbers sits beside index i of penalties;
	/// for example, square 12 is at index 3, beside -3. Three entries are +2 and one is +1, so not
	/// every value here is negative.
	/// </summary>
	public static List<int> penaltiesNumbers = new List<int>(new int[] {1, 4, 7, 12, 15, 18, 22, 23, 26, 29, 34, 37, 44, 45, 48, 51, 55, 56, 59, 62});
	public static List<int> penalties = new List<int>(new int[] {-1, -2, 2, -3, -2, -4, -1, 2, -2, -5, 2, -2, -1, 2, -2, 1, -1, 2, -2, -6});
	
	/// <summary>
	/// Both lists hold seven entries that line up by index; square 40 sits beside -1 and square 57
	/// beside -2, so a promotion value can be negative.
	/// </summary>
	public static List<int> promotionsNumbers = new List<int>(new int[] {2, 13, 24, 35, 40, 46, 57});
	public static List<int> promotions = new List<int>(new int[] {3, 4, 1, 3, -1, 1, -2});

	
	/// <summary>
	/// The four question squares line up by index with questionsType, rightAnswerAction and
	/// wrongAnswerAction. Square 31 is index 0: "substance use", +2 on a right answer and 0 on a
	/// wrong one. Squares 31 and 64 share the same type.
	/// </summary>
	public static List<int> questionsNumbers = new List<int>(new int[] {31, 42, 53, 64});
	public static List<string> questionsType = new List<string>(new string[] {"substance use", "HIV", "sexual abuse", "substance use"});

	public static int questionIndex = 0;
	public static int computerQuestionIndex = 0;
	
	public static List<int> rightAnswerAction = new List<int>(new int[] {2, 0, -2, 0});
	public static List<int> wrongAnswerAction = new List<int>(new int[] {0, -1, 0, 3});

	public static string currentQuestionType = string.Empty;
	public static string currentQuestion = "Question";
	public static string currentAnswer = "Right";
	public static string currentWrongAnswer = "Wrong";
	public static string userAnswer = string.Empty;
	public static int correctIndex = -1;

	public static int computerCorrectIndex =-1;
	public static string currentComputerQuestionType = string.Empty;
	public static string currentComputerQuestion = "Question";
	public static string currentComputerAnswer = "Right";
	public static string currentComputerWrongAnswer = "Wrong";
	public static string userComputerAnswer = string.Empty;
	public static int correctComputerIndex = -1;




	public static List<int> whiteSpacesNumbers = new List<int>(new int[] {5, 9, 11, 20, 33, 38, 49, 60});

	public static List<int> chancesNumbers = new List<int>(new int[] {8, 16, 19, 27, 30, 41, 52, 63});

	public static List<int> safePlacesNumbers = new List<int>(new int[] {3, 6, 14, 17, 25, 28, 36, 39, 47, 50, 58, 61, 65});

	public static List<string> detourNames = new List<string>(new string[] {"Pregnancy", "Relationship", "Substance Use", "HIV", "Sexual Abuse"});
	public static List<string> detourText = new List<string>(new string[] {});

	public static bool isMyMove = true;
	public static bool isQuestionMode = false;
	public static bool isComputerQuestionMode = false;
	
	public static int diceMin = 1;
	public static int diceMax = 6; 
	public static int diceNum = 0;
	public static int computerDiceNum = 0;

	public static float totalBlocks;

	public static string currentBlockText = string.Empty;
	public static string currentComputerBlockText = string.Empty;

	public static string winner = string.Empty;

	public static bool missATurn = false;
	public static int turnsToMiss = 0;

	public static bool playerMissTurn = false;
	

	public static bool backOrChance = false;
	public static bool inChance = false;

	public static bool computerMissATurn = false;
	public static int computerTurnsToMiss = 0;

	public static bool computerBackOrChance = false;
	public static bool inComputerChance = false;

	public static string currentNotification = string.Empty;

	/// <summary>
	/// The score starts at 100. resetGameState does not touch it, so it carries over between
	/// matches unless some other code assigns it.
	/// </summary>
	public static int currentScore = 100;
	public static int highScore = 0;

	public static int getPieceColorsNum() {
		return pieceColors.Count;
	}

	public static int getGameState() {
		return gameState;
	}

	public static void setGameState(int state) {
		gameState = state;
	}

	public static void resetGameState() {
		// This clears only the fields listed below. Dice results, detour and question fields,
		// currentScore and highScore keep their values across a reset.
		gameState = 1;
		winner = string.Empty;

		pieceProgress = 0;
		computerPieceProgress = 0;

		pieceColor = string.Empty;
		computerPieceColor = string.Empty;

		currentBlockText = string.Empty;

		isComputerQuestionMode = false;
		isQuestionMode = false;
		inChance = false;
		inComputerChance = false;

		currentNotification = string.Empty;

		missATurn = false;
		computerMissATurn = false;
		turnsToMiss = 0;
		computerTurnsToMiss = 0;
		backOrChance = false;
		computerBackOrChance = false;
	}

	public static void NewLevel()
	{
	}

	public static void chooseComputerColor() {
		// Random.Range with int arguments excludes the upper bound, so with six colours the index
		// is 0 to 5. If the pick matches the player's colour, the method calls itself to roll
		// again until the two colours differ.
		int randIndex = Random.Range(0, pieceColors.Count);
		computerPieceColor = pieceColors[randIndex];
		if (computerPieceColor == pieceColor)
			chooseComputerColor();
	}

	public static void throwDice() {
		// diceMax + 1 is needed because the int form of Random.Range excludes its upper bound;
		// with 1 and 6 the range call is (1, 7), which gives 1 to 6.
		diceNum = Random.Range(diceMin, diceMax+1);
	}

	public static void throwComputerDice() {
		computerDiceNum = Random.Range(diceMin, diceMax+1);
	}


	/// <summary>
	/// The score has no bounds, so it can go below zero, and a negative n raises it instead.
	/// </summary>
	public static void DecreaseScore(int n)
	{
		currentScore -= n;
	}

	public static void IncreaseScore(int n)
	{
		currentScore += n;
	}

	/// <summary>
	/// The comparison is strict: a score equal to highScore returns false. With the defaults, a
	/// score of 100 against 0 returns true.
	/// </summary>
	public static bool isNewHighScore()
	{
		if(currentScore > highScore)
			return true;
		return false;
	}
}
