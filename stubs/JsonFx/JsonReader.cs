// Stand-in for JsonFx, which no registry serves here: only the call that the scripts make, handed on to
// System.Text.Json, which binds each key to the property of the same name.
namespace JsonFx.Json
{
	public class JsonReader
	{
		public static T Deserialize<T>(string value)
		{
			return System.Text.Json.JsonSerializer.Deserialize<T>(value);
		}
	}
}
