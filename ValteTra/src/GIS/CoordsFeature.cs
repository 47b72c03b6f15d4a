/*
 * Json.NET data object pairing a coordinates string with a feature string.
 */
using Newtonsoft.Json;

namespace ValteTra.Forms.GIS
{
    /// <summary>
    /// OptOut serializes both properties without per-member attributes.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class CoordsFeature
    {
        public string Coords { get; set; }

        public string Feature { get; set; }
    }
}
