/*
 * Four color schemes valued 0 to 3, with Custom last at 3.
 */
namespace Sollavo.DxlClientCommon.Controls
{
    public enum ColorScheme
    {
        Blue,
        Gray,
        Green,
        Custom
    }
}
