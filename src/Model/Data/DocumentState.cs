/*
 * Enumerations for document workflow state, legal validity, output formats, property data types
 * and property processing state. Some members carry Description attributes that hold their display
 * text.
 */
using Model.Extension;
using System;
using System.ComponentModel;
using System.Linq;

namespace Model.Data
{
    public enum DocumentState
    {
        [Description("Tất cả trạng thái")]
        None,
        [Description("Tạo mới")]
        New,
        [Description("Sửa đổi form")]
        Updated,
        [Description("Submit thành công")]
        Submit_Success,
        [Description("Submit thất bại")]
        Submit_Fail
    }
    public enum LegalState
    {
        [Description("Không hợp lệ")]
        Invalid,
        [Description("Hợp lệ")]
        Valid
    }
    public enum OutputExtension
    {
        Pdf, PdfA_1A, PdfA_1B, PdfA_2A, Rtf
    }
    public enum PropertyDataType
    {
        /// <summary>
        /// Number = 2 restarts the count, so Text is 0, Number is 2, DateTime is 3, Lookup is 4 and
        /// Boolean is 5; no member has the value 1.
        /// </summary>
        Text, Number = 2, DateTime, Lookup, Boolean
    }
    public enum PropertyState
    {
        Free, Start, InProgress, Success, Fail
    }
}
