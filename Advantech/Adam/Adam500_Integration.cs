namespace Advantech.Adam
{
    // Members that share a value stand in the order that makes ToString give the one holding
    // the number under Mono, which finds a name by a binary search over the values.
    /// <summary>
    /// Integration filter of the ADAM-500 inputs. Code 0 samples a group in 10 ms and code 1 in
    /// 6.25 ms; the ADAM-518 page calls them Filter60Hz and Filter50Hz, the 518E page Hz60 and
    /// HighSpeed. Code 2 takes 100 ms.
    /// </summary>
    public enum Adam500_Integration
    {
        Hz60 = Filter60Hz,
        Filter60Hz = 0,
        Filter50Hz = 1,
        HighSpeed = Filter50Hz,
    }
}
