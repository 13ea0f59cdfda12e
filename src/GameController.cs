/*
 * Runs a board game between a human player and the computer on Unity's immediate-mode GUI. Start
 * splits the comma-separated board and topic question assets into arrays, and OnGUI redraws the
 * screen and advances play on every GUI event. All shared state lives in the static GameState
 * class: piece positions, whose move it is, a gameState flag that is 1 during normal play and 0
 * while a dialog or a finished game blocks moves, and one-shot flags such as inChance,
 * backOrChance and isQuestionMode. A move adds the dice value to a piece's square number, then
 * runs the chance, penalty, promotion and detour checks in that order, and any of them may move
 * pieces again or raise a flag for a later event. Questions show one correct and one random wrong
 * answer on two buttons, and the computer answers by coin flip.
 */
using UnityEngine;
using System;

public class GameController : MonoBehaviour
{
    public GUISkin guiSkin;
	/// <summary>
	/// Start splits each of these assets on commas, so no entry can itself contain a comma. For
	/// each topic, the question, answer and random-answer assets are read as parallel lists:
	/// question k goes with answer k. The random-answer list supplies wrong options and may have
	/// any length.
	/// </summary>
	public TextAsset blockText;// - Actual data source
	public TextAsset pregnancyQs;// - Actual data source
	public TextAsset pregnancyAnswers;// - Actual data source
	public  TextAsset pregnancyRandomAnswers;// - Actual data source
    public  TextAsset relationshipQs;// - Actual data source
	public TextAsset relationshipAnswers;// - Actual data source
	public TextAsset relationshipRandomAnswers;// - Actual data source
	public TextAsset substanceUseQs;// - Actual data source
	public TextAsset substanceUseAnswers;// - Actual data source
	public TextAsset substanceUseRandomAnswers; // - Actual data source
	public TextAsset hivQs;// - Actual data source
	public TextAsset hivAnswers;// - Actual data source
	public TextAsset hivRandomAnswers;// - Actual data source
	public TextAsset sexualAbuseQs;// - Actual data source
	public TextAsset sexualAbuseAnswers;// - Actual data source
	public TextAsset sexualAbuseRandomAnswers;// - Actual data source
	public TextAsset randomAnswers; // - Actual data source
	public TextAsset detourText; // - Actual data source

	/// <summary>
	/// Comma-split contents of the assets above, filled once in Start. The Choose methods read
	/// them, and so does every move that shows a square's text.
	/// </summary>
	private string[] blockTexts;
	private string[] pregnancyQTexts;
	private string[] pregnancyAnswersTexts;
	private string[] pregnancyRandomAnswersTexts;
	private string[] relationshipQTexts;
	private string[] relationshipAnswersTexts;
	private string[] relationshipRandomAnswersTexts;
	private string[] substanceUseQTexts;
	private string[] substanceUseAnswersTexts;
	private string[] substanceUseRandomAnswersTexts;
	private string[] hivQsTexts;
	private string[] hivAnswersTexts;
	private string[] hivRandomAnswersTexts;
	private string[] sexualAbuseQTexts;
	private string[] sexualAbuseAnswersTexts;
	private string[] sexualAbuseRandomAnswersTexts;

    /// <summary>
    /// Scratch holder for the asset text currently being split in Start; it has no meaning after
    /// Start returns.
    /// </summary>
    private string text;
	/// <summary>
	/// myPiece starts as an empty placeholder object created in Start. It is replaced by the
	/// MainPiece-tagged object whose name matches the chosen colour, and computerPiece is set the
	/// same way for the computer's colour.
	/// </summary>
	private GameObject myPiece;
	private GameObject computerPiece;
	private int fromPiece;
	private GameObject previousPiece;
	private GameObject destinationPiece;
	/// <summary>
	/// Public, so Unity shows it in the Inspector. Start overwrites it with the number of
	/// comma-separated block entries, the same value it stores in GameState.totalBlocks.
	/// </summary>
	public int totalBlocks;
    /// <summary>
    /// Vertical pixel offset for the colour buttons. It is reset to 1 and grows by 105 per colour
    /// on every GUI event that draws the chooser.
    /// </summary>
    private int i;

    /// <summary>
    /// Runs once before play: loads the stored high score, resets shared state, then turns every
    /// text asset into an array. A read failure only logs and raises GameState.isErrorOccured, so
    /// later code still runs with whatever arrays exist.
    /// </summary>
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run 0 is copied as the
        // high score; only a stored -1 leaves the GameState value as it was.
        if (PlayerPrefs.GetInt("highScore") != -1)
        {
            GameState.highScore = PlayerPrefs.GetInt("highScore");
        }

        // Assign null objects blank just so we do not get any runtime errors
        myPiece = new GameObject ();
        // The reset happens before GameState.totalBlocks is assigned below, so the block count
        // read from the asset is not overwritten by it.
        GameState.resetGameState();
        previousPiece = new GameObject ();
        destinationPiece = new GameObject ();

		// Adding Block question text
		text = blockText.text;
		// String.Split always returns at least one element, so an empty asset gives a single empty
		// entry; spaces and line breaks around the commas stay inside the entries.
		blockTexts = text.Split(new char[]{','});

		if(blockTexts == null || blockTexts.Length == 0)
		{
			Debug.Log ("Error reading block text");
            GameState.isErrorOccured = true;
		}
		else
		{
			// The board's square count is the number of entries. Square k (counting from 1) shows
			// blockTexts[k - 1], square 0 is Start, and a piece whose progress reaches this count
			// wins. With 40 entries, progress 39 is the last playable square.
			GameState.totalBlocks = blockTexts.Length;
            totalBlocks = blockTexts.Length;
		}
        // End block question text

		// Adding pregnancy question text
		text = pregnancyQs.text;
		// Questions are picked with an index drawn from the answers array's length, so this array
		// needs at least as many entries as the pregnancy answers array; the same holds for every
		// topic below.
		pregnancyQTexts = text.Split(new char[]{','});

		if(pregnancyQTexts == null || pregnancyQTexts.Length == 0)
		{
			Debug.Log ("Error reading block text");
            GameState.isErrorOccured = true;
		}

		text = pregnancyAnswers.text;
		pregnancyAnswersTexts = text.Split(new char[]{','});
		
		if(pregnancyAnswersTexts == null || pregnancyAnswersTexts.Length == 0)
		{
			Debug.Log ("Error reading pregnancy answers text");
            GameState.isErrorOccured = true;
		}

        // Adding pregnancy random answers text
        text = pregnancyRandomAnswers.text;
        pregnancyRandomAnswersTexts = text.Split(new char[] { ',' });

        if (pregnancyRandomAnswersTexts == null || pregnancyRandomAnswersTexts.Length == 0)
        {
            Debug.Log("Error reading pregnancy random answers text");
            GameState.isErrorOccured = true;
        }
        // End pregnancy random answers text

		// End pregnancy question and answers magic
            
		// Adding relationship question text
		text = relationshipQs.text;
		relationshipQTexts = text.Split(new char[]{','});

		if(relationshipQTexts == null || relationshipQTexts.Length == 0)
		{
			Debug.Log ("Error reading relationship text");
            GameState.isErrorOccured = true;
		}

		text = relationshipAnswers.text;
		relationshipAnswersTexts = text.Split(new char[]{','});
		
		if(relationshipAnswersTexts == null || relationshipAnswersTexts.Length == 0)
		{
			Debug.Log ("Error reading relationship answers text");
            GameState.isErrorOccured = true;
		}

		// Adding relationship random answers text
		text = relationshipRandomAnswers.text;
		relationshipRandomAnswersTexts = text.Split(new char[]{','});
		
		if(relationshipRandomAnswersTexts == null || relationshipRandomAnswersTexts.Length == 0)
		{
			Debug.Log ("Error reading relationship random answers text");
            GameState.isErrorOccured = true;
		}
		// End relationship random answers text

		// End relationship question and answers magic	

		// Adding substance use question text
		text = substanceUseQs.text;
		substanceUseQTexts = text.Split(new char[]{','});
		
		if(substanceUseQTexts == null || substanceUseQTexts.Length == 0)
		{
			Debug.Log ("Error reading substance use text");
            GameState.isErrorOccured = true;
		}
		
		text = substanceUseAnswers.text;
		substanceUseAnswersTexts = text.Split(new char[]{','});
		
		if(substanceUseAnswersTexts == null || substanceUseAnswersTexts.Length == 0)
		{
			Debug.Log ("Error reading substance use answers text");
            GameState.isErrorOccured = true;
		}
		
		// Adding substance use random answers text
		text = substanceUseRandomAnswers.text;
		substanceUseRandomAnswersTexts = text.Split(new char[]{','});
		
		if(substanceUseRandomAnswersTexts == null || substanceUseRandomAnswersTexts.Length == 0)
		{
			Debug.Log ("Error reading substance use random answers text");
            GameState.isErrorOccured = true;
		}
		// End substance use random answers text
		
		// End substance use question and answers magic	
		
		// Adding hiv question text
		text = hivQs.text;
		hivQsTexts = text.Split(new char[]{','});
		
		if(hivQsTexts == null || hivQsTexts.Length == 0)
		{
			Debug.Log ("Error reading hiv text");
            GameState.isErrorOccured = true;
		}
		
		text = hivAnswers.text;
		hivAnswersTexts = text.Split(new char[]{','});
		
