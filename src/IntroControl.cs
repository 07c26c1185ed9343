/*
 * Runs a three-page intro briefing on a typewriter label. The same script sits on the intro screen
 * root and on its next and skip buttons, which are told apart by tag and object name. The root
 * waits 1.1 seconds, then shows the START page. Each next click moves from START to MID to FINISH.
 * A next click at FINISH, or any skip click, plays a click sound, restores the previous game state
 * and destroys the intro screen.
 */
using System.Collections;
using UnityEngine;

public class IntroControl: MonoBehaviour
{
	enum IntroState
	{
		START,
		MID,
		FINISH
	}
	
	/// <summary>
	/// Both fields are static so that button instances share the state and label set up by the
	/// root.
	/// </summary>
	private static IntroState currentState;
	private static TypeWriterScript introTextLabel;
	
	// Use this for initialization
	void Start () 
	{
		if(gameObject.CompareTag("IntroScreen"))
		{
			// Assigned only on the root, but the button instances use it through this static
			// field.
			introTextLabel = GameObject.Find("introTextLabel").GetComponent<UILabel>().GetComponent<TypeWriterScript>();
			StartCoroutine(WaitForAnimation());
		}
	}
	
	// Update is called once per frame
	
	void Update () 
	{	     
	}
	
	/// <summary>
	/// Sets the state and then redraws, so the shown text always matches currentState.
	/// </summary>
	void ChangeState (IntroState state)
	{
		currentState = state;
		SetIntroState();
	}
	
	void SetIntroState ()
	{
		switch(currentState)
		{
		case IntroState.START:
			introTextLabel.displayInstruction("Welcome to the Frozen Frontier soldier! I'm Major Rick Stone " + 
				"and I will give you a briefing about your mission.");
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.TYPEWRITERLONG);
			break;
			
		case IntroState.MID:
			introTextLabel.displayInstruction("Konard glacier is a disputed territory between us and the neighbouring country. " +
				"We have confirmed intelligence reports that enemy has fortified its position in a far off but strategically sensitive area of the glacier.");	
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.TYPEWRITERLONG);
			break;
			
		case IntroState.FINISH:
			introTextLabel.displayInstruction("Your mission is to penetrate the area. " +
				"Destroy enemy supply line, communication channels  and military installations. Remember once you cross the " + 
				"enemy lines you are on your own. Best of luck.");
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.TYPEWRITERLONG);
			
			// Relabels the button only when the next button reached FINISH.
			if(gameObject.name == "nextBtn")
			{
				gameObject.GetComponentInChildren<UILabel>().text = "DONE";
			}
			break;
		}
	}
	
	/// <summary>
	/// START gives MID, and both MID and FINISH give FINISH.
	/// </summary>
	IntroState GetNextState()
	{
		if(currentState == IntroState.START)
			return IntroState.MID;
		else if(currentState == IntroState.MID)
			return IntroState.FINISH;
		
		return IntroState.FINISH;
	}
	
	void OnClick()
	{
		if(gameObject.name == "nextBtn")
		{
			if(currentState == IntroState.FINISH)
			{
				SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
				SingeltonBase<GameManager>.Instance.SetCurrentGameState(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
				Destroy(GameObject.FindGameObjectWithTag("IntroScreen"));
			}
			else
			{
				ChangeState(GetNextState());	
			}
		}
		else if(gameObject.name == "skipBtn")
		{
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.BUTTONCLICKSOUND);
			SingeltonBase<GameManager>.Instance.SetCurrentGameState(SingeltonBase<GameManager>.Instance.GetPreviousGameState());
			Destroy(GameObject.FindGameObjectWithTag("IntroScreen"));
		}
	}
	
	IEnumerator WaitForAnimation()
	{
		yield return new WaitForSeconds(1.1f);
		
		ChangeState(IntroState.START);
	}
}
