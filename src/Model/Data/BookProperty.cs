/*
 * Book state saved to property.json by Book.Save. The JsonIgnore flags are run-time only and
 * return to Free on every load, while the other members are read back by Book.Load.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
namespace Model.Data
{
    // Persist when save.
    public class BookProperty
    {
        public PropertyState OcrState { get; set; }
        public PropertyState LastSubmitState { get; set; }
        [JsonIgnore]
        public PropertyState ImportState { get; set; } = PropertyState.Free;
        [JsonIgnore]
        public PropertyState SaveState { get; set; } = PropertyState.Free;
        [JsonIgnore]
        public PropertyState SubmitState { get; set; } = PropertyState.Free;

        public LegalState State { get; set; }
        public OutputExtension Extension { get; set; }
        /// <summary>
        /// Key looked up in ValidatorManager to pick the field definitions for this book.
        /// </summary>
        public string ValidatorId { get; set; } = "DE-08";
        public List<Modification> Modifications { get; set; }
        public Dictionary<string, EDocField> Manuals { get; set; }
        public Dictionary<string, EOcrField> Ocr { get; set; }
        public Signature SignForBook { get; set; }

        public BookProperty()
        {
            // New instances start with empty collections.
            Modifications = new List<Modification>();
            Manuals = new Dictionary<string, EDocField>();
            Ocr = new Dictionary<string, EOcrField>();
        }
    }
}
