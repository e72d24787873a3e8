// Replacement for the SimpleJSON library (not served by a package registry), with only the members
// the scripts call, handing on to System.Text.Json. Bad JSON throws.
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string json)
        {
            return new JSONNode(JsonDocument.Parse(json).RootElement);
        }
    }

    public class JSONNode
    {
        readonly JsonElement element;

        internal JSONNode(JsonElement element)
        {
            this.element = element;
        }

        /// <summary>The member of that name; a missing one is an empty node.</summary>
        public JSONNode this[string key]
        {
            get
            {
                JsonElement value = default;
                if (element.ValueKind == JsonValueKind.Object)
                {
                    element.TryGetProperty(key, out value);
                }
                return new JSONNode(value);
            }
        }

        /// <summary>The number, or a string holding one, truncated to an int; 0 otherwise.</summary>
        public int AsInt
        {
            get
            {
                double number = 0;
                if (element.ValueKind == JsonValueKind.Number)
                {
                    number = element.GetDouble();
                }
                else if (element.ValueKind == JsonValueKind.String)
                {
                    double.TryParse(element.GetString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number);
                }
                return (int)number;
            }
        }
    }
}