		if(hivAnswersTexts == null || hivAnswersTexts.Length == 0)
		{
			Debug.Log ("Error reading hiv answers text");
            GameState.isErrorOccured = true;
		}
		
		// Adding hiv random answers text
		text = hivRandomAnswers.text;
		hivRandomAnswersTexts = text.Split(new char[]{','});
		
		if(hivRandomAnswersTexts == null || hivRandomAnswersTexts.Length == 0)
		{
			Debug.Log ("Error reading hiv random answers text");
            GameState.isErrorOccured = true;
		}
		// End hiv random answers text
		
		// End hiv question and answers magic
		
		// Adding sexual abuse question text
		text = sexualAbuseQs.text;
		sexualAbuseQTexts = text.Split(new char[]{','});
		
		if(sexualAbuseQTexts == null || sexualAbuseQTexts.Length == 0)
		{
			Debug.Log ("Error reading sexual abuse text");
            GameState.isErrorOccured = true;
		}
		
		text = sexualAbuseAnswers.text;
		sexualAbuseAnswersTexts = text.Split(new char[]{','});
		
		if(sexualAbuseAnswersTexts == null || sexualAbuseAnswersTexts.Length == 0)
		{
			Debug.Log ("Error reading sexual abuse answers text");
            GameState.isErrorOccured = true;
		}

		// Adding sexual abuse random answers text
		text = sexualAbuseRandomAnswers.text;
		sexualAbuseRandomAnswersTexts = text.Split(new char[]{','});
		
		if(sexualAbuseRandomAnswersTexts == null || sexualAbuseRandomAnswersTexts.Length == 0)
		{
			Debug.Log ("Error reading sexual abuse random answers text");
            GameState.isErrorOccured = true;
		}
		// End sexual abuse random answers text
		
