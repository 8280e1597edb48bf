/*
 * A named document field that keeps its value as text and converts it to a typed value on request.
 */
namespace Model.Data
{
    public class EDocField
    {
        public string Name { get; set; }
        public PropertyDataType DataType { get; set; }
        public string Value { get; set; }
        public string DisplayName { get; set; }
        public string DisplayValue { get; set; }

        /// <summary>
        /// Boolean gives a bool and Number an int, with false or 0 when parsing fails, so "12a"
        /// becomes 0. Any other type returns the raw string.
        /// </summary>
        public object GetValue()
        {
            switch (DataType)
            {
                case PropertyDataType.Boolean:
                    bool val;
                    if (!bool.TryParse(Value, out val))
                    {
                        val = false;
                    }
                    return val;
                case PropertyDataType.Number:
                    int num;
                    if (!int.TryParse(Value, out num))
                    {
                        num = 0;
                    }
                    return num;
            }
            return Value;
        }
    }
}
