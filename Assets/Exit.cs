/*
 * Quits the application when the Escape input button is pressed, checked every frame.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class Exit : MonoBehaviour {

	public virtual void Update () 
	{
		if ( Input.GetButtonDown("Escape") )
			Application.Quit();
	}
}
