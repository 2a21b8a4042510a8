/*
 * Declares four named game phases, from START through GETTING_SCORE.
 */
using UnityEngine;

public enum GameStates {
	START,
	PLAYING,
	GAME_OVER,
	GETTING_SCORE
};
