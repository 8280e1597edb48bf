/*
 * The Single, Double and Multiple scan modes, each with a Description attribute holding display
 * text.
 */
using System;
using System.ComponentModel;

namespace Model.Device
{
    public enum ScanMode
    {
        [Description("Mỗi trang một văn bản")]
        Single, 
        [Description("Hai trang một văn bản")]
        Double, 
        [Description("Nhiều văn bản")]
        Multiple
    }
}
