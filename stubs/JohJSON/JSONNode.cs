// JSON library replacement, handing on to System.Text.Json.
using System.Text.Json;

namespace JohJSON
{
	/// <summary>
	/// A JSON value; a missing key gives a node whose asText is null and asInt 0.
	/// </summary>
	public class JSONNode
	{
		private JsonElement element;

		private JSONNode(JsonElement element)
		{
			this.element = element;
		}

		public static JSONNode CreateFromString(string json)
		{
			return new JSONNode(JsonDocument.Parse(json).RootElement);
		}

		public JSONNode this[string key]
		{
			get
			{
				JsonElement child;
				if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out child))
					return new JSONNode(child);
				return new JSONNode(new JsonElement());
			}
		}

		public string asText
		{
			get
			{
				if (element.ValueKind == JsonValueKind.Undefined)
					return null;
				return element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText();
			}
		}

		public int asInt
		{
			get
			{
				int value;
				int.TryParse(asText, out value);
				return value;
			}
		}
	}
}
