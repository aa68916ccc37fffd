/*
 * Message kinds start at 1, INFO 1 through SUCCESS 5, so default(MessageType), 0, names no kind.
 */
namespace Sollavo.DxlClientCommon.DataModel
{
    public enum MessageType { INFO = 1, TEST, FAIL, ERROR, SUCCESS };
}
