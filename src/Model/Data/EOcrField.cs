/*
 * One OCR result, read from the JSON keys "content" and "loc".
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Model.Data
{
    public class EOcrField
    {
        public string Name { get; set; }
        [JsonProperty("content")]
        public string Value { get; set; }
        [JsonProperty("loc")]
        public List<float> Location { get; set; }
    }
}
