/*
 * Steps through the events in AllEvents.json on the same timetable as Reader, one per frame with a
 * wait of the replaytime gap over framerate, but only advances counter and spawns nothing. The
 * file path is relative to the working directory, not the data folder. DotaEvent2 repeats
 * DotaEvent's fields and constructors.
 */
using System.IO;
using UnityEngine;
using JsonFx.Json;

public class DotaEvent2 {
	public  DotaEvent2(){}
	public  DotaEvent2(string att, string inf, int rep, string sou, string tar, string tas, int tim, int typ, int val){ 	
		attacker = att; 
		inflictor = inf;
		replaytime = rep;
		source = sou;
		target = tar; 
		targetsource = tas;
		time = tim;
		type = typ; 
		value = val; 
	}
	public string attacker { get; set; }
	public string inflictor { get; set; }
	public int replaytime { get; set; }
	public string source { get; set; }
	public string target { get; set; }
	public string targetsource { get; set; }
	public int time { get; set; }
	public int type { get; set; }
	public int value { get; set; }
}

public class Reader2 : MonoBehaviour {
	public int counter = 0;
	public int lastReplay = 0;
	public float replayDelta = 0;
	public float delay = 0; //seconds
	
	private DotaEvent[] jsonObject;     
	private string json;
	
	/// <summary>
	/// Being public and static, this value sets the timing for every Reader2 at once; a 90-tick gap
	/// at 30 gives a 3 second wait.
	/// </summary>
	public static int framerate = 30;
	
	// Use this for initialization
	void Start () 
	{
		json = File.ReadAllText("AllEvents.json");
		jsonObject = JsonReader.Deserialize<DotaEvent[]>(json);
		lastReplay = jsonObject[counter].replaytime;
	}
	// Update is called once per frame
	void Update () 
	{
		if (counter < jsonObject.Length)
		{
			if (Time.time > delay)
			{
				replayDelta = jsonObject[counter].replaytime - lastReplay;
				lastReplay = jsonObject[counter].replaytime;
				delay = Time.time + (replayDelta / framerate); //framerate of the match
				counter++;
			}
		}
	}
}
