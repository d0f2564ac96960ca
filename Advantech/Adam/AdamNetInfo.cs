using Advantech.AdamForm;

namespace Advantech.Adam
{
    /// <summary>
    /// The web login of one found device: its MAC, the account it is entered with and that
    /// account's password (empty until the user gives one).
    /// </summary>
    public class AdamNetInfo
    {
        public byte[] Mac = new byte[6];
        public AdamNetUserType UserType = AdamNetUserType.root;
        public string Password = string.Empty;
    }
}
