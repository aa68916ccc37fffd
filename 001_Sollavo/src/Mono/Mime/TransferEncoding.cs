/*
 * Transfer encodings numbered 0 to 2, with Unknown set apart at -1.
 */
namespace Mono.Mime
{
    public enum TransferEncoding
    {
        QuotedPrintable,
        Base64,
        SevenBit,
        Unknown = -1
    }
}
