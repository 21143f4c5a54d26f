using UnityEngine;

public class Writer : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Rises ten times faster than Bubble, reaching the fade band at 20 about 2 seconds after
		// spawning near 0.
		transform.Translate(0, Time.deltaTime * 10, 0);
		
		if (transform.position.y > 20)
		{
			// Alpha drops 0.05 per frame, so the fade lasts about 20 frames before the alpha
			// reaches 0.
			Color color = renderer.material.color;
			color.a -= .05f;
			renderer.material.color = color;
		}
		if (transform.position.y > 24.5)
			Destroy(gameObject);
	}
}
