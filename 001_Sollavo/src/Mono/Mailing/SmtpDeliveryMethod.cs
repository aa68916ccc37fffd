/*
 * Three delivery methods with no explicit values, so they number 0, 1 and 2.
 */
namespace Mono.Mailing
{
    public enum SmtpDeliveryMethod
    {
        Network,
        SpecifiedPickupDirectory,
        PickupDirectoryFromIis
    }
}
