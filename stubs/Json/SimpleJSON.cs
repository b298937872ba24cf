// Stand-in for SimpleJSON: JSON.Parse gives a node whose [key] is a child node (an empty one when missing)
// and whose ToString is the node's JSON text (empty when missing), handing on to System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		readonly JsonElement? element;
		public JSONNode(JsonElement? element) { this.element = element; }

		public JSONNode this[string key]
		{
			get {
				JsonElement child;
				if (element.HasValue && element.Value.ValueKind == JsonValueKind.Object && element.Value.TryGetProperty(key, out child))
					return new JSONNode(child);
				return new JSONNode(null);
			}
		}

		public override string ToString() { return element.HasValue ? element.Value.GetRawText() : string.Empty; }
	}

	public static class JSON
	{
		public static JSONNode Parse(string json)
		{
			return new JSONNode(JsonDocument.Parse(json).RootElement.Clone());
		}
	}
}
