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
        SixteenBitAlignedKey,
        // The names the mapping pages also use for the same kinds: one key alone, and a key
        // taken once per instance (channel).
        Single = SingleKey,
        InstantKey = GroupKey
    }
}
