/*
 * Holds a device profile: an Id string, integer counts such as DIn and AIn, version strings, and
 * an integer FCS. The sensor type is not stored but worked out from Id on each read. FCSobject
 * wraps the current FCS in a fresh FCSObject. Each of its getters turns FCS into a reversed binary
 * string and reads one digit as a flag.
 */
using System;

namespace Advantech.WISE.VCOM
{
    public class ProfileJsonValueData
    {
        public ProfileJsonValueData()
        {

        }

        private string sz_ID = string.Empty;
        public string Id {
            get { return sz_ID; }
            set { try { sz_ID = value; } catch { } }
        }

        SensorType m_SensorType;
        /// <summary>
        /// Recomputed from Id on every get and written to m_SensorType, so a value given to set is
        /// replaced on the next read. A 12-character Id, as long as "WISE-2410-xx", ending in A or
        /// a gives ADXL346. Any other Id gives ISM330DLC.
        /// </summary>
        public SensorType mSensorType
        {
            get
            {
                if (Id.Length == ("WISE-2410-xx".Length))
                {
                    string sz_LastWord = Id.Substring(Id.Length - 1, 1).ToUpper();
                    if (sz_LastWord == "A")
                    { m_SensorType = SensorType.ADXL346; }
                    else if (sz_LastWord == "B")
                    { m_SensorType = SensorType.ISM330DLC; }
                    else
                    { m_SensorType = SensorType.ISM330DLC; }
                }
                else
                { m_SensorType = SensorType.ISM330DLC; }

                return m_SensorType;
            }
            set
            { m_SensorType = value; }
        }


        /// <summary>
        /// The getter yields only ADXL346 or ISM330DLC, so Null and ISM330DHCX come only from the
        /// setter.
        /// </summary>
        public enum SensorType
        {
            Null = -1,
            ADXL346 = 0,
            ISM330DLC = 1,
            ISM330DHCX = 2,
        }

        /* For 2410 Support FCS Start */
        public int DIn { get; set; }
        public int DOn { get; set; }
        public int RLAn { get; set; }
        public int AIn { get; set; }
        public int UIn { get; set; }
        public int AOn { get; set; }
        public int Cntn { get; set; }
        public int Sn { get; set; }
        public int RT { get; set; }
        public string FwVer { get; set; }
        public string BVer { get; set; }
        public string ADVer { get; set; }
        public string IBVer { get; set; }
        public int FCS { get; set; }

        /// <summary>
        /// Builds a new FCSObject on each access, so a change to FCS shows up at once.
        /// </summary>
        public FCSObject FCSobject
        {
            get { return new FCSObject(FCS); }
        }

        public class FCSObject
        {
            int FCS = -1;
            bool bRealTimeMeasurement;
            bool bOnlySupportFFTdata;
            bool bSupportAverageMode;

            public FCSObject(int FCS)
            {
                this.FCS = FCS;

            }


            public bool RealTimeMeasurement
            {
                get
                {
                    // FCS=40 pads to "0000000000101000", so bit 3 is 1 and this returns true.
                    // Without padding, FCS=2 gives "10" and Substring(3,1) would throw.
                    string szBinary = Convert.ToString(FCS, 2).PadLeft(16, '0');
                    bRealTimeMeasurement = Convert.ToBoolean(BinaryGetBit(szBinary, 3, 1));
                    return bRealTimeMeasurement;
                }
            }

            public bool OnlySupportFFTdata
            {
                get
                {
                    //WISE2400 Spec>> Page 202 fcs=32[Input Only Support FFT Data ](32768     ×0 + 4096×0 + 512×0 + 64×0 + 32×1 + 8×0 +4×0  + 2×0 + 1×0) = 0000 0000 0010 0000 = 32
                    string szBinary = Convert.ToString(FCS, 2).PadLeft(16, '0');
                    bOnlySupportFFTdata = Convert.ToBoolean(BinaryGetBit(szBinary, 5, 1));
                    return bOnlySupportFFTdata;
                }
            }

            public bool SupportAverageMode
            {
                get
                {
                    //WISE2400 Spec>> Page 202 fcs=64[Input Support Average Mode](32768   ×0 + 4096×0 + 512×0 + 64×1 + 32×0 +  8×0 + 4×0 + 2×0 + 1×0) = 0000 0000 0100 0000 = 64
                    string szBinary = Convert.ToString(FCS, 2).PadLeft(16, '0');
                    bSupportAverageMode = Convert.ToBoolean(BinaryGetBit(szBinary, 6, 1));
                    return bSupportAverageMode;
                }
            }

            /// <summary>
            /// Reversing makes index count from the least significant bit. With length 1, the
            /// parsed digit is 0 or 1, which Convert.ToBoolean maps to false or true.
            /// </summary>
            int BinaryGetBit(string sz_Binary, int index, int length)
            {
                char[] charArray = sz_Binary.ToCharArray();
                Array.Reverse(charArray);
                sz_Binary = new string(charArray);

                return int.Parse(sz_Binary.Substring(index, length));
            }


        }


        /* For 2410 Support FCS End */



    }//end class ProfileJsonValueData
}
