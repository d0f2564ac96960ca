namespace Advantech.Adam
{
    public enum ADAM5000TCPGCL_CON
    {
        GCL_ANOUT = 0,
        GCL_WAIT = 1,
    }
}
