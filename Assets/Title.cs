/*
 * Polls input each frame: Enter loads the scene at build index 1, and Escape quits the
 * application.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class Title : MonoBehaviour {

	public virtual void Update () 
	{
		if ( Input.GetButtonDown("Enter") )
			Application.LoadLevel(1);
		if ( Input.GetButtonDown("Escape") )
			Application.Quit();
	}
}
