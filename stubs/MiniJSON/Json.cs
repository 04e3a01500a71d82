// Stand-in for MiniJSON (MiniJSON.Json): parsing and writing are handed on to System.Text.Json.
// Deserialize: objects -> Dictionary<string,object>, arrays -> List<object>, whole numbers -> long,
// other numbers -> double, strings, bool, null; invalid JSON -> null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace MiniJSON
{
	public static class Json
	{
		public static object Deserialize(string json)
		{
			if (json == null) {
				return null;
			}
			try {
				using (JsonDocument doc = JsonDocument.Parse(json)) {
					return ToObject(doc.RootElement);
				}
			} catch (JsonException) {
				return null;
			}
		}

		static object ToObject(JsonElement e)
		{
			switch (e.ValueKind) {
			case JsonValueKind.Object:
				var dict = new Dictionary<string, object>();
				foreach (JsonProperty p in e.EnumerateObject()) {
					dict[p.Name] = ToObject(p.Value);
				}
				return dict;
			case JsonValueKind.Array:
				var list = new List<object>();
				foreach (JsonElement item in e.EnumerateArray()) {
					list.Add(ToObject(item));
				}
				return list;
			case JsonValueKind.String:
				return e.GetString();
			case JsonValueKind.Number:
				string raw = e.GetRawText();
				long l;
				if (raw.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && e.TryGetInt64(out l)) {
					return l;
				}
				return e.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
			}
		}

		public static string Serialize(object obj)
		{
			using (var stream = new MemoryStream()) {
				using (var writer = new Utf8JsonWriter(stream)) {
					Write(writer, obj);
				}
				return Encoding.UTF8.GetString(stream.ToArray());
			}
		}

		static void Write(Utf8JsonWriter w, object value)
		{
			if (value == null) {
				w.WriteNullValue();
			} else if (value is string s) {
				w.WriteStringValue(s);
			} else if (value is bool b) {
				w.WriteBooleanValue(b);
			} else if (value is IDictionary dict) {
				w.WriteStartObject();
				foreach (DictionaryEntry entry in dict) {
					w.WritePropertyName(entry.Key.ToString());
					Write(w, entry.Value);
				}
				w.WriteEndObject();
			} else if (value is IList list) {
				w.WriteStartArray();
				foreach (object item in list) {
					Write(w, item);
				}
				w.WriteEndArray();
			} else if (value is Enum) {
				// An enum is written here as its number, where MiniJSON writes it as a string of
				// its name.
				w.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
			} else if (value is float f) {
				// Utf8JsonWriter throws on NaN or infinity, where MiniJSON writes the value's
				// text.
				w.WriteNumberValue(f);
			} else if (value is double d) {
				w.WriteNumberValue(d);
			} else if (value is int || value is uint || value is long || value is short || value is ushort || value is byte || value is sbyte) {
				w.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
			} else {
				// ulong and decimal end up here as strings, where MiniJSON writes them as numbers.
				w.WriteStringValue(value.ToString());
			}
		}
	}
}