		// End sexual abuse question and answers magic	
    }

	/// <summary>
	/// Left empty; all game logic runs from OnGUI.
	/// </summary>
	void Update()
	{
	}

	/// <summary>
	/// Unity calls this for each GUI event, often several times a frame, so every block here both
	/// draws and acts. It shows the score and panels, settles both sides' back-or-chance choices,
	/// questions and chances, then runs the colour chooser or one move, and finally the menu and
	/// footer buttons. Blocks that raise a dialog set gameState to 0, which stops the move code at
	/// the end from running on the same event.
	/// </summary>
	void OnGUI()
	{
        // Shows the running score as a button label; clicking it does nothing.
        if (GUI.Button(new Rect(0, Screen.height / 1.13f, Screen.width / 5f, Screen.height / 15), "Current Score : " + GameState.currentScore))
        {

        }

        // The notification panel is drawn only while gameState is 1, so it is hidden behind
        // dialogs and after the game ends.
        if (GameState.gameState == 1)
        {
            if (GameState.currentNotification != string.Empty)
            {
                GUI.Box(new Rect(Screen.width / 2.5f, 0, Screen.width / 5f, Screen.height / 6), "Notification");
                GUI.Label(new Rect(Screen.width / 2.5f, 15, Screen.width / 5f, Screen.height / 3), GameState.currentNotification);
            }
        }

        // The left panel frame is always drawn; what it holds depends on the win state below.
        GUI.Box(new Rect(1.4f, Screen.height / 1.61f, Screen.width / 5f, Screen.height / 3), "Current Block Text.");

        // After a player win, the block text is cleared and the high-score check and save run on
        // every GUI event while the end screen is shown.
        if (GameState.winner == "Player")
        {
            GUI.Label(new Rect(Screen.width / 2f, Screen.height / 2f, Screen.width / 5f, Screen.height / 3), "Player Wins");
            GameState.currentBlockText = string.Empty;
            GUI.Label(new Rect(2.5f, Screen.height / 1.49f, Screen.width / 5f, Screen.height / 3), "WELCOME TO YOUR BRIGHT FUTURE!");

            if (GameState.isNewHighScore())
            {
                PlayerPrefs.SetInt("highScore", GameState.currentScore);
                GUI.Label(new Rect(Screen.width / 2.05f, Screen.height / 1.9f, Screen.width / 5f, Screen.height / 3), "New High Score");
            }
        }
        // The else of this test also runs when the player has won or nobody has, so the left block
        // label and the computer panel are drawn in those cases. After a player win the left label
        // is empty because of the clearing above.
        if (GameState.winner == "Computer")
        {
            GUI.Label(new Rect(Screen.width / 2f, Screen.height / 2f, Screen.width / 5f, Screen.height / 3), "Computer Wins");

            if (GameState.isNewHighScore())
            {
                PlayerPrefs.SetInt("highScore", GameState.currentScore);    
            }
        }
        else
        {
            GUI.Label(new Rect(2.5f, Screen.height / 1.49f, Screen.width / 5f, Screen.height / 3), "" + GameState.currentBlockText);
            GUI.Box(new Rect(Screen.width / 1.25f, Screen.height / 1.61f, Screen.width / 5f, Screen.height / 3), "Computer Block Text.");
            GUI.Label(new Rect(Screen.width / 1.24f, Screen.height / 1.49f, Screen.width / 5f, Screen.height / 3), "" + GameState.currentComputerBlockText);
        }

        // Back of chance control
        if (GameState.backOrChance)
        {
            // Penalty code -2 raises this flag. Holding gameState at 0 stops the move logic
            // further down until one of the two buttons is pressed.
            GameState.gameState = 0;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "Move back 1 space or take a chance");

            // Back costs one square and one point, and hands play back without changing isMyMove.
            if (GUI.Button(new Rect(Screen.width / 1.9f, Screen.height / 15, Screen.width / 6, Screen.height / 8), "Back"))
            {
                MoveBack(1);
                GameState.gameState = 1;
                GameState.backOrChance = false;
                GameState.DecreaseScore(1);
            }
            // Chance throws the dice and looks at the square it would land on. A safe place, or
            // any square at or past the end, moves the piece forward by the dice value and adds
            // that value to the score. Any other square sends it back 4 and takes 4 points.
            // Example: at 10 with a 3, the piece moves to 13 if 13 is in safePlacesNumbers,
            // otherwise to 6.
            if (GUI.Button(new Rect(Screen.width / 3.9f, Screen.height / 15, Screen.width / 6, Screen.height / 8), "Chance"))
            {
                GameState.throwDice();

                if (!isSafePlace( (GameState.pieceProgress + GameState.diceNum) ) && (GameState.pieceProgress + GameState.diceNum) < GameState.totalBlocks)
                {
                    GameState.currentNotification += "Player did not land on safe place.\n";
                    MoveBack(4);
                    GameState.DecreaseScore(4);
                }
                else
                {
                    Debug.Log("Chance suceeded");
                    GameState.currentNotification += "Player chance success!\n";
                    MoveForward(GameState.diceNum);
                    GameState.IncreaseScore(GameState.diceNum);
                }
                // gameState stays 0 once a winner exists, since MoveForward may have ended the
                // game just now.
                if(GameState.winner == string.Empty)
                    GameState.gameState = 1;
                
                GameState.backOrChance = false;
            }
        }
        // End back or chance control

        // Computer back or chance control
        ComputerBackOrChance();
        // End computer back or chance control

        // Questions control
        if (GameState.isQuestionMode || ( GameState.isDetour && GameState.detourMovePlayed ) )
        {
            // Entered for a pending question, or for a detour once the player's dice has been
            // thrown (detourMovePlayed). Setting gameState to 0 keeps the move code below from
            // running while the two answer buttons are shown.
            GameState.gameState = 0;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), GameState.currentQuestion);
            // -1 marks a question whose correct side is not yet picked. Random.Range with integer
            // bounds excludes the upper bound, so this yields 0 or 1, putting the correct answer
            // on the lower button (0) or the upper one (1). Every answer path sets it back to -1.
            if (GameState.correctIndex == -1)
            {
                GameState.correctIndex = UnityEngine.Random.Range(0, 2);
                Debug.Log("Random answer index " + GameState.correctIndex);
            }

            // The lower button: it shows the correct answer when correctIndex is 0 and the wrong
            // one otherwise.
            if (GUI.Button(new Rect(Screen.width / 3.5f, Screen.height / 4.5f, Screen.width, 50), (GameState.correctIndex == 0 ? GameState.currentAnswer : GameState.currentWrongAnswer), guiSkin.toggle))
            {   
                    // Play is handed back to the player and resumed before the answer is judged;
                    // the branches below may pass the move to the computer instead.
                    GameState.isMyMove = true;
                    if (GameState.winner == string.Empty)
                        GameState.gameState = 1;

                GameState.detourMovePlayed = false;

                    Debug.Log("Answer number 0 clicked");
                    if (GameState.correctIndex == 0)
                    {
                        // A correct answer to a board question applies that square's right-answer
                        // action. A correct answer on a detour advances the detour by the dice
                        // just thrown. Both add one point. When question mode and detour are both
                        // set, or neither is, no move is applied and the move passes to the
                        // computer.
                        if (!GameState.isDetour && GameState.isQuestionMode)
                        {
                            ApplyAnswerCorrectAction();
                            GameState.IncreaseScore(1);
                        }
                        else if (GameState.isDetour && !GameState.isQuestionMode)
                        {
                            ProgressDetour();
                            GameState.IncreaseScore(1);
                        }
                        else
                        {
                            GameState.isMyMove = false;
                            if (GameState.winner == string.Empty)
                                GameState.gameState = 1;
                            GameState.currentNotification += "Player chose a wrong detour answer.\n";
                        }
                    }
                    else
                    {
                        // A wrong detour answer moves back one detour step only when the piece is
                        // past the detour's first step; a wrong board question applies the
                        // square's wrong-answer action. Both take 3 points. Any other case,
                        // including a wrong answer on the first detour step, just passes the move.
                        if (GameState.isDetour && GameState.detourProgress > 1)
                        {
                            MoveBackDetour(1);
                            GameState.DecreaseScore(3);
                        }
                        else if (!GameState.isDetour && GameState.isQuestionMode)
                        {
                            ApplyAnswerWrongAction();
                            GameState.DecreaseScore(3);
                        }
                        else
                        {
                            GameState.isMyMove = false;
                            if (GameState.winner == string.Empty)
                                GameState.gameState = 1;

                            GameState.currentNotification += "Player chose a wrong detour answer.\n";
                        }
                    }

                    GameState.correctIndex = -1;
            }

            // The upper button. Unlike the lower one, it does not set isMyMove or gameState up
            // front. It advances a detour on a correct answer whenever isDetour is set, even if
            // question mode is also on, and its pass-the-move branches add no notification.
            if (GUI.Button(new Rect(Screen.width / 3.5f, Screen.height / 8.5f, Screen.width, 50), (GameState.correctIndex == 1 ? GameState.currentAnswer : GameState.currentWrongAnswer), guiSkin.toggle))
            {   
                GameState.detourMovePlayed = false;

                    Debug.Log("Answer number 1 clicked");
                    if (GameState.correctIndex == 1)
                    {
                        if (!GameState.isDetour && GameState.isQuestionMode)
                        {
                            ApplyAnswerCorrectAction();
                            GameState.IncreaseScore(1);
                        }
                        else if (GameState.isDetour)
                        {
                            ProgressDetour();
                            GameState.IncreaseScore(1);
                        }
                        else
                        {
                            GameState.isMyMove = false;
                        if (GameState.winner == string.Empty)
                            GameState.gameState = 1;
                        }
                    }
                    else
                    {
                        if (GameState.isDetour && GameState.detourProgress > 1)
                        {
                            MoveBackDetour(1);
                            GameState.DecreaseScore(3);
                        }
                        else if (!GameState.isDetour && GameState.isQuestionMode)
                        {
                            ApplyAnswerWrongAction();
                            GameState.DecreaseScore(3);
                        }
                        else
                        {
                            GameState.isMyMove = false;
                        if (GameState.winner == string.Empty)
                            GameState.gameState = 1;
                        }
                    }
                    GameState.correctIndex = -1;
            }
        }
        else
        {
            // Outside question mode the player's square is checked on every GUI event, so a piece
            // that stays on a question square is asked again once the previous question is
            // cleared.
            CheckForQuestion();
        }
        // End questions control


        // Computer question control
        ComputerQuestionOrDetour();
        // End computer question control

        // Chance control
        if (GameState.inChance)
        {
            // Raised by CheckForChance after the player lands on a chance square. The outcome
            // follows the same rule as the Chance button above, but there is no Back option.
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "You landed in a TAKE A CHANCE block. You need to land on a safe place or move back 4 spaces");

            // Chance control for player
            if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 5.5f, Screen.width / 6, Screen.height / 8), "Continue"))
            {
                GameState.throwDice();

                if (!isSafePlace( GameState.pieceProgress + GameState.diceNum) && (GameState.pieceProgress + GameState.diceNum) < GameState.totalBlocks)
                {
                    GameState.currentNotification += "Player did not land on safe place.\n";
                    MoveBack(4);
                    GameState.DecreaseScore(4);
                    Debug.Log("Moved back 4 spaces");
                }
                else
                {
                    Debug.Log("Chance suceeded");
                    GameState.currentNotification += "Player chance success!\n";
                    MoveForward(GameState.diceNum);
                    GameState.IncreaseScore(GameState.diceNum);
                }
                if (GameState.winner == string.Empty)
                    GameState.gameState = 1;
                GameState.inChance = false;
            }
        }

        // Chance control for computer
        if (GameState.inComputerChance)
        {
            // The computer's chance is resolved at once, with no button, using its own dice and
            // the same safe-place rule; unlike the player's chance, it changes no score.
            GameState.throwComputerDice();

            if (!isSafePlace(GameState.computerPieceProgress + GameState.computerDiceNum) && (GameState.computerPieceProgress + GameState.computerDiceNum) < GameState.totalBlocks)
            {
                GameState.currentNotification += "Computer did not land on safe place.\n";
                MoveComputerBack(4);
                Debug.Log("Moved back 4 spaces");
            }
            else
            {
                Debug.Log("Chance suceeded");
                GameState.currentNotification += "Computer chance success!\n";
                MoveComputerForward(GameState.computerDiceNum);
            }
            if (GameState.winner == string.Empty)
                GameState.gameState = 1;
            GameState.inComputerChance = false;
        }
        // End Chance control

        // Game control
        if (GameState.gameState == 1)
		{
			// An empty pieceColor means no colour has been picked yet, so the chooser covers the
			// screen and no moves happen until one is clicked.
			if(GameState.pieceColor == string.Empty)
			{
                GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "Please choose a piece color.");

                i = 1;
                // One button per entry of GameState.pieceColors, each drawn 105 pixels below the
                // previous one.
                GameState.pieceColors.ForEach(delegate(string piece)
                {
                    if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 15 + i, Screen.width / 6, Screen.height / 8), " " + piece))
					{
                        // Picking a colour lets GameState choose the computer's colour. Every
                        // object tagged MainPiece is then matched by name: the player's and the
                        // computer's pieces are kept and all others are deactivated.
                        GameState.pieceColor = piece;
                        GameState.chooseComputerColor();
                        GameObject[] tokes = GameObject.FindGameObjectsWithTag("MainPiece");

                        foreach (GameObject go in tokes)
                        {
                            if (go.gameObject.name == GameState.pieceColor)
                            {
                                myPiece = go;
                            }
                            else if (go.gameObject.name == GameState.computerPieceColor)
                            {
                                computerPiece = go;
                            }
                            else
                            {
                                go.SetActive(false);
                            }
                        }
					}
                    i += 105;
				});
			}
			else
			{
			
                // The player acts only when it is their move and no question is pending. In every
                // other case the else branch runs the computer's move immediately, with no button.
                if (GameState.isMyMove && !GameState.isQuestionMode)
				{
                    if (GUI.Button(new Rect((Screen.width / 1.15f), Screen.height / 1.13f, Screen.width / 7.9f, Screen.height / 15), "Throw a dice"))
                    {
						// Notifications describe only the latest round, so they are cleared at the
						// start of each throw.
						GameState.currentNotification = string.Empty;

						// While turns remain to be missed the move passes to the computer without a
						// throw, as on the keyboard path.
						if(GameState.missATurn && GameState.turnsToMiss > 0)
						{
							// The return leaves OnGUI for this event, so nothing after this point,
							// including the footer, is drawn until the next event.
							GameState.isMyMove = false;
							GameState.turnsToMiss--;
							return;
						}

						// The throw's value is read below from GameState.diceNum.
						GameState.throwDice();

						// Inside a detour the throw does not move the board piece.
						// detourMovePlayed makes the question block show the detour question on
						// the next event, and a correct answer then advances the detour by this
						// dice value.
						if(GameState.isDetour)
						{
							GameState.detourMovePlayed = true;
							return;
						}
						else{
						fromPiece = GameState.pieceProgress;
						GameState.pieceProgress += GameState.diceNum;

						       // Landing at or past totalBlocks ends the game at once, without the
						       // square checks.
						       if (GameState.pieceProgress < GameState.totalBlocks)
                                { 
                                    // Square k shows blockTexts[k - 1]. On this path the text has
                                    // no colour prefix, unlike the keyboard path and the move
                                    // helpers.
                                    if (blockTexts[GameState.pieceProgress-1] != null)
                                    {
                                        GameState.currentBlockText = blockTexts[GameState.pieceProgress - 1];
                                    }

                                    // The checks run in this order, and each reads the position
                                    // left by the one before. For example, a penalty that moves
                                    // the piece back onto a promotion square has that promotion
                                    // applied in the same move.
                                    CheckForChance();
                                    CheckForPenalty();
                                    CheckForPromotion();
                                    CheckForDetour();
                                }
                                else
                                {
                                    GameState.winner = "Player";
                                    GameState.gameState = 0; 
                                }

						}
						// The move passes to the computer, whose turn runs on the next GUI event
						// that reaches the game-control block with gameState 1.
						GameState.isMyMove = false;

						// Once the missed-turn counter has been used up, the flag is cleared here
						// after a real throw.
						if(GameState.missATurn && GameState.turnsToMiss == 0)
							GameState.missATurn = false;
					}
                    else if (Input.GetButtonDown("T") && !GameState.isQuestionMode)
                    {
						// The keyboard path reads the Input Manager button named T and repeats the
						// dice button's steps; it differs only in how the block text is built.
						GameState.currentNotification = string.Empty;

						if(GameState.missATurn &&  GameState.turnsToMiss > 0)
						{
							GameState.isMyMove = false;
							GameState.turnsToMiss--;
							return;
						}

						GameState.throwDice();

						if(GameState.isDetour)
						{
							GameState.detourMovePlayed = true;
							return;
						}
						else
						{
							GameState.pieceProgress += GameState.diceNum;

							Debug.Log("Detour did not progress");

							if (GameState.pieceProgress < GameState.totalBlocks)
							{
								try
								{
                                    // Progress 1 or less shows the first entry: progress 1 and
                                    // progress 0 both show blockTexts[0], while progress 5 shows
                                    // blockTexts[4].
                                    if (GameState.pieceProgress - 1 > 0)
                                    {
                                        GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
                                        GameState.currentBlockText += blockTexts[GameState.pieceProgress - 1];
                                    }
                                    else
                                    {
                                        GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
                                        GameState.currentBlockText += blockTexts[0];
                                    }
								}
								catch(Exception ex)
								{
									// An exception while building the text is logged, and the
									// square checks still run.
									Debug.Log (ex);
								}

								CheckForChance();
								CheckForPenalty();
								CheckForPromotion();
								CheckForDetour();

							}
							else
							{
								GameState.winner = "Player";
								GameState.gameState = 0;
							}
							GameState.isMyMove = false;

							if(GameState.missATurn && GameState.turnsToMiss == 0)
								GameState.missATurn = false;
						}
					}
				}
				else // Computer turn
				{
                    // The computer's move runs without input on any GUI event that reaches here,
                    // so it follows the player's throw almost immediately.
                    GameState.currentNotification = string.Empty;

					// While turns remain to be missed, the move goes straight back to the player
					// and one missed turn is used up.
					if(GameState.computerMissATurn && GameState.computerTurnsToMiss > 0)
					{
						GameState.isMyMove = true;
						GameState.computerTurnsToMiss--;
						return;
					}

					GameState.throwComputerDice();

					// As for the player, a detour throw only flags computerDetourMovePlayed;
					// ComputerQuestionOrDetour then answers the detour question.
					if(GameState.isComputerDetour)
					{
						GameState.computerDetourMovePlayed = true;
						return;
					}
					else
					{
						Debug.Log("Computer Detour did not progress");
						GameState.computerPieceProgress += GameState.computerDiceNum;
						
						// Same text rule as the keyboard path: square k shows blockTexts[k - 1]
						// with the colour prefix, and progress 1 or less shows the first entry.
						// The four computer checks then run in the same order as the player's.
						if (GameState.computerPieceProgress < GameState.totalBlocks)
						{
							try
							{
                                if (GameState.computerPieceProgress - 1 > 0)
                                {
                                    GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
                                    GameState.currentComputerBlockText += blockTexts[GameState.computerPieceProgress - 1];
                                }
                                else 
                                {
                                    GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
                                    GameState.currentComputerBlockText += blockTexts[0];
                                }
							}
							catch(Exception ex)
							{
								Debug.Log (ex);
							}
							
							CheckForComputerChance();
							CheckForComputerPenalty();
							CheckForComputerPromotion();
							CheckForComputerDetour();
							
						}
						else
						{
							// Reaching totalBlocks or beyond ends the game with the computer as
							// winner.
							GameState.winner = "Computer";
							GameState.gameState = 0;
						}
						GameState.isMyMove = true;

						if(GameState.computerMissATurn && GameState.computerTurnsToMiss == 0)
							GameState.computerMissATurn = false;
					}
				}
			}
		}
        else
        {
            // While play is blocked, the bottom-right slot shows a Menu button that loads the
            // scene named Menu. It is not shown during the player's back-or-chance choice.
            if (!GameState.backOrChance)
            {
                if (GUI.Button(new Rect(Screen.width / 1.15f, Screen.height / 1.13f, Screen.width / 7.9f, Screen.height / 15), "Menu"))
                {
                    Application.LoadLevel("Menu");
                }
            }
            
        }

        // A full-width footer button drawn with the skin's box style; clicking it opens an
        // external web page.
        if (GUI.Button(new Rect(0, (Screen.height / 1.05f), Screen.width, (Screen.height / 7.19f)), "2014 - Pelnovio Systems", guiSkin.box))
        {
            Application.OpenURL("http://www.pelnovio.example");
        }
    }

    /// <summary>
    /// Answers the computer's pending board question or detour question. The correct side is picked
    /// as for the player, then a second coin flip stands for the button the computer clicks, so it
    /// answers correctly half the time. Outcomes mirror the player's buttons but change no score.
    /// Outside question or detour mode, it checks the computer's square for a question instead.
    /// </summary>
    private void ComputerQuestionOrDetour()
    {
        if (GameState.isComputerQuestionMode || ( GameState.isComputerDetour && GameState.computerDetourMovePlayed ) )
        {
            GameState.gameState = 0;

            if (GameState.correctComputerIndex == -1)
            {
                GameState.correctComputerIndex = UnityEngine.Random.Range(0, 2);
                Debug.Log("Random answer index " + GameState.correctComputerIndex);
            }

            int chosenButton = UnityEngine.Random.Range(0, 2);
            Debug.Log("Button to choose " + chosenButton);
            Debug.Log("Correct answer " + GameState.correctComputerIndex);

            // Random.Range(0, 2) yields only 0 or 1, so one of these two branches runs on every
            // call.
            if (chosenButton == 0)
            {
                // This branch hands the move to the player and resumes play before judging the
                // answer; the chosen-1 branch leaves that to the action methods it calls.
                GameState.isMyMove = true;
                GameState.gameState = 1;
                
                GameState.computerDetourMovePlayed = false;

                Debug.Log("Computer Answer number 0 clicked");
                if (GameState.correctComputerIndex == 0)
                {
                    if (GameState.isComputerQuestionMode)
                    {
                        ApplyComputerAnswerCorrectAction();
                    }
                    else if (GameState.isComputerDetour)
                    {
                        ProgressComputerDetour();
                    }
                }
                else
                {
                    // A wrong detour answer steps back only when the piece is past the first
                    // detour step. With a pending board question, the wrong-answer action applies.
                    // Otherwise the move passes to the player with a notification.
                    if (GameState.isComputerDetour && GameState.computerDetourProgress > 1)
                    {
                        MoveBackComputerDetour(1);
                    }
                    else
                    {
                        if (GameState.isComputerQuestionMode)
                        {
                            ApplyComputerAnswerWrongAction();
                        }
                        else
                        {
                            GameState.isMyMove = true;
                        if (GameState.winner == string.Empty)
                                GameState.gameState = 1;
                            GameState.currentNotification += "Computer chose a wrong detour answer.\n";
                        }
                    }
                }
                GameState.correctComputerIndex = -1;
            }
            else if(chosenButton == 1)
            {
                GameState.computerDetourMovePlayed = false;

                Debug.Log("Computer Answer number 1 clicked");
                if (GameState.correctComputerIndex == 1)
                {
                    if (GameState.isComputerQuestionMode)
                    {
                        ApplyComputerAnswerCorrectAction();
                    }
                    else if (GameState.isComputerDetour)
                    {
                        ProgressComputerDetour();
                    }
                }
                else
                {
                    if (GameState.isComputerDetour && GameState.computerDetourProgress > 1)
                    {
                        MoveBackComputerDetour(1);
                    }
                    else
                    {
                        if (GameState.isComputerQuestionMode)
                        {
                            ApplyComputerAnswerWrongAction();
                        }
                        else
                        {
                            GameState.isMyMove = true;
                        if (GameState.winner == string.Empty)
                                GameState.gameState = 1;

                            GameState.currentNotification += "Computer chose a wrong detour answer.\n";
                        }
                    }
                }
                GameState.correctComputerIndex = -1;
            }
        }
        else
        {
            CheckForComputerQuestion();
        }
    }

    /// <summary>
    /// Resolves the computer's penalty code -2 on the next GUI event. A coin flip chooses between
    /// moving back one square and taking a chance with the same safe-place rule used for the
    /// player.
    /// </summary>
    private void ComputerBackOrChance()
    {
        if (GameState.computerBackOrChance)
        {
            GameState.gameState = 0;

            int option = UnityEngine.Random.Range(0, 2);

            if (option == 0)
            {

                // The test holds for progress 1 or more, so option 0 then moves back one square.
                // At square 0 (Start) the computer takes the chance below instead.
                if ((GameState.computerPieceProgress - 1) > -1)
                {
                    // Computer moves back
                    MoveComputerBack(1);

                    if (GameState.winner == string.Empty)
                        GameState.gameState = 1;
                    
                    GameState.computerBackOrChance = false;
                }
                else
                {
                    GameState.throwComputerDice();

                    if (!isSafePlace(GameState.computerPieceProgress + GameState.computerDiceNum) && (GameState.computerPieceProgress + GameState.computerDiceNum) < GameState.totalBlocks)
                    {
                        GameState.currentNotification += "Computer did not land on safe place.\n";
                        MoveComputerBack(4);
                        Debug.Log("Moved back 4 spaces");
                    }
                    else
                    {
                        Debug.Log("Chance suceeded");
                        GameState.currentNotification += "Computer chance success!\n";
                        MoveComputerForward(GameState.computerDiceNum);
                    }
                    if (GameState.winner == string.Empty)
                        GameState.gameState = 1;
                    GameState.computerBackOrChance = false;
                }
            }

            else if (option == 1)
            {
                GameState.throwComputerDice();

                if (!isSafePlace(GameState.computerPieceProgress + GameState.computerDiceNum) && (GameState.computerPieceProgress + GameState.computerDiceNum) < GameState.totalBlocks)
                {
                    GameState.currentNotification += "Computer did not land on safe place.\n";
                    MoveComputerBack(4);
                    Debug.Log("Moved back 4 spaces");
                }
                else
                {
                    Debug.Log("Chance suceeded");
                    GameState.currentNotification += "Computer chance success!\n";
                    MoveComputerForward(GameState.computerDiceNum);
                }
                if (GameState.winner == string.Empty)
                    GameState.gameState = 1;
                GameState.computerBackOrChance = false;
            }
        }
    }

    /// <summary>
    /// True when n equals any entry of safePlacesNumbers; the whole list is scanned even after a
    /// match.
    /// </summary>
    private bool isSafePlace(int n)
    {
        bool isFound = false;
        GameState.safePlacesNumbers.ForEach(delegate(int x)
        {
            if (x == n)
            {
                isFound = true;
            }
        });

        return isFound;
    }

	/// <summary>
	/// Moves the player back n detour steps only if the result stays above 0, so detourProgress
	/// never drops below 1. In every case the move passes to the computer, and play resumes unless
	/// there is a winner. Example: progress 2 with n = 1 gives 1; progress 1 stays 1.
	/// </summary>
	private void MoveBackDetour(int n)
	{
		if(GameState.detourProgress - n > 0)
		{
			GameState.detourProgress -= n;
			GameState.currentNotification += "Player moved back 1 space on a detour.\n";
		}
		GameState.isMyMove = false;
		if(GameState.winner == string.Empty)
			GameState.gameState = 1;
	}

	/// <summary>
	/// Computer counterpart of MoveBackDetour; here the move returns to the player.
	/// </summary>
	private void MoveBackComputerDetour(int n)
	{
		if(GameState.computerDetourProgress - n > 0)
		{
			GameState.computerDetourProgress -= n;
			GameState.currentNotification += "Computer moved back 1 space on a detour.\n";
		}
		GameState.isMyMove = true;
		if(GameState.winner == string.Empty)
			GameState.gameState = 1;
	}

	/// <summary>
	/// Subtracts n and shows the new square's text. Any result of 0 or below is clamped to square 0
	/// and shown as Start, without the colour prefix. Example: from 3 with n = 4 the piece reaches
	/// -1 and is set to 0.
	/// </summary>
	private void MoveBack(int n)
	{
        GameState.pieceProgress -= n;

        if (GameState.pieceProgress > 0)
        {
            GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
            GameState.currentBlockText += blockTexts[GameState.pieceProgress - 1];
            Debug.Log("Moved back " + n + " spaces");
            GameState.currentNotification += "Player moved back " + n + " space(s).\n";
        }
        else
        {
            GameState.pieceProgress = 0;
            GameState.currentBlockText = "Start";
            GameState.currentNotification += "Player moved back to Start.\n";
        }
	}

	/// <summary>
	/// Same rule for the computer, but its Start text also carries the colour prefix.
	/// </summary>
	private void MoveComputerBack(int n)
	{
		GameState.computerPieceProgress -= n;

		if(GameState.computerPieceProgress > 0)
		{
			GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
			GameState.currentComputerBlockText += blockTexts[GameState.computerPieceProgress - 1];
			Debug.Log("Computer moved back " + n + " spaces");
			GameState.currentNotification += "Computer moved back " + n + " space(s).\n";
		}
		else
		{
			GameState.computerPieceProgress = 0;
			GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
			GameState.currentComputerBlockText += "Start";
			GameState.currentNotification += "Computer moved back to Start.\n";
		}
	}
	
	/// <summary>
	/// Picks a random index below the answers array's length and uses it for both the question and
	/// its correct answer. The wrong answer is drawn separately from the random-answer array.
	/// Example: with 5 answers, w in 0..4 selects question w and answer w. Every topic's Choose
	/// method follows this pattern.
	/// </summary>
	private void ChooseSubstanceQ()
	{
		int w = UnityEngine.Random.Range(0, substanceUseAnswersTexts.Length);
		GameState.currentQuestion = substanceUseQTexts [w];
		GameState.currentAnswer = substanceUseAnswersTexts [w];
		w = UnityEngine.Random.Range (0, substanceUseRandomAnswersTexts.Length);
		GameState.currentWrongAnswer = substanceUseRandomAnswersTexts [w];
	}

	/// <summary>
	/// Writes the computer's question slots instead, so a player question held in GameState is left
	/// as it is.
	/// </summary>
	private void ChooseComputerSubstanceQ()
	{
		int w = UnityEngine.Random.Range(0, substanceUseAnswersTexts.Length);
		GameState.currentComputerQuestion = substanceUseQTexts [w];
		GameState.currentComputerAnswer = substanceUseAnswersTexts [w];
		w = UnityEngine.Random.Range (0, substanceUseRandomAnswersTexts.Length);
		GameState.currentComputerWrongAnswer = substanceUseRandomAnswersTexts [w];
	}

	private void ChooseHIVQ()
	{
		int w = UnityEngine.Random.Range(0, hivAnswersTexts.Length);
		GameState.currentQuestion = hivQsTexts [w];
		GameState.currentAnswer = hivAnswersTexts [w];
		w = UnityEngine.Random.Range (0, hivRandomAnswersTexts.Length);
		GameState.currentWrongAnswer = hivRandomAnswersTexts [w];
	}
	
	private void ChooseComputerHIVQ()
	{
		int w = UnityEngine.Random.Range(0, hivAnswersTexts.Length);
		GameState.currentComputerQuestion = hivQsTexts [w];
		GameState.currentComputerAnswer = hivAnswersTexts [w];
		w = UnityEngine.Random.Range (0, hivRandomAnswersTexts.Length);
		GameState.currentComputerWrongAnswer = hivRandomAnswersTexts [w];
	}

	private void ChooseSexualQ()
	{
		int w = UnityEngine.Random.Range(0, sexualAbuseAnswersTexts.Length);
		GameState.currentQuestion = sexualAbuseQTexts [w];
		GameState.currentAnswer = sexualAbuseAnswersTexts [w];
		w = UnityEngine.Random.Range (0, sexualAbuseRandomAnswersTexts.Length);
		GameState.currentWrongAnswer = sexualAbuseRandomAnswersTexts [w];
	}
	
	private void ChooseComputerSexualQ()
	{
		int w = UnityEngine.Random.Range(0, sexualAbuseAnswersTexts.Length);
		GameState.currentComputerQuestion = sexualAbuseQTexts [w];
		GameState.currentComputerAnswer = sexualAbuseAnswersTexts [w];
		w = UnityEngine.Random.Range (0, sexualAbuseRandomAnswersTexts.Length);
		GameState.currentComputerWrongAnswer = sexualAbuseRandomAnswersTexts [w];
	}

	private void ChooseRelationshipQ()
	{
		int w = UnityEngine.Random.Range(0, relationshipAnswersTexts.Length);
		GameState.currentQuestion = relationshipQTexts [w];
		GameState.currentAnswer = relationshipAnswersTexts [w];
		w = UnityEngine.Random.Range (0, relationshipRandomAnswersTexts.Length);
		GameState.currentWrongAnswer = relationshipRandomAnswersTexts [w];
	}
	
	private void ChooseComputerRelationshipQ()
	{
		int w = UnityEngine.Random.Range(0, relationshipAnswersTexts.Length);
		GameState.currentComputerQuestion = relationshipQTexts [w];
		GameState.currentComputerAnswer = relationshipAnswersTexts [w];
		w = UnityEngine.Random.Range (0, relationshipRandomAnswersTexts.Length);
		GameState.currentComputerWrongAnswer = relationshipRandomAnswersTexts [w];
	}

	private void ChoosePregnancyQ()
	{
		int w = UnityEngine.Random.Range(0, pregnancyAnswersTexts.Length);
		GameState.currentQuestion = pregnancyQTexts [w];
		GameState.currentAnswer = pregnancyAnswersTexts [w];
		w = UnityEngine.Random.Range (0, pregnancyRandomAnswersTexts.Length);
		GameState.currentWrongAnswer = pregnancyRandomAnswersTexts [w];
	}
	
	private void ChooseComputerPregnancyQ()
	{
		int w = UnityEngine.Random.Range(0, pregnancyAnswersTexts.Length);
		GameState.currentComputerQuestion = pregnancyQTexts [w];
		GameState.currentComputerAnswer = pregnancyAnswersTexts [w];
		w = UnityEngine.Random.Range (0, pregnancyRandomAnswersTexts.Length);
		GameState.currentComputerWrongAnswer = pregnancyRandomAnswersTexts [w];
	}

	/// <summary>
	/// Applies the rightAnswerAction code stored for the question square at questionIndex. Code 0
	/// moves forward 1, -2 moves forward 1 and makes the computer miss a turn, and 2 moves forward
	/// 2; any other code moves nothing. Question mode is then cleared, and play resumes unless
	/// there is a winner.
	/// </summary>
	private void ApplyAnswerCorrectAction()
	{
		if(GameState.rightAnswerAction[GameState.questionIndex] != 0)
		{
			switch(GameState.rightAnswerAction[GameState.questionIndex])
			{
			case -2:
				MoveForward(1);
				// Missed turns add up; the computer's turn code uses up one per skipped turn.
				GameState.computerMissATurn = true;
				GameState.computerTurnsToMiss++;
				GameState.currentNotification += "Computer miss a turn.\n";
				break;
			case 2:
				MoveForward(2);
				break;
			}
		}
		else
		{
			MoveForward(1);
		}

		GameState.correctIndex = -1;
		if(GameState.winner == string.Empty)
			GameState.gameState = 1;
		GameState.isQuestionMode = false;
    }

	/// <summary>
	/// Computer counterpart: the same codes, read at computerQuestionIndex, move the computer's
	/// piece, and -2 makes the player miss a turn.
	/// </summary>
	private void ApplyComputerAnswerCorrectAction()
	{
		if(GameState.rightAnswerAction[GameState.computerQuestionIndex] != 0)
		{
			switch(GameState.rightAnswerAction[GameState.computerQuestionIndex])
			{
			case -2:
				MoveComputerForward(1);
				GameState.missATurn = true;
				GameState.turnsToMiss++;
				GameState.currentNotification += "Player miss a turn.\n";
				break;
			case 2:
				MoveComputerForward(2);
				break;
			}
		}
		else
		{
			MoveComputerForward(1);
		}

		GameState.correctComputerIndex = -1;
		if(GameState.winner == string.Empty)
			GameState.gameState = 1;
		GameState.isComputerQuestionMode = false;
	}

	/// <summary>
	/// Applies the wrongAnswerAction code for the square at questionIndex. Code 0 moves back 1, -1
	/// moves back 1 and adds a missed turn for the player, and 3 moves back 3; any other code moves
	/// nothing. Question mode is then cleared.
	/// </summary>
	private void ApplyAnswerWrongAction()
	{
		if(GameState.wrongAnswerAction[GameState.questionIndex] != 0)
		{
			switch(GameState.wrongAnswerAction[GameState.questionIndex])
			{
			case -1:
				MoveBack(1);
				GameState.missATurn = true;
				GameState.turnsToMiss++;
				GameState.currentNotification += "Player miss a turn.\n";
				break;
			case 3:
				MoveBack(3);
				break;
			}
		}
		else
		{	
			MoveBack(1);
		}
		
		GameState.correctIndex = -1;
		if(GameState.winner == string.Empty)
			GameState.gameState = 1;
		GameState.isQuestionMode = false;
	}
	
	/// <summary>
	/// Computer counterpart of ApplyAnswerWrongAction; a -1 code makes the computer miss a turn.
	/// </summary>
	private void ApplyComputerAnswerWrongAction()
	{
		if(GameState.wrongAnswerAction[GameState.computerQuestionIndex] != 0)
		{
			switch(GameState.wrongAnswerAction[GameState.computerQuestionIndex])
			{
			case -1:
				MoveComputerBack(1);
				GameState.computerMissATurn = true;
				GameState.computerTurnsToMiss++;
				GameState.currentNotification += "Computer miss a turn.\n";
				break;
			case 3:
				MoveComputerBack(3);
				break;
			}
		}
		else
		{	
			MoveComputerBack(1);
		}
		
		GameState.correctComputerIndex = -1;
		if(GameState.winner == string.Empty)
			GameState.gameState = 1;
		GameState.isComputerQuestionMode = false;
	}

	/// <summary>
	/// Looks up the player's square in questionsNumbers. If the square is listed, its position j
	/// becomes questionIndex, its type comes from questionsType[j], and a question of that type is
	/// loaded. isQuestionMode ends up equal to whether the square was listed.
	/// </summary>
	private void CheckForQuestion()
	{
		bool isFound = false;
        int j = 0;

        // j counts the entries before the first match. Example: questionsNumbers [4, 9, 15] with
        // progress 9 gives j = 1 (4 is counted, 9 matches, 15 is skipped because isFound is
        // already set), so questionsType[1] applies.
        GameState.questionsNumbers.ForEach(delegate(int x)
        {
            if (x == GameState.pieceProgress)
            {
                isFound = true;
            }
            else
            {
                if (!isFound)
                {
                    if (x != GameState.pieceProgress)
                        j++;
                }

            }
        });

		if(isFound)
		{
			GameState.currentQuestionType = GameState.questionsType [j];
			GameState.questionIndex = j;
			// Only these three exact strings load a question. Any other type leaves the previous
			// question and answers in GameState while question mode is still switched on.
			switch(GameState.currentQuestionType)
			{
			case "substance use":
				ChooseSubstanceQ();
				break;
			case "HIV":
				ChooseHIVQ();
				break;
			case "sexual abuse":
				ChooseSexualQ();
				break;
			}
		}
		GameState.isQuestionMode = isFound;
    }

	/// <summary>
	/// Same lookup for the computer's square. Setting i to the count ends the loop at the first
	/// match, so j is that match's position.
	/// </summary>
	private void CheckForComputerQuestion()
	{
		bool found = false;
		
		int j = 0;
		
		for (int i = 0; i < GameState.questionsNumbers.Count; i++)
		{
			if(GameState.questionsNumbers [i] == GameState.computerPieceProgress)
			{
				found = true;
				j = i;
				i = GameState.questionsNumbers.Count;
			}
		}
		
		if(found)
		{
			GameState.currentComputerQuestionType = GameState.questionsType [j];
			GameState.computerQuestionIndex = j;
			switch(GameState.currentComputerQuestionType)
			{
			case "substance use":
				ChooseComputerSubstanceQ();
				break;
			case "HIV":
				ChooseComputerHIVQ();
				break;
			case "sexual abuse":
				ChooseComputerSexualQ();
				break;
			}
		}
		GameState.isComputerQuestionMode = found;
    }

	/// <summary>
	/// Progress at or past totalBlocks gets no text update here; it wins the game for the player.
	/// </summary>
	private void MoveForward(int n)
	{
		GameState.pieceProgress += n;
		
		if (GameState.pieceProgress < GameState.totalBlocks)
		{
			// Progress 2 or more shows the square's own entry, and progress 1 or less falls back
			// to the first entry. Example: progress 7 shows blockTexts[6].
			if(GameState.pieceProgress - 1 > 0 && GameState.pieceProgress < GameState.totalBlocks)
			{
				GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
				GameState.currentBlockText += blockTexts [GameState.pieceProgress - 1];
			}
			else if(GameState.pieceProgress - 1 > 0 && (GameState.pieceProgress - 1) >= blockTexts.Length)

			{
				GameState.currentComputerBlockText = "Color : " + GameState.pieceColor + "\n";
				GameState.currentComputerBlockText += blockTexts [blockTexts.Length - 1];
			}
			else
			{
                GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
                GameState.currentBlockText += blockTexts[0];
			}

            Debug.Log("Moved forward " + n + " spaces");
            GameState.currentNotification += "Player moved forward " + n + " space(s).\n";
		}
		else
		{
			GameState.winner = "Player";
			GameState.gameState = 0;
		}
	}

	/// <summary>
	/// Adds n and, for any positive progress, refreshes the computer's square text: entry k - 1
	/// while inside the array, "Computer Wins" once k - 1 is past its end, and the first entry for
	/// progress 1. The win test is separate and runs after the text update. Example: with 30
	/// entries and totalBlocks 30, progress 28 plus 4 gives 32, index 31 is past the end, and the
	/// computer wins.
	/// </summary>
	private void MoveComputerForward(int n)
	{
		GameState.computerPieceProgress += n;
		
		if(GameState.computerPieceProgress > 0)
		{
			if(GameState.computerPieceProgress - 1 > 0 && GameState.computerPieceProgress - 1 < blockTexts.Length)
			{
				GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
				GameState.currentComputerBlockText += blockTexts [GameState.computerPieceProgress - 1];
			}
			else if(GameState.computerPieceProgress - 1 > 0 && (GameState.computerPieceProgress - 1) >= blockTexts.Length)
				
			{
				GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
				GameState.currentComputerBlockText += "Computer Wins";
			}
			else
			{
				GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
				GameState.currentComputerBlockText += blockTexts [0];
			}
			
			Debug.Log("Computer moved forward " + n + " spaces");
			GameState.currentNotification += "Computer moved forward " + n + " space(s).\n";
		}

		if(GameState.computerPieceProgress >= GameState.totalBlocks)
		{
			GameState.winner = "Computer";
			GameState.gameState = 0;
		}
	}

	/// <summary>
	/// Moves the player to the nearest white space strictly below square n. n is decremented and
	/// searched for in whiteSpacesNumbers; each miss recurses with one less, until n reaches 0 and
	/// the piece goes to Start. Example: whiteSpacesNumbers [2, 7, 12] with n = 10 checks 9, 8,
	/// then 7, and sets progress to 7. An empty list leaves progress unchanged.
	/// </summary>
	private void GoLastWhiteSpace(int n)
	{
		n--;
		for(int i = GameState.whiteSpacesNumbers.Count - 1; i>-1; i--)
		{
			if(n == GameState.whiteSpacesNumbers[i])
			{
				Debug.Log("Last white space found.");
				GameState.pieceProgress = n;

				GameState.currentNotification += "Player moved to last white space.\n";
				break;
			}

			// The recursion happens only after the entry at index 0 has been compared, so each
			// candidate square is checked against the whole list before the search moves one
			// lower.
			if(i == 0 && n > 0)
			{
				GoLastWhiteSpace(n);
            }
			else if(i == 0)
			{
				GameState.pieceProgress = 0;
			}
		}

		// The text follows the final position, showing Start for square 0.
		if(GameState.pieceProgress > 0)
		{
			if(GameState.pieceProgress - 1 > 0)
			{
				GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
				GameState.currentBlockText += blockTexts [GameState.pieceProgress - 1];
			}
			else
            {
				GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
				GameState.currentBlockText += blockTexts [0];
			}

			Debug.Log("Piece moved to last white space");

		}
		else
		{
			GameState.pieceProgress = 0;
			GameState.currentBlockText = "Start";
			
			Debug.Log("Piece moved to last white space");
		}
	}

	/// <summary>
	/// Computer version of GoLastWhiteSpace, searching the same whiteSpacesNumbers list.
	/// </summary>
	private void GoLastComputerWhiteSpace(int n)
	{
		n--;
		for(int i = GameState.whiteSpacesNumbers.Count - 1; i>-1; i--)
		{
			if(n == GameState.whiteSpacesNumbers[i])
			{
				Debug.Log("Last white space found.");
				GameState.computerPieceProgress = n;

				GameState.currentNotification += "Computer moved to last white space.\n";
				break;
			}

			if(i == 0 && n > 0)
			{
                GoLastComputerWhiteSpace(n);
			}
			else if(i == 0)
			{
				GameState.computerPieceProgress = 0;
			}
		}

		if(GameState.computerPieceProgress > 0)
		{
			if(GameState.computerPieceProgress - 1 > 0)
			{
				GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
				GameState.currentComputerBlockText += blockTexts [GameState.computerPieceProgress - 1];
			}
			else
			{
                GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
                GameState.currentComputerBlockText += blockTexts[0];
			}

			Debug.Log("Computer piece moved to last white space");
		}
		else
		{
			GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
			GameState.currentComputerBlockText += "Start";

			Debug.Log("Computer piece moved to last white space");
		}
	}

	/// <summary>
	/// Same downward search as GoLastWhiteSpace, over safePlacesNumbers: the player ends on the
	/// nearest safe place below n, or at Start if none lies below it. Example: safe places [5, 12]
	/// with n = 12 search from 11 downward and stop at 5.
	/// </summary>
	private void GoLastSafePlace(int n)
	{
		n--;
		for(int i = GameState.safePlacesNumbers.Count - 1; i>-1; i--)
		{
			if(n == GameState.safePlacesNumbers[i])
			{
				Debug.Log("Last safe place found.");
				GameState.pieceProgress = n;

				GameState.currentNotification += "Player moved to last safe place.\n";
				break;
			}
			
			if(i == 0 && n > 0)
			{
				Debug.Log("Re-search last safe place");
				GoLastSafePlace(n);
			}
			else if(i == 0)
			{
				GameState.pieceProgress = 0;
			}
		}

		if(GameState.pieceProgress > 0)
		{
			if(GameState.pieceProgress - 1 > 0)
			{
				GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
				GameState.currentBlockText += blockTexts [GameState.pieceProgress - 1];
			}
			else
			{
                GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
                GameState.currentBlockText += blockTexts[0];
			}
			Debug.Log("Piece moved to last safe place");
		}
		else
		{
			GameState.currentBlockText = "Start";
			GameState.pieceProgress = 0;
			
			Debug.Log("Piece moved to last safe place");
		}
	}

	/// <summary>
	/// Computer counterpart of GoLastSafePlace.
	/// </summary>
	private void GoLastComputerSafePlace(int n)
	{
		n--;
		for(int i = GameState.safePlacesNumbers.Count - 1; i>-1; i--)
		{
			if(n == GameState.safePlacesNumbers[i])
			{
				Debug.Log("Last safe place found.");
				GameState.computerPieceProgress = n;

				GameState.currentNotification += "Computer moved to last safe place.\n";
				break;
			}
			
			if(i == 0 && n > 0)
			{
				GoLastComputerSafePlace(n);
			}
			else if(i == 0)
			{
				GameState.computerPieceProgress = 0;
			}
		}

		if(GameState.computerPieceProgress > 0)
		{
			if(GameState.computerPieceProgress - 1 > 0)
			{
				GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
				GameState.currentComputerBlockText += blockTexts [GameState.computerPieceProgress - 1];
			}
			else
			{
				GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
				GameState.currentComputerBlockText += blockTexts [0];
			}
			
			Debug.Log("Computer Piece moved to last safe place");
		}
		else
		{
			GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
			GameState.currentComputerBlockText += "Start";
			GameState.computerPieceProgress = 0;
			
			Debug.Log("Piece moved to last safe place");
		}
	}

	/// <summary>
	/// Moves each piece that is not in a detour forward to the next safe place strictly ahead of
	/// it. A piece in a detour counts as already placed and stays put. Starting squares are saved
	/// first so that both pieces can be restored.
	/// </summary>
	private void AllNextSafePlace()
	{
		bool me = GameState.isDetour;
		bool computer = GameState.isComputerDetour;
		int pieceStart = GameState.pieceProgress;
		int computerPieceStart = GameState.computerPieceProgress;
		if(!me)
			GameState.pieceProgress++;
		if(!computer)
			GameState.computerPieceProgress++;
		// The scan stops as soon as either piece reaches totalBlocks. Example: safe places [5, 12,
		// 20], player at 3, computer at 10: both step to 4 and 11 and the pass finds nothing. Both
		// then step to 5 and 12, and the next pass places the player at 5 and the computer at 12.
		for(int i =0; i < GameState.safePlacesNumbers.Count && GameState.pieceProgress < GameState.totalBlocks && GameState.computerPieceProgress < GameState.totalBlocks; i++)
		{
			if(GameState.pieceProgress == GameState.safePlacesNumbers[i] && !me)
			{
				GameState.currentNotification += "Player moved to next safe place.\n";
				me = true;
			}
			if(GameState.computerPieceProgress == GameState.safePlacesNumbers[i] && !computer)
			{
				GameState.currentNotification += "Computer moved to next safe place.\n";
				computer = true;
			}

			if(me && computer)
			{
				i = GameState.safePlacesNumbers.Count;
			}
			else if(i == GameState.safePlacesNumbers.Count - 1)
			{
				// At the end of the list, the scan restarts at the first safe place and each piece
				// not yet placed moves one more square.
				i = -1;

				if(!me)
					GameState.pieceProgress++;

				if(!computer)
					GameState.computerPieceProgress++;
			}
		}
		// If either piece ran off the board before finding a safe place, or the list is empty,
		// both pieces return to their saved squares and no text changes.
		if (!me || !computer)
		{
			GameState.pieceProgress = pieceStart;
			GameState.computerPieceProgress = computerPieceStart;
		}
		else
		{
			if(GameState.pieceProgress > 0)
			{
				if(GameState.pieceProgress - 1 > 0)
				{
					GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
					GameState.currentBlockText += blockTexts [GameState.pieceProgress - 1];
				}
				else
				{
                    GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
                    GameState.currentBlockText += blockTexts[0];
				}
				Debug.Log("Piece moved to next safe place");
			}
			
			if(GameState.computerPieceProgress > 0)
			{
				if(GameState.computerPieceProgress - 1 > 0)
				{
					GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
					GameState.currentComputerBlockText += blockTexts [GameState.computerPieceProgress - 1];
				}
				else 
				{
					GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
					GameState.currentComputerBlockText += blockTexts [0];
				}
			}
				
				Debug.Log("Computer Piece moved to next safe place");

		}
	}

	/// <summary>
	/// When the player's square is a detour start, the first matching detour is entered at step 1
	/// and a question for its topic is loaded. The question is asked only after the next dice throw
	/// sets detourMovePlayed.
	/// </summary>
	private void CheckForDetour()
	{
		for(int i = 0; i < GameState.detourStartNumbers.Count; i++)
		{
			if(GameState.detourStartNumbers[i] == GameState.pieceProgress)
			{
				GameState.isDetour = true;
				GameState.detourNumber = i;

				GameState.detourProgress = 1;

                // These names are capitalised differently from the board question types in
                // CheckForQuestion. A name matching no case leaves the previous question in place.
                switch (GameState.detourNames[i])
                {
                    case "Pregnancy": ChoosePregnancyQ(); break;
                    case "Relationship": ChooseRelationshipQ(); break;
                    case "Substance Use": ChooseSubstanceQ(); break;
                    case "HIV": ChooseHIVQ(); break;
                    case "Sexual Abuse": ChooseSexualQ(); break;
				}

				break;
			}
		}
	}

	private void CheckForComputerDetour()
	{
		for(int i = 0; i < GameState.detourStartNumbers.Count; i++)
		{
			if(GameState.detourStartNumbers[i] == GameState.computerPieceProgress)
			{
				GameState.isComputerDetour = true;
				GameState.computerDetourNumber = i;

				GameState.computerDetourProgress = 1;
				
                switch (GameState.detourNames[i])
                {
                    case "Pregnancy": ChooseComputerPregnancyQ(); break;
                    case "Relationship": ChooseComputerRelationshipQ(); break;
                    case "Substance Use": ChooseComputerSubstanceQ(); break;
                    case "HIV": ChooseComputerHIVQ(); break;
                    case "Sexual Abuse": ChooseComputerSexualQ(); break;
				}
				
				break;
			}
		}
	}
	
	/// <summary>
	/// Leaves the detour: the piece jumps to the detour's end square from detourEndNumbers and
	/// shows that square's text, so the end square must be 1 or more. The detour index and progress
	/// are reset to -1 and 0.
	/// </summary>
	private void UnDetour()
	{
		GameState.isDetour = false;
		GameState.pieceProgress = GameState.detourEndNumbers[GameState.detourNumber];
		GameState.currentBlockText = "Color : " + GameState.pieceColor + "\n";
		GameState.currentBlockText += blockTexts[GameState.detourEndNumbers[GameState.detourNumber] - 1];
		GameState.detourNumber = -1;
		GameState.detourProgress = 0;

		GameState.correctIndex = -1;

		GameState.currentNotification += "Player moved out of detour.\n";
		if(GameState.winner == string.Empty)
			GameState.gameState = 1;
	}

	private void UnDetourComputer()
	{
		GameState.isComputerDetour = false;
		GameState.computerPieceProgress = GameState.detourEndNumbers[GameState.computerDetourNumber];
		GameState.currentComputerBlockText = "Color : " + GameState.computerPieceColor + "\n";
		GameState.currentComputerBlockText += blockTexts[GameState.detourEndNumbers[GameState.computerDetourNumber] - 1];
		GameState.computerDetourNumber = -1;
		GameState.computerDetourProgress = 0;

		GameState.correctComputerIndex = -1;
		
		GameState.currentNotification += "Computer moved out of detour.\n";
		if(GameState.winner == string.Empty)
			GameState.gameState = 1;
	}

	/// <summary>
	/// Adds the dice value from the throw that began this detour step to detourProgress; once the
	/// total passes 7, the player leaves the detour. Example: progress 1 with a 4 gives 5, then a 3
	/// gives 8 and UnDetour runs. The move then passes to the computer.
	/// </summary>
	private void ProgressDetour()
	{
		if(GameState.isDetour)
		{
			GameState.detourProgress += GameState.diceNum;
			GameState.currentNotification += "Player moved " + GameState.diceNum +" space(s) in detour.\n";
			if(GameState.winner == string.Empty)
				GameState.gameState = 1;
			if(GameState.detourProgress > 7)
			{
				UnDetour();
			}
			GameState.isMyMove = false;
		}
	}

	/// <summary>
	/// Computer counterpart; it also clears correctComputerIndex even when no detour is active.
	/// </summary>
	private void ProgressComputerDetour()
	{
		if(GameState.isComputerDetour)
		{
			GameState.computerDetourProgress += GameState.computerDiceNum;
			GameState.currentNotification += "Computer moved " + GameState.computerDiceNum +" space(s) in detour.\n";
			if(GameState.winner == string.Empty)
				GameState.gameState = 1;
			if(GameState.computerDetourProgress > 7)
			{
				UnDetourComputer();
			}
			GameState.isMyMove = true;
		}

		GameState.correctComputerIndex = -1;
	}

	/// <summary>
	/// If the current square is in chancesNumbers, raises the player's chance dialog and blocks
	/// play until it is resolved.
	/// </summary>
	private void CheckForChance()
	{
		GameState.chancesNumbers.ForEach(delegate(int x)
		{
			if(x == GameState.pieceProgress)
			{
				GameState.inChance = true;
				GameState.gameState = 0;
				Debug.Log("In chance");
				// This return only ends the delegate call for the current entry; ForEach still
				// visits the rest of the list.
				return;
			}
		});
    }

	private void CheckForComputerChance()
	{
		GameState.chancesNumbers.ForEach(delegate(int x)
		{
			if(x == GameState.computerPieceProgress)
			{
				GameState.inComputerChance = true;
				GameState.gameState = 0;
				Debug.Log("In computer chance");
				return;
			}
		});
    }

	/// <summary>
	/// When the player's square is in promotionsNumbers, the code at the same position in
	/// promotions applies. A positive value moves forward that many squares, and -1 sends both
	/// pieces to their next safe places. -2 adds two missed turns for the player, which gives the
	/// computer two extra turns.
	/// </summary>
	private void CheckForPromotion()
	{
        // j is the index of the entry being visited, since it grows for every entry.
        int j = 0;

        GameState.promotionsNumbers.ForEach(delegate(int x)
        {
            if (x == GameState.pieceProgress)
            {
                if (j < GameState.promotions.Count && j > -1)
                {
                    if (GameState.promotions[j] > 0)
                    {
                        // Later entries are compared with the updated position, so a move that
                        // lands on a promotion square listed further on triggers that promotion
                        // too, in the same scan.
                        MoveForward(GameState.promotions[j]);
                    }
                    else
                    {
                        switch (GameState.promotions[j])
                        {
                            case -1:
                                AllNextSafePlace();
                                break;
                            case -2:
                                GameState.missATurn = true;
                                GameState.turnsToMiss = GameState.turnsToMiss + 2;
                                GameState.currentNotification += "Computer takes 2 turns.\n";
                                break;
                        }
                    }
                }
                j++;
                return;
            }
            else
            {
                j++;
            }

        });
	}

	/// <summary>
	/// Computer counterpart, using the loop index as the position in promotions; -2 makes the
	/// computer miss two turns, giving the player two extra turns.
	/// </summary>
	private void CheckForComputerPromotion()
	{
		for(int i = 0; i < GameState.promotionsNumbers.Count; i++)
		{
			if(GameState.promotionsNumbers[i] == GameState.computerPieceProgress)
			{
				if(i < GameState.promotions.Count && i > -1)
				{
					if(GameState.promotions[i] > 0)
					{
						MoveComputerForward(GameState.promotions[i]);
					}
					else
					{
						switch(GameState.promotions[i])
						{
						case -1:
							AllNextSafePlace();
							break;
						case -2:
							GameState.computerMissATurn = true;
							GameState.computerTurnsToMiss = GameState.computerTurnsToMiss + 2;
							GameState.currentNotification += "Player takes 2 turns.\n";
							break;
						}
					}
				}
			}
        }
    }

    /// <summary>
    /// When the player's square is in penaltiesNumbers, the code at the same position in penalties
    /// applies. A positive value moves back that many squares, -1 and -3 add one or two missed
    /// turns, and -2 opens the back-or-chance dialog. -4 and -6 send both pieces to their last safe
    /// place or last white space, and -5 makes the computer miss a turn.
    /// </summary>
    private void CheckForPenalty()
    {
        // j grows only for entries that do not match, so at the first match it equals that entry's
        // position.
        int j = 0;
        GameState.penaltiesNumbers.ForEach(delegate(int x)
        {
            if (x == GameState.pieceProgress)
            {
                if (j < GameState.penalties.Count && j > -1)
                {
                    if (GameState.penalties[j] > 0)
                    {
                        MoveBack(GameState.penalties[j]);
                    }
                    else
                    {
                        switch (GameState.penalties[j])
                        {
                            case -1:
                                GameState.missATurn = true;
                                GameState.turnsToMiss++;
                                GameState.currentNotification += "Player miss a turn.\n";
                                break;
                            case -2:
                                GameState.backOrChance = true;
                                break;
                            case -3:
                                GameState.missATurn = true;
                                GameState.turnsToMiss = GameState.turnsToMiss + 2;
                                GameState.currentNotification += "Player miss 2 turns.\n";
                                break;
                            // Pieces in a detour are not moved. The player's search starts from x,
                            // the player's current square; the computer's starts from its own
                            // progress.
                            case -4:
                                
                                if (!GameState.isComputerDetour)
                                    GoLastComputerSafePlace(GameState.computerPieceProgress);
                                if (!GameState.isDetour)
                                {
                                    GoLastSafePlace(x);
                                }
                                break;
                            case -5:
                                GameState.computerMissATurn = true;
                                GameState.computerTurnsToMiss++;
                                GameState.currentNotification += "Computer miss a turn.\n";
                                break;
                            case -6:
                                if (!GameState.isComputerDetour)
                                {
                                    GoLastComputerWhiteSpace(GameState.computerPieceProgress);
                                }
                                if (!GameState.isDetour)
                                    GoLastWhiteSpace(x);
                                break;
                        }
                    }
                }
            }
            else
            {
                j++;
            }
        });
	}
	
	/// <summary>
	/// Mirror of CheckForPenalty for the computer's square: each code affects the computer where
	/// the player's version affects the player, and -5 makes the player miss a turn.
	/// </summary>
	private void CheckForComputerPenalty()
	{
        int j = 0;
        GameState.penaltiesNumbers.ForEach(delegate(int x)
        {
            if (x == GameState.computerPieceProgress)
            {
                // Any code that is not positive goes to the switch below, and a code not listed
                // there does nothing.
                if (GameState.penalties[j] > 0 && j < GameState.penalties.Count && j > -1)
                {
                    MoveComputerBack(GameState.penalties[j]);
                }
                else
                {
                    switch (GameState.penalties[j])
                    {
                        case -1:
                            GameState.computerMissATurn = true;
                            GameState.computerTurnsToMiss++;
                            GameState.currentNotification += "Computer miss a turn.\n";
                            break;
                        // ComputerBackOrChance resolves this flag without input on the next GUI
                        // event.
                        case -2:
                            GameState.computerBackOrChance = true;
                            break;
                        case -3:
                            GameState.computerMissATurn = true;
                            GameState.computerTurnsToMiss = GameState.computerTurnsToMiss + 2;
                            GameState.currentNotification += "Computer miss 2 turns.\n";
                            break;
                        case -4:
                            if (!GameState.isComputerDetour)
                                GoLastComputerSafePlace(x);
                            if (!GameState.isDetour)
                            {
                                GoLastSafePlace(GameState.pieceProgress);
                            }
                            break;
                        case -5:
                            GameState.missATurn = true;
                            GameState.turnsToMiss++;
                            GameState.currentNotification += "Player miss a turn.\n";
                            break;
                        case -6:
                            if (!GameState.isComputerDetour)
                            {
                                GoLastComputerWhiteSpace(x);
                            }
                            if (!GameState.isDetour)
                                GoLastWhiteSpace(GameState.pieceProgress);
                            break;
                    }
                }
            }
            else
            {
                j++;
            }
        });
        
	}
}
