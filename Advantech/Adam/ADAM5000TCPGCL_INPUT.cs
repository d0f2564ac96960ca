namespace Advantech.Adam
{
    /// <summary>
    /// ADAM-5000/TCP GCL input type codes that the pages test by name.
    /// </summary>
    public enum ADAM5000TCPGCL_INPUT
    {
        AUX_FLAG = 9,
    }
}
