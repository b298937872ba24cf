// Stand-in for JsonFx's reader (Pathfinding.Serialization.JsonFx): maps JSON fields onto public properties
// and fields by name, handing on to System.Text.Json.
using System.Text.Json;

namespace Pathfinding.Serialization.JsonFx
{
	public static class JsonReader
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, IncludeFields = true };

		public static T Deserialize<T>(string value)
		{
			return JsonSerializer.Deserialize<T>(value, options);
		}
	}
}
