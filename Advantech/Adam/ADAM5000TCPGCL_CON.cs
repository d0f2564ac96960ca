namespace Advantech.Adam
{
    /// <summary>
    /// The condition type of a GCL rule: 1 runs it every execution period, 5 passes its result to the next rule.
    /// </summary>
    public enum ADAM5000TCPGCL_CON
    {
        GCL_WAIT = 1,
        GCL_ANOUT = 5,
    }
}
