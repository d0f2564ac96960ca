namespace Advantech.Adam
{
    public partial class AdamSocket
    {
        /// <summary>
        /// The configuration of the ADAM-5000/TCP (or a module behind it) at an ASCII address
        /// other than the default 1: its commands carry i_iAddr ("$" + address).
        /// </summary>
        public Configuration Configuration(int i_iAddr)
        {
            Configuration configuration = new Configuration(this);
            configuration.Address = i_iAddr;
            return configuration;
        }
    }
}
