using Model.Extension;
using System;
using System.Collections.Generic;

namespace Model.Data
{
    /// <summary>
    /// One content type's field definitions keyed by field name, built by ValidatorManager.Parse.
    /// </summary>
    public class PropertyValidator
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DocumentId { get; set; }
        public int DocumentType { get; set; }
        public string DocumentName { get; set; }
        public Dictionary<string, PropertyDetail> Validator { get; set; }

        public PropertyValidator()
        {
            Validator = new Dictionary<string, PropertyDetail>();
        }

        public void ApplyOcrChecker()
        {
            // These names are flagged for OCR whatever the server sent.
            List<string> forceChecks = new List<string>()
            {
                "MeetingLocation",
                "Notation",
                "SenderCode",
                "SourceDocNo",
                "DocDate",
                "Brief"
            };

            foreach (var item in forceChecks)
            {
                // Names the content type lacks are skipped; existing IsOcr flags are never
                // cleared.
                if (Validator.ContainsKey(item))
                {
                    Validator[item].IsOcr = true;
                }
            }
        }

        public void SortReference()
        {
            foreach (var key in Validator.Keys)
            {
                if (Validator[key].ReferenceFields.Count > 0)
                {
                    // Options are sorted in ascending order of their Value text.
                    Validator[key].ReferenceFields.Sort((a, b) => a.Value.CompareTo(b.Value));
                }
            }
        }

        public EDocField GetEDocFieldFromName(string name)
        {
            // Unknown names return null instead of throwing.
            if (!Validator.ContainsKey(name))
            {
                return null;
            }
            PropertyDetail property = Validator[name];
            // The field starts with an empty value and copies only its type and display name from
            // the definition.
            return new EDocField()
            {
                Name = name,
                DataType = property.DataType,
                DisplayName = property.DisplayName,
                Value = ""
            };
        }
    }
}
