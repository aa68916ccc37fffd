/*
 * Values 0, 1 and 4 equal Windows Forms MessageBoxButtons OK, OKCancel and YesNo, so casts keep
 * the buttons.
 */
namespace Sollavo.DxlClientCommon.Forms
{
    public enum SuppressableMessageBoxButtons
    {
        OK = 0,
        OKCancel = 1,
        YesNo = 4
    }
}
