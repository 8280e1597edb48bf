/*
 * Field definitions received from the server. Reference is one selectable option; PropertyDetail
 * holds a field's type, format and rules; Validate checks a user value against them.
 */
using System;
using System.Collections.Generic;

namespace Model.Data
{
    public class Reference
    {
        public string Id { get; set; }
        public string Value { get; set; }
        public string InputCode { get; set; }
    }

    public class PropertyDetail
    {
        public string Name { get; set; }
        public bool Required { get; set; }
        public string DisplayName { get; set; }
        public int MaxLength { get; set; } // 0 mean no limitation.
        public string Format { get; set; }
        public PropertyDataType DataType { get; set; }
        public string DefaultValue { get; set; }
        public string CustomProperty { get; set; }
        public bool MultiLine { get; set; }
        public bool MultiChoice { get; set; }
        public string ValidationFormat { get; set; }
        public bool IsOcr { get; set; }
        public List<Reference> ReferenceFields { get; set; }

        public PropertyDetail()
        {
            ReferenceFields = new List<Reference>();
        }

        /// <summary>
        /// For DateTime the default is the current time formatted with Format. Other types return
        /// DefaultValue unchanged.
        /// </summary>
        public string GetDefaultValue()
        {
            if(DataType ==PropertyDataType.DateTime)
            {
                return DateTime.Now.ToString(Format);
            }
            return DefaultValue;
        }

        public void FilterReference()
        {
            // Loops over a copy so entries can be removed from the real list.
            foreach(var reference in  new List<Reference>(ReferenceFields))
            {
                if (reference.Id == null)
                {
                    ReferenceFields.Remove(reference);
                }
                else if (Required && string.IsNullOrEmpty(reference.Id))
                {
                    ReferenceFields.Remove(reference);
                }
            }
            // Fields with CustomProperty "TextSuggest" always allow multiple choices.
            if (CustomProperty == "TextSuggest")
            {
                MultiChoice = true;
            }
        }

        public Validation Validate(string value)
        {
            // Type checks apply only to non-empty input, so an empty optional field is always
            // valid.
            if (!string.IsNullOrEmpty(value))
            {
                switch (DataType)
                {
                    case PropertyDataType.Number:
                        // Numbers must parse as int, so "3.5" or a value beyond int range fails.
                        if (!int.TryParse(value, out int result))
                        {
                            return new Validation(false, "Yêu cầu đầu vào dạng số");
                        }
                        break;
                    case PropertyDataType.Boolean:
                        if (!bool.TryParse(value, out bool resultBool))
                        {
                            return new Validation(false, "Yêu cầu đầu vào dạng boolean");
                        }
                        break;
                    case PropertyDataType.DateTime:
                        DateTime t;
                        // Dates must match Format exactly, using en-US culture.
                        if (!DateTime.TryParseExact(value, Format, new System.Globalization.CultureInfo("en-US"),System.Globalization.DateTimeStyles.None, out t))
                        {
                            return new Validation(false, "Yêu cầu đầu vào có dạng " + Format);
                        }
                        break;
                }
            }
            if (Required)
            {
                // A required field fails only on the exact empty string.
                if (value.Equals(""))
                {
                    return new Validation(false, "Trường cần điền không được để trống");
                }
            }
            return new Validation(true);
        }

        public class Validation
        {
            public bool Valid { get; set; }
            public string Message { get; set; }
            
            public Validation(bool valid, string message = "")
            {
                Valid = valid;
                Message = message;
            }
        }
    }
}
