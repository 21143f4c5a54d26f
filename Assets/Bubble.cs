using UnityEngine;

public class Bubble : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Rises one unit per second in local space, so the fade starts after about 20.5 seconds
		// from the spawn height of -0.5.
		transform.Translate(0, Time.deltaTime, 0);
		
		if (transform.position.y > 20)
	    {
		    // Fades by 0.05 alpha per frame above 20, so the fade speed depends on the frame rate.
		    Color color = renderer.material.color;
		    color.a -= .05f;
		    renderer.material.color = color;
	    }
		if (transform.position.y > 24.5)
			Destroy(gameObject);
	}
}
