namespace Advantech.Adam
{
    public enum ADAM5000TCPGCL_INPUT
    {
        AUX_FLAG = 0,
    }
}
