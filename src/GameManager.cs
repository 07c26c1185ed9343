/*
 * Keeps two named audio clips and a two-step game state history for scripts that reach it through
 * the singleton Instance.
 */
using UnityEngine;

public class GameManager : SingeltonBase<GameManager> {

	public enum SoundState {
		TYPEWRITERLONG,
		BUTTONCLICKSOUND
	}

	public enum GameState {
		PLAY,
		INTRO
	}

	public AudioClip typeWriterLong;
	public AudioClip buttonClickSound;
	/// <summary>
	/// Both states start as PLAY, the enum's zero value, until SetCurrentGameState is first called.
	/// </summary>
	private GameState currentGameState;
	private GameState previousGameState;

	// Plays the state's clip through the AudioSource on this object.
	public void ChangeState (SoundState state) {
		// Needs an AudioSource on the same object; Scene adds one.
		AudioSource audioSource = GetComponent<AudioSource>();
		switch(state) {
		case SoundState.TYPEWRITERLONG:
			audioSource.clip = typeWriterLong;
			break;
		case SoundState.BUTTONCLICKSOUND:
			audioSource.clip = buttonClickSound;
			break;
		}
		audioSource.Play();
	}

	// The state replaced becomes the previous one.
	public void SetCurrentGameState (GameState state) {
		previousGameState = currentGameState;
		currentGameState = state;
	}

	public GameState GetPreviousGameState () {
		return previousGameState;
	}
}
