/*
 * Module type codes where Adam518 has two aliases and Non is zero.
 */
namespace Advantech.Adam
{
    public enum Adam500Type
    {
        Non = 0,
        Adam518 = 518,
        Adam500_518 = Adam518,
        ADAM518 = Adam518,
    }
}
