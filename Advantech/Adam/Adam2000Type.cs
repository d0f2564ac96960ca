/*
 * Maps each model name to its numeric model code, with None as zero.
 */
namespace Advantech.Adam
{
    public enum Adam2000Type
    {
        None = 0,
        ADAM2017Z = 2017,
        /// <summary>
        /// Adding 10000 to the base code makes 2017 into 12017, so the two entries never share a
        /// value.
        /// </summary>
        ADAM2017PZ = 12017,
        ADAM2031Z = 2031,
        ADAM2051Z = 2051,
        ADAM2051PZ = 12051,
        ADAM2510Z = 2510,
        ADAM2011Z = 2011,
        ADAM2012Z = 2012,
        ADAM2015Z = 2015,
        ADAM2018Z = 2018,
        ADAM2060Z = 2060,
        ADAM2520Z = 2520,
    }
}
