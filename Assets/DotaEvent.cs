/// <summary>
/// Holds one replay event as nine settable properties; the empty constructor lets the JSON reader
/// create instances and fill them, while the other sets every property at once.
/// </summary>
public class DotaEvent {
	public  DotaEvent(){}
	public  DotaEvent(string att, string inf, int rep, string sou, string tar, string tas, int tim, int typ, int val){ 	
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
