namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// Alignment width used when the flexible mapping packs data.
    /// </summary>
    public enum FlexAlignment
    {
        EightBits,
        SixteenBits
    }

    /// <summary>
    /// How a key is mapped: alone, as a group, or aligned to 8 or 16 bits.
    /// </summary>
    public enum FunctionType
    {
        SingleKey,
        GroupKey,
        EightBitAlignedKey,
        SixteenBitAlignedKey
    }
}
