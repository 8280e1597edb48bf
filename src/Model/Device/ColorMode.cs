
/*
 * The two colour modes: Black_White is 0 and Color is 1.
 */
namespace Model.Device
{
    public enum ColorMode
    {
        Black_White, Color
    }
}
