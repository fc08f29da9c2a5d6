/*
 * Names the game phases checked through ManageGame.manager.currentGameState.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public enum GameState
{

	menù,
	anime,
	inTheGame,
	gameOver,
	pauseGame,
	winLevel,
	freezecamera,
	Play,
	ready,
	loadLevel
	
}
