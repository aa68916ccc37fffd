/*
 * Lowercase disposition names as constants, which are compiled into callers as literal strings.
 */
namespace Mono.Mime
{
    public static class DispositionTypeNames
    {
        public const string Attachment = "attachment";
        public const string Inline = "inline";
    }
}
