/*
 * Single and Double paper-supply options, each with a Description attribute for display text.
 */
using System;
using System.ComponentModel;

namespace Model.Device
{
    public enum PaperSupply
    {
        [Description("Một mặt")]
        Single,
        [Description("Hai mặt")]
        Double
    }
}
