/*
 * Replays match events from AllEvents.json in real time, spawning a coloured Bubble prefab for
 * each event whose attacker is one of ten listed heroes. Start reads and deserializes the whole
 * file once. Update then releases at most one event per frame, waiting the event's replaytime gap
 * divided by 30 before the next one. The fields counter, lastReplay and delay carry that pacing
 * from frame to frame, and Escape quits.
 */
using System;
using System.IO;
using UnityEngine;
using JsonFx.Json;

public class Reader : MonoBehaviour 
{
	public int counter = 0;
	public int lastReplay = 0;
	public float replayDelta = 0;
	/// <summary>
	/// The Time.time value that must be passed before the next event is released; starting at 0
	/// lets the first event go on the first frame.
	/// </summary>
	public float delay = 0; //seconds


	private DotaEvent[] jsonObject;     
	private string json;
	
	// Use this for initialization
	void Start () 
	{
		json = File.ReadAllText(Application.dataPath + "/AllEvents.json");
		jsonObject = JsonReader.Deserialize<DotaEvent[]>(json);
		
		
		// Seeding with the first event's replaytime makes the first gap zero; the array must hold
		// at least one event for index 0 to be valid.
		lastReplay = jsonObject[counter].replaytime;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (counter < jsonObject.Length)
		{
			if (Time.time > delay)
			{
				// For example, replaytimes 300 then 360 give a gap of 60, and 60 / 30 schedules
				// the next release 2 seconds later; equal replaytimes give no wait but still
				// release only one event per frame.
				replayDelta = jsonObject[counter].replaytime - lastReplay;
				lastReplay = jsonObject[counter].replaytime;
				delay = Time.time + (replayDelta / 30); //framerate of the match
				// ColumnWrite has to run before counter++ because it reads jsonObject[counter].
				ColumnWrite();
				counter++;
			}
		}
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}
	}
	
	/// <summary>
	/// Spawns a Fish prefab at a random spot within ±12.5 on x and z, at the same height as the
	/// column bubbles, with a random opaque colour.
	/// </summary>
	private void RandomWrite()
	{
		GameObject bub = (GameObject) Instantiate(Resources.Load("Fish"));
		bub.transform.position = new Vector3(UnityEngine.Random.Range(-12.5f,12.5f), -.5f, UnityEngine.Random.Range(-12.5f,12.5f));
		bub.renderer.material.color = new Color(UnityEngine.Random.Range(0.0f,1.0f), UnityEngine.Random.Range(0.0f,1.0f), UnityEngine.Random.Range(0.0f,1.0f));
	}
	private void ColumnWrite()
	{
		// Each listed attacker has its own x column, from -10.5 to 10.5 in steps of 2 with no
		// column between -2.5 and 2.5, all at y -0.5 and z 0; any other attacker, null included,
		// reaches default and is only logged.
		switch (jsonObject[counter].attacker)
		{
		case "npc_dota_hero_enchantress":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub1 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub1.transform.position = new Vector3(-10.5f, -.5f, 0);
			// Colour components are given as 0–255 values divided by 255 to fit Unity's 0–1 range,
			// so 74/255 is about 0.29; alpha 1 keeps the bubble opaque.
			bub1.renderer.material.color = new Color(0f, 74f/255, 212f/255, 1f); break;
		case "npc_dota_hero_juggernaut":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub2 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub2.transform.position = new Vector3(-8.5f, -.5f, 0);
			bub2.renderer.material.color = new Color(88f/255, 221f/255, 166f/255, 1f); break;
		case "npc_dota_hero_rubick":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub3 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub3.transform.position = new Vector3(-6.5f, -.5f, 0);
			bub3.renderer.material.color = new Color(174f/255, 0f, 174f/255, 1f); break;
		case "npc_dota_hero_enigma":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub4 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub4.transform.position = new Vector3(-4.5f, -.5f, 0);
			bub4.renderer.material.color = new Color(229f/255, 226f/255, 11f/255, 1f); break;
		case "npc_dota_hero_shadow_shaman":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub5 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub5.transform.position = new Vector3(-2.5f, -.5f, 0);
			bub5.renderer.material.color = new Color(235f/255, 102f/255, 7f/255, 1f); break;
		case "npc_dota_hero_tide_hunter":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub6 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub6.transform.position = new Vector3(2.5f, -.5f, 0);
			bub6.renderer.material.color = new Color(224f/255, 116f/255, 166f/255, 1f); break;
		case "npc_dota_hero_naga_siren":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub7 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub7.transform.position = new Vector3(4.5f, -.5f, 0);
			bub7.renderer.material.color = new Color(129f/255, 143f/255, 56f/255, 1f); break;
		case "npc_dota_hero_puck":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub8 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub8.transform.position = new Vector3(6.5f, -.5f, 0);
			bub8.renderer.material.color = new Color(100f/255, 200f/255, 226f/255, 1f); break;
		case "npc_dota_hero_dark_seer":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub9 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub9.transform.position = new Vector3(8.5f, -.5f, 0);
			bub9.renderer.material.color = new Color(0f, 106f/255, 24f/255, 1f); break;
		case "npc_dota_hero_lina":
			Debug.Log(Time.time + " - "+ jsonObject[counter].attacker + " event generated.");
			GameObject bub10 = (GameObject) Instantiate(Resources.Load("Bubble"));
			bub10.transform.position = new Vector3(10.5f, -.5f, 0);
			bub10.renderer.material.color = new Color(141f/255, 96f/255, 13f/255, 1f); break;
		default:
			Debug.Log("     " + Time.time + " - "+ jsonObject[counter].attacker + " event ignored.");
			break;
		}
		
	}
}
