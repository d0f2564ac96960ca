/*
 * Queries a device through a WiseVCOMServer with HTTP-style GET and PATCH calls and turns its log
 * replies into flat lists of RawData or RawChannelData records. The constructor reads the sensor
 * profile once. A caller then picks a filter with SetStandardModeAmountFilter or
 * SetStandardModeTimeFilter, and each fetch method PATCHes /log_output with that filter before
 * reading. GetFFTData pulls a binary buffer through a raw command, LoadData splits it into
 * Chart_Date segments (a timestamp plus signed 16-bit axis samples), and GetFFTData flattens those
 * into per-axis runs with separator rows. The feature methods instead parse the JSON of
 * /log_message. Parsing state lives in instance fields that every call overwrites.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Collections;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;

namespace Advantech.WISE.VCOM
{
	public class Wise2400DataParsing
	{
        /// <summary>
        /// Holds the last raw command string sent by RawData and is overwritten on each call.
        /// </summary>
        private string CmdString;
        /// <summary>
        /// Binary reply from the last GetFFTData call. It is reset to null at the start of each
        /// call, so a failed read leaves no earlier buffer behind.
        /// </summary>
        private byte[] byRecv = null;
        /// <summary>
        /// Maps a segment type byte to the axis names its samples carry, in block order. The low
        /// three bits select X (1), Y (2) and Z (4), as in Chart_Date. Keys from 0x89 up are the
        /// types that Chart_Date sizes at 800 points per axis instead of 2048. GetFFTData rejects a
        /// first segment whose type is not a key here.
        /// </summary>
        private static readonly Dictionary<byte, string[]> SegTypeDictionary = new Dictionary<byte, string[]>
    		{
                {0x81,new string[]{"X"}},
                {0x82,new string[]{"Y"}},
                {0x83,new string[]{"X","Y"}},
                {0x84,new string[]{"Z"}},
                {0x85,new string[]{"X","Z"}},
                {0x86,new string[]{"Y","Z"}},
                {0x87,new string[]{"X","Y","Z"}},
                {0x89,new string[]{"X"}},
                {0x8A,new string[]{"Y"}},
                {0x8B,new string[]{"X","Y"}},
                {0x8C,new string[]{"Z"}},
                {0x8D,new string[]{"X","Z"}},
                {0x8E,new string[]{"Y","Z"}},
                {0x8F,new string[]{"X","Y","Z"}},
    		};
        /// <summary>
        /// Filter chosen by the last Set...Filter call. The fetch methods return false unless it is
        /// AmountFilter or TimeFilter.
        /// </summary>
        private WISE2400StandardMode StandardMode;
        /// <summary>
        /// Record count sent as Amt in the amount filter PATCH body.
        /// </summary>
        private decimal AmountNumber;
        /// <summary>
        /// Range bounds that are converted to Unix seconds for TSt and TEnd. The fetch methods fail
        /// before sending any request if StartTime is later than EndTime.
        /// </summary>
        private DateTime StartTime;
        private DateTime EndTime;
        /// <summary>
        /// Segments from the last LoadData run. GetFFTData resets it before parsing.
        /// </summary>
        private List<Chart_Date> chart_list = null;
        /// <summary>
        /// Working buffer for LoadData. It is replaced by the unread tail each time an 0xFF
        /// descriptor ends a block.
        /// </summary>
        private byte[] array = null;
        /// <summary>
        /// Scratch hex text used while converting header and length bytes to integers.
        /// </summary>
        private string temp = null;
        /// <summary>
        /// Number of segments in chart_list after the last LoadData that produced a usable list.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Transport for every request this class makes. It is supplied by the caller at
        /// construction.
        /// </summary>
        private WiseVCOMServer VComServer;
        //Datos del sensor
        public ProfileJsonValueData profileObj = null;
        /// <summary>
        /// Scratch buffers reused by every LoadData call. Header is reversed in place on
        /// little-endian hosts, so its contents only have meaning right after each BlockCopy
        /// refills it.
        /// </summary>
        private byte[] Header = new byte[2];
        private byte[] Segment_number = new byte[1];
        private byte[] Segment_type = new byte[1];
        private byte[] Segment_length = new byte[4];
        private byte[] ByteTotal = new byte[60000];
        private byte[] pattern = new byte[] { 0x0D, 0x0A, 0x0D, 0x0A };

        /// <summary>
        /// Reads the slot 0 sensor profile once. Nothing later in this class refreshes profileObj.
        /// </summary>
        public Wise2400DataParsing(WiseVCOMServer VComServer)
        {
            this.VComServer = VComServer;
            string response = VComServer.Http_Get("/profile/slot_0");
            if (response != null && response != "")
            {
                // The reply carries HTTP header text before the JSON body, so everything from the
                // first '{' onward is taken. A non-empty reply without '{' leaves profileObj null.
                int jsonStart = response.IndexOf('{');
                if (jsonStart >= 0)
                {
                    string data = response.Substring(jsonStart, response.Length - jsonStart);
                    profileObj = AdvantechUtility.ParserJsonToObj<ProfileJsonValueData>(data);
                }
            }
        }

        // The method let you set the standard mode to amount filter and save the setting amont 
        public bool SetStandardModeAmountFilter(decimal amount)
        {
            // Only stores the values. Nothing is sent to the device until a fetch method PATCHes
            // /log_output, and the method returns true in every case.
            AmountNumber = amount;
            StandardMode = WISE2400StandardMode.AmountFilter;
            return true;
        }

        // The method let you set the standard mode to time filter and save the start time and end time
        public bool SetStandardModeTimeFilter(DateTime mStartTime, DateTime mEndTime)
        {
            // No ordering check happens here. GetFFTData and the feature methods reject a
            // StartTime later than EndTime when they run.
            StartTime = mStartTime;
            EndTime = mEndTime;
            StandardMode = WISE2400StandardMode.TimeFilter;
            return true;
        }

        // The method let you get the data from the standard mode with a given amount or with given time rang
        public bool GetFFTData(out List<RawData> oData)
        {
            
            // Points per axis per segment: 2048 for time-domain types, switched to 800 below when
            // the first segment's type is 0x88 or higher.
            int numRapidLLines = 2048;
            byRecv = null;
            oData = new List<RawData>();
            // Fltr 2 carries Amt, and Fltr 1 carries the TSt/TEnd range in Unix seconds. Here the
            // PATCH result is not checked; only the later GET status is.
            if (StandardMode == WISE2400StandardMode.AmountFilter)
            {
                VComServer.Http_Patch("/log_output", "{\"Fltr\":2,\"Amt\":" + AmountNumber.ToString() + ",\"UID\":1,\"MAC\":0,\"TmF\":0}");
            }
            else if (StandardMode == WISE2400StandardMode.TimeFilter)
            {
                long startTimeSec = DateTimeToUnixTimestamp(StartTime);
                long endTimeSec = DateTimeToUnixTimestamp(EndTime);
                // Equal bounds pass. Only a reversed range fails.
                if (startTimeSec > endTimeSec)
                {
                    return false;
                }
                VComServer.Http_Patch("/log_output", "{\"Fltr\":1,\"TSt\":" + startTimeSec.ToString() + ",\"TEnd\":" + endTimeSec.ToString() + ",\"UID\":1,\"MAC\":0,\"TmF\":0}");
            }
            else
            {
                return false;
            }
            // The reply must start with exactly "HTTP/1.1 200 OK". Only this status is used from
            // the GET; its body is ignored.
            string response = VComServer.Http_Get("/log_output");
            if (response == null || !response.ToString().StartsWith("HTTP/1.1 200 OK"))
            {
                return false;
            }

            // The binary samples come from a separate raw command, not from the GET reply above.
            byRecv = RawData();
            if (byRecv != null && byRecv.Length > 3)
            {
                // Offset 3 is the type byte of the first segment descriptor, so the block must
                // begin with a 0x80 timestamp segment.
                if (byRecv[3] != 0x80)
                {
                    return false;
                }
                chart_list = null;
                count = 0;
                chart_list = LoadData(byRecv);
                // The first segment's type decides the axis names and points per axis. Every later
                // segment is laid out with the same names and sizes.
                if (chart_list == null || chart_list.Count == 0 || !SegTypeDictionary.ContainsKey(chart_list[0].Type))
                {
                    return false;
                }
                count = chart_list.Count;          
                if (count != 0)
                {
                    if (chart_list[0].IsFFTData())
                    {
                        numRapidLLines = 800;
                    }
                }
                // One slot per sample plus one separator slot per segment. For example, two
                // segments of type 0x89 (X only) with 800 samples each give 800*2+2 = 1602
                // entries.
                int arraylen = chart_list[0].Axis.Length * count + count; //總資料長度
                string[] str_gp = new string[SegTypeDictionary[chart_list[0].Type].Length];
                str_gp = SegTypeDictionary[chart_list[0].Type];
                // Samples consumed per segment: one 800- or 2048-point run per axis. A segment
                // with fewer samples fails the whole call.
                int blockLen = numRapidLLines * str_gp.Length;
                foreach (Chart_Date chart in chart_list)
                {
                    if (chart.Axis == null || chart.Axis.Length < blockLen)
                    {
                        return false;
                    }
                }
                string[] final_time = new string[arraylen];
                string[] final_gui = new string[arraylen];
                double[] final_total = new double[arraylen];
                
                // Each segment m fills blockLen entries labelled with its timestamp and axis name,
                // followed by one separator entry ("00", "FF", 0.0). With blockLen 800, segment 0
                // uses indexes 0..799 with its separator at 800, and segment 1 uses 801..1600 with
                // its separator at 1601. The +m offset skips the separators already written.
                for (int m = 0; m < count; m++)
                {
                    // Per-segment label arrays. Axis r occupies indexes from r*numRapidLLines
                    // onward, matching the X, Y, Z order of the samples in Axis.
                    string[] all_time = new string[numRapidLLines * str_gp.Length];
                    string[] all_gui = new string[numRapidLLines * str_gp.Length];
                    for (int r = 0; r < str_gp.Length; r++)
                    {
                        string[] time = new string[numRapidLLines];
                        string[] gui = new string[numRapidLLines];
                        for (int k = 0; k < numRapidLLines; k++)
                        {
                            time[k] = chart_list[m].TimeName.ToString();
                            gui[k] = str_gp[r].ToString();
                        }
                        Array.Copy(time, 0, all_time, r * numRapidLLines, numRapidLLines);
                        Array.Copy(gui, 0, all_gui, r * numRapidLLines, numRapidLLines);
                    }
                    if (m > 0)
                    {
                        Array.Copy(chart_list[m].Axis, 0, final_total, m * (numRapidLLines * str_gp.Length) + m, (numRapidLLines * str_gp.Length));
                        Array.Copy(all_gui, 0, final_gui, m * (numRapidLLines * str_gp.Length) + m, (numRapidLLines * str_gp.Length));
                        Array.Copy(all_time, 0, final_time, m * (numRapidLLines * str_gp.Length) + m, (numRapidLLines * str_gp.Length));

                        final_time[(m + 1) * (numRapidLLines * str_gp.Length) + m] = "00";
                        final_gui[(m + 1) * (numRapidLLines * str_gp.Length) + m] = "FF";
                        final_total[(m + 1) * (numRapidLLines * str_gp.Length) + m] = 0.0;
                    }
                    else
                    {
                        Array.Copy(chart_list[m].Axis, 0, final_total, m * (numRapidLLines * str_gp.Length), (numRapidLLines * str_gp.Length));
                        Array.Copy(all_gui, 0, final_gui, m * (numRapidLLines * str_gp.Length), (numRapidLLines * str_gp.Length));
                        Array.Copy(all_time, 0, final_time, m * (numRapidLLines * str_gp.Length), (numRapidLLines * str_gp.Length));

                        final_time[(m + 1) * (numRapidLLines * str_gp.Length)] = "00";
                        final_gui[(m + 1) * (numRapidLLines * str_gp.Length)] = "FF";
                        final_total[(m + 1) * (numRapidLLines * str_gp.Length)] = 0.0;
                    }
                }

                // Turns the parallel arrays into one RawData per entry, separators included.
                for (int u = 0; u < arraylen; u++)
                {
                    RawData mRawData = new RawData();
                    mRawData.TIME = final_time[u];
                    mRawData.AXISTYPE = final_gui[u];
                    mRawData.DATA = final_total[u];
                    oData.Add(mRawData);
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        public bool GetStandardModeAmountFilter(out int amount)
        {
            string response = "";
            string data = "";
            // Reads the current /log_output settings without sending a PATCH first and reports
            // their Total field. A 200 reply with no '{' makes Substring throw, because IndexOf
            // returns -1.
            response = VComServer.Http_Get("/log_output");
            amount = 0;
            if (response == null || !response.ToString().StartsWith("HTTP/1.1 200 OK"))
            {
                return false;
            }
            data = response.Substring(response.IndexOf('{'), response.Length - response.IndexOf('{'));
            JsonValueData objData = null;
            objData = AdvantechUtility.ParserJsonToObj<JsonValueData>(data);
            amount = objData.Total;
            return true;
        }

        public bool GetStandardModeTimeFilter(out DateTime StartDateTime, out DateTime EndDateTime)
        {
            string response = "";
            string data = "";
            response = VComServer.Http_Get("/log_output");
            // On a failed request both outputs hold DateTime.Now.
            StartDateTime = DateTime.Now;
            EndDateTime = DateTime.Now;
            if (response == null || !response.ToString().StartsWith("HTTP/1.1 200 OK"))
            {
                return false;
            }
            data = response.Substring(response.IndexOf('{'), response.Length - response.IndexOf('{'));
            JsonValueData objData = null;
            objData = AdvantechUtility.ParserJsonToObj<JsonValueData>(data);
            // StartDateTime is taken from TLst and EndDateTime from TFst. Both are converted from
            // Unix seconds to local time.
            StartDateTime = UnixTimeStampToDateTime(objData.TLst);
            EndDateTime = UnixTimeStampToDateTime(objData.TFst);
            return true;
        }
        /// <summary>
        /// Feature type codes that the feature methods keep. The keys are int literals, so lookups
        /// with the int type of each record match. An unknown code returns null, and that record is
        /// skipped.
        /// </summary>
        static readonly Hashtable FeaturedTypeHashTable = new Hashtable { 
    		{0x28, "Temperature"},
    		{0x2D, "Velocity RMS"},
    		{0x2E, "Acceleration Peak"},
    		{0x2F, "Acceleration RMS"},
    		{0x30, "Kurtosis"},
    		{0x31, "Crest factor"},
    		{0x32, "Skewness"},
    		{0x33, "Standard deviation"},
    		{0x34, "Displacement"}
    	};

        public static string GetVersion()
        {
            // Passes the server's static version string through.
            return WiseVCOMServer.GetVersion();
        }

        //Devuelve las unidas de medida del sensor
        public double GetUnitBySensor(ProfileJsonValueData profileObj)
        {
            // Returns 1.5625 for ISM330DHCX and 1.6269 for every other sensor type. The parameter
            // is read, not the profileObj field.
            double unidad = 0;
            if (profileObj.mSensorType == ProfileJsonValueData.SensorType.ISM330DHCX)
            {
                unidad = 1.5625;
            }
            else if (profileObj.mSensorType == ProfileJsonValueData.SensorType.ISM330DLC)
            {
                unidad = 1.6269;
            }
            else
            {
                unidad = 1.6269;
            }

            return unidad;
        }

        public bool GetAverageFeatureStatus(out int status)
        {
            status = 0;
            string respones = "";
            string data = "";

            // Reads the slot 0 measure settings and reports Avg. status is set from the parsed
            // object before the text check, so it can hold a value even when the method returns
            // false because the body has no "Avg": key.
            respones = VComServer.Http_Get("/sensor_measure/slot_0");
            if (respones == null || !respones.ToString().StartsWith("HTTP/1.1 200 OK"))
            {
                return false;
            }
            data = respones.Substring(respones.IndexOf('{'), respones.Length - respones.IndexOf('{'));
            Sensor_Measure objData = AdvantechUtility.ParserJsonToObj<Sensor_Measure>(data);
            status = objData.Avg;
            if (data.IndexOf("Avg\":") == -1)
            {
                return false;
            }
            return true;
        }

        //Configura Características promedio
        //La estructura JSON es Avg: { "Avg"= 0:false, 1:true}
        public bool SetAverageFeatureStatus(bool status)
        {
            bool result = false;
            // Avg is sent as 1 or 0, so the bool is mapped before the PATCH body is built. The
            // result is whatever Http_Patch returns.
            int value = status == true ? 1 : 0;
            result = VComServer.Http_Patch("/sensor_measure/slot_0", "{\"Avg\":" + value + "}");
            return result;
        }

        //Estado de configuración de datos FFT 
        public bool GetDataOption(out int channelOption, out int sensorOption)
        {
            channelOption = 0;
            sensorOption = 0;
            string response = "";
            string data = "";

            // SChM is reported as channelOption and SLgD as sensorOption. Both stay 0 on failure.
            response = VComServer.Http_Get("/log_dataoption/slot_0");

            if (response == null || !response.ToString().StartsWith("HTTP/1.1 200 OK"))
            {
                return false;
            }
            data = response.Substring(response.IndexOf('{'), response.Length - response.IndexOf('{'));
            DataOption objData = AdvantechUtility.ParserJsonToObj<DataOption>(data);
            channelOption = objData.SChM;
            sensorOption = objData.SLgD;

            return true;
        }

        public bool GetFFTDataStatus(out int status)
        {
            status = 0;
            int chnnelOption, sensorOption;

            if (GetDataOption(out chnnelOption, out sensorOption))
            {
                // Reads bit 6 (0x40) of SLgD. Padding to 7 digits and taking the character 7
                // places from the end picks that bit whatever the string length. For example,
                // 0x8040 gives a 16-digit string whose index 9 is '1', so status is 1; for 0x8000
                // it is '0'.
                string binarySensorOption = Convert.ToString(sensorOption, 2).PadLeft(7, '0'); //convert decimel to binary
                status = int.Parse(binarySensorOption.Substring(binarySensorOption.Length - 7, 1));

                return true;
            }

            return false;
        }

        public bool SetFFTDataStatus(bool status)
        {
            bool result = false;
            int chnnelOption, sensorOption;

            // Turning on sets both 0x40 and 0x8000, each XOR running only when that bit is clear.
            // Turning off clears only 0x40 and leaves 0x8000 as it was. The PATCH is sent even
            // when no bit changed, and if the read fails the method returns false without any
            // PATCH.
            if (GetDataOption(out chnnelOption, out sensorOption))
            {
                if (status)
                {
                    if ((sensorOption & 0x40) == 0)
                    {
                        sensorOption ^= 0x40; //RMS 
                    }
                    if ((sensorOption & 0x8000) == 0)
                    {
                        sensorOption ^= 0x8000; //FFT
                    }

                }
                else if ((sensorOption & 0x40) > 0) //Off bit rms
                {
                    sensorOption ^= 0x40;
                }
                result = VComServer.Http_Patch("/log_dataoption/slot_0", "{\"SLgD\":" + sensorOption + "}");

            }
            return result;
        }
        //Arreglo de extraccion de numeros desde el index 0 al final
        private static T[] FrontDivideTwoArrays<T>(T[] a1, int end)
        {
            // end is the count copied from index 0. It must not exceed a1.Length, or Array.Copy
            // throws.
            T[] part = new T[end];
            Array.Copy(a1, 0, part, 0, end);
            return part;
        }

        //Arreglo de extraccion de numeros desde el index start        
        private static T[] BackDivideTwoArrays<T>(T[] a1, int start, int end)
        {
            // end is a count, not an index: end elements starting at start are copied. For
            // example, start 4 and end 3 copies indexes 4..6.
            T[] part = new T[end];
            Array.Copy(a1, start, part, 0, end);
            return part;
        }

        /// <summary>
        /// Returns the first index at or after start where searchBytes occurs in full. It returns
        /// -1 when there is no match or when the array sizes or start make a match impossible. For
        /// example, searching {2,3} in {1,2,3,2,3} returns 1 from start 0 and 3 from start 2.
        /// </summary>
        private static int ByteSearch(byte[] searchIn, byte[] searchBytes, int start = 0)
        {
            var found = -1;
            var matched = false;

            //only look at this if we have a populated search array and search bytes with a sensible start
            if (searchIn.Length > 0 && searchBytes.Length > 0 && start <= (searchIn.Length - searchBytes.Length) && searchIn.Length >= searchBytes.Length)
            {
                //iterate through the array to be searched
                for (int i = start; i <= searchIn.Length - searchBytes.Length; i++)
                {
                    //if the start bytes match we will start comparing all other bytes
                    if (searchIn[i] == searchBytes[0])
                    {
                        if (searchIn.Length > 1)
                        {
                            //multiple bytes to be searched we have to compare byte by byte
                            matched = true;
                            // The outer bound i <= Length - searchBytes.Length keeps i + y inside
                            // searchIn.
                            for (int y = 1; y <= searchBytes.Length - 1; y++)
                            {
                                if (searchIn[i + y] != searchBytes[y])
                                {
                                    matched = false;
                                    break;
                                }
                            }
                            //everything matched up
                            if (matched)
                            {
                                found = i;
                                break;
                            }

                        }
                        else
                        {
                            //search byte is only one bit nothing else to do
                            found = i;
                            break; //stop the loop
                        }

                    }
                }
            }
            return found;
		}
		/// <summary>
		/// Buffer layout: two-byte little-endian header size, one-byte segment count, then five-byte
		/// descriptors (type byte plus four-byte little-endian length) starting at offset 3.
		/// Segment payloads follow in order from offset header size. Returns null on any size
		/// inconsistency so the caller treats the data as unusable.
		/// </summary>
		private List<Chart_Date> LoadData(byte[] array_data)
		{
			// Works on the array field so that the tail kept after an 0xFF descriptor is parsed as
			// a new block on the next pass of the while loop.
			array = array_data;
			chart_list = new List<Chart_Date>();
            // Data segments after a timestamp share one Chart_Date. A new 0x80 descriptor starts a
            // fresh one, so each data segment carries the timestamp that came before it.
            Chart_Date model = new Chart_Date();
            bool flag  = true;

            // flag stays true after an 0xFF break, so parsing restarts on the trimmed buffer. It
            // becomes false only when a block's last descriptor is read without meeting 0xFF.
            while (flag) {
                
                temp = null;

                if (array == null || array.Length < 3)
                {
                    return null;
                }

                // For example, header bytes 0x10,0x00 reverse to 00 10, giving hex "0010", so
                // big_size is 16 and the payloads start at offset 16.
                Buffer.BlockCopy(array, 0, Header, 0, 2);

                Buffer.BlockCopy(array, 2, Segment_number, 0, 1); //data total Segments
                // The header size is stored low byte first, so it is reversed on little-endian hosts
                // to read as hex.
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(Header);
                }
                temp = ToHexString(Header); //8bytes＋n
                int big_size = int.Parse(temp, NumberStyles.HexNumber); //change to a decimal number

                temp = ToHexString(Segment_number);
                int Segment_number1 = int.Parse(temp, NumberStyles.HexNumber); //Are the same as HEX to Int32   data total Segments
                // A block with zero segments yields null, which GetFFTData treats as failure.
                if (Segment_number1 == 0)
                {
                    return null;
                }
                // Count of payload bytes already consumed after big_size. The next segment's data
                // starts at big_size + payloadOffset.
                int payloadOffset = 0;

                string time = null;
                int[] segmentLengths = new int[Segment_number1];
                for (int i = 0; i < Segment_number1; i++)
                {
                    // Descriptor i starts at 3 + 5*i. A descriptor past the end of the buffer
                    // returns null instead of throwing.
                    if (3 + (i * 5) >= array.Length)
                    {
                        return null;
                    }
                    Buffer.BlockCopy(array, 3 + (i * 5), Segment_type, 0, 1);  //0xFF signal the end

                    if (Segment_type[0] == 0x80) //Time different FFT Data
                    {
                        model = new Chart_Date();
                    }

					// 0xFF closes the block. Everything from the end of the consumed payloads
					// onward becomes the new buffer, and the for loop is left, so the while loop
					// parses that tail as another block with its own header.
					if (Segment_type[0] == 0xFF) //The end of all Segments  
					{
                        int position = big_size + payloadOffset;
                        if (position <= 0 || position > array.Length)
                        {
                            return null;
                        }
                        int position_len = (array.Length - (position));
                        byte[] data1 = new byte[position_len];
                        Array.Copy(array, position, data1, 0, position_len);
                        array = null;
                        array = data1;
                        break;
                    }
                    // 8 + 5*i is one past the last length byte of descriptor i.
                    if (8 + (i * 5) > array.Length)
                    {
                        return null;
                    }
                    Buffer.BlockCopy(array, 4 + (i * 5), Segment_length, 0, 4); //get data size
                    temp = ToHexString(Segment_type); //8bytes＋n

                    // Lengths are little-endian in the buffer, and this reversal is unconditional,
                    // unlike the header's. For example, 00 06 00 00 reversed is 00 00 06 00, hex
                    // "00000600", which is 1536.
                    Array.Reverse(Segment_length);
                    temp = ToHexString(Segment_length);
                    int Segment_length1 = int.Parse(temp, NumberStyles.HexNumber);  // Convert HEX to Int32 get data size
                    segmentLengths[i] = Segment_length1;
                    // The long cast keeps the sum from overflowing int. A length above the int
                    // range parses as negative and is rejected by the first test.
                    if (Segment_length1 < 0 || (long)big_size + payloadOffset + Segment_length1 > array.Length)
                    {
                        return null;
                    }
                    // Timestamp payloads must be 1 to 4 bytes so they fit a uint. Data payloads
                    // need at least one 2-byte sample.
                    if (Segment_type[0] == 0x80 ? (Segment_length1 < 1 || Segment_length1 > 4) : Segment_length1 < 2)
                    {
                        return null;
                    }
                    byte[] GPS_data1 = new byte[Segment_length1];
                    Array.Copy(array, (big_size + payloadOffset), GPS_data1, 0, Segment_length1); // ie Acceleration,GPS information           
                    payloadOffset += Segment_length1; //count 

                    if (Segment_type[0] == 0x80) //Time different FFT Data
                    {
                        //date
                        Array.Reverse(GPS_data1);
                        // The timestamp is little-endian, so after reversal its hex parses as an
                        // unsigned value. For example, 0x10,0x27 becomes "2710", which is 10000.
                        time = ToHexString(GPS_data1);
                        long t = uint.Parse(time, NumberStyles.HexNumber);
                        model.TimeName = t;
                    }
                    else
                    {
                        // Type is set before Axis. The Type setter allocates axis_data, and the
                        // Axis assignment then replaces it with the decoded samples and computes
                        // Max and Min.
                        model.Type = Segment_type[0];
                        ToDataInt(GPS_data1);
                        model.Axis = ToDataInt(GPS_data1);
                        chart_list.Add(model);
                    }
                    
                    // Reaching the last descriptor index ends the outer loop when no 0xFF marker
                    // appeared.
                    if (i == Segment_number1 - 1)
                    {
                        flag = false;
                    }
                }
            }    

            return chart_list;
        }

        // The method let you get the featured vibration data with a given amount or with given time rang
        public bool GetFeaturedVibrationData(out List<RawData> oData)
        {
            oData = new List<RawData>();
            string response = "";
            if (StandardMode == WISE2400StandardMode.AmountFilter)
            {
                // Unlike GetFFTData, a failed PATCH here ends the call with false.
                if (!VComServer.Http_Patch("/log_output", "{\"Fltr\":2,\"Amt\":" + AmountNumber.ToString() + ",\"UID\":1,\"MAC\":0,\"TmF\":0}"))
                {
                    return false;
                }
            }
            else if (StandardMode == WISE2400StandardMode.TimeFilter)
            {
                long startTimeSec = DateTimeToUnixTimestamp(StartTime);
                long endTimeSec = DateTimeToUnixTimestamp(EndTime);
                if (startTimeSec > endTimeSec)
                {
                    return false;
                }
                if (!VComServer.Http_Patch("/log_output", "{\"Fltr\":1,\"TSt\":" + startTimeSec.ToString() + ",\"TEnd\":" + endTimeSec.ToString() + ",\"UID\":1,\"MAC\":0,\"TmF\":0}"))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            response = VComServer.Http_Get("/log_output");
            if (response == null || !response.ToString().StartsWith("HTTP/1.1 200 OK"))
            {
                return false;
            }

            // The /log_output GET only confirms the status. Records come from /log_message, whose
            // JSON holds a LogMsg array of entries with TIM and Record.
            response = VComServer.Http_Get("/log_message");
            if (response == null || !response.ToString().StartsWith("HTTP/1.1 200 OK"))
            {
                return false;
            }

            string data = response.Substring(response.IndexOf('{'), response.Length - response.IndexOf('{'));
            var jProject = JObject.Parse(data);
            // Each Record is wrapped as {"Record":...} so that JavaScriptSerializer can fill
            // RecordParser. Element [2] of a record row is the type code and [3] is its value, and
            // each kept row carries its entry's TIM string.
            foreach (var value in jProject["LogMsg"])
            {
                string time = (string)value["TIM"];
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                RecordParser result = serializer.Deserialize<RecordParser>("{\"Record\":" + value["Record"].ToString() + "}");
                for (int i = 0; i < result.Record.Length; i++)
                {
                    int type = Convert.ToInt32(result.Record[i][2]); //data type
                    double data_total = Convert.ToDouble(result.Record[i][3]); //data

                    if (FeaturedTypeHashTable[type] != null) 
                    {
                        RawData mRawData = new RawData();
                        mRawData.TIME = time;
                        mRawData.AXISTYPE = FeaturedTypeHashTable[type].ToString();
                        mRawData.DATA = data_total;
                        oData.Add(mRawData);
                    }
                }
            }
            return true;
        }

        // The method let you get the featured vibration data with a given amount or with given time rang
        public bool GetFeaturedVibrationChannelData(out List<RawChannelData> oData)
        {
            oData = new List<RawChannelData>();
            string response = "";
            if (StandardMode == WISE2400StandardMode.AmountFilter)
            {
                // Same request sequence and failure rules as GetFeaturedVibrationData.
                if (!VComServer.Http_Patch("/log_output", "{\"Fltr\":2,\"Amt\":" + AmountNumber.ToString() + ",\"UID\":1,\"MAC\":0,\"TmF\":0}"))
                {
                    return false;
                }
            }
            else if (StandardMode == WISE2400StandardMode.TimeFilter)
            {
                long startTimeSec = DateTimeToUnixTimestamp(StartTime);
                long endTimeSec = DateTimeToUnixTimestamp(EndTime);
                if (startTimeSec > endTimeSec)
                {
                    return false;
                }
                if (!VComServer.Http_Patch("/log_output", "{\"Fltr\":1,\"TSt\":" + startTimeSec.ToString() + ",\"TEnd\":" + endTimeSec.ToString() + ",\"UID\":1,\"MAC\":0,\"TmF\":0}"))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            response = VComServer.Http_Get("/log_output");
            if (response == null || !response.ToString().StartsWith("HTTP/1.1 200 OK"))
            {
                return false;
            }

            response = VComServer.Http_Get("/log_message");
            if (response == null || !response.ToString().StartsWith("HTTP/1.1 200 OK"))
            {
                return false;
            }

            string data = response.Substring(response.IndexOf('{'), response.Length - response.IndexOf('{'));
            var jProject = JObject.Parse(data);
            foreach (var value in jProject["LogMsg"])
            {
                string time = (string)value["TIM"];
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                RecordParser result = serializer.Deserialize<RecordParser>("{\"Record\":" + value["Record"].ToString() + "}");
                for (int i = 0; i < result.Record.Length; i++)
                {
                    // The only difference from GetFeaturedVibrationData is that element [1] of
                    // each row is kept as CHANNEL.
                    int channel = Convert.ToInt32(result.Record[i][1]); //channel
                    int type = Convert.ToInt32(result.Record[i][2]); //data type
                    double data_total = Convert.ToDouble(result.Record[i][3]); //data

                    if (FeaturedTypeHashTable[type] != null)
                    {
                        RawChannelData mRawData = new RawChannelData();
                        mRawData.CHANNEL = channel;
                        mRawData.TIME = time;
                        mRawData.TYPE = FeaturedTypeHashTable[type].ToString();
                        mRawData.DATA = data_total;
                        oData.Add(mRawData);
                    }
                }
            }
            return true;
        }
		private string ToString(byte[] bytes)
		{
			// Maps each byte to the char with the same code, so 0x41 becomes 'A'. No text encoding
			// is applied.
			string output = string.Empty;
			foreach (byte b in bytes)
			{
				output += (char)b;
			}
			return output;
		}

		private static string ToHexString(byte[] bytes)
		{
			// Writes two uppercase hex digits per byte, in array order, and a null array gives an
			// empty string. LoadData depends on this order and reverses arrays first when the
			// buffer holds them little-endian.
			string hexString = string.Empty;
			if (bytes != null)
			{
				StringBuilder strB = new StringBuilder();
				for (int i = 0; i < bytes.Length; i++)
				{
					strB.Append(bytes[i].ToString("X2"));
				}
				hexString = strB.ToString();
			}
			return hexString;
		}

		/// <summary>
		/// Parse HEX to DECIMAL string
		/// </summary>
		/// <param name="hexNumber">Input HEX</param>
		/// <returns>The converted string</returns>
		private static decimal ParseHexString(string hexNumber)
		{
			// All lowercase 'x' characters are removed, so "0x1A" becomes "01A" and parses to 26.
			// Text that still fails to parse returns 0.
			hexNumber = hexNumber.Replace("x", string.Empty);
			long val = 0;
			long.TryParse(hexNumber, System.Globalization.NumberStyles.HexNumber, null, out val);
			return (decimal)val;
		}

		/// <summary> 
		/// Byte reverse func
		/// </summary> 
		/// <param name="bytes">Input byte array</param> 
		/// <returns>The HEX string of the convert result</returns> 
		private static byte[] byte_Reverse(byte[] bytes)
		{
			// Swaps each byte pair, so {1,2,3,4} becomes {2,1,4,3}. With an odd length the last
			// byte is not copied and stays 0.
			byte[] buf = new byte[bytes.Length];
			if (bytes != null)
			{
				for (int i = 0; i < bytes.Length / 2; i++)
				{
					byte[] buf2 = new byte[2];
					Buffer.BlockCopy(bytes, i * 2, buf2, 0, 2);
					Array.Reverse(buf2);
					buf[i * 2] = buf2[0];
					buf[i * 2 + 1] = buf2[1];
				}

			}
			return buf;
		}

		private static string ToDataString(byte[] bytes)
		{
			string dataString = string.Empty;
			if (bytes != null)
			{
				StringBuilder strB = new StringBuilder();
				// Each pair becomes a signed 16-bit value through BitConverter in host byte order
				// and is written with a trailing comma, as in "1,-2,".
				for (int i = 0; i < bytes.Length / 2; i++)
				{
					byte[] buf = new byte[2];
					Buffer.BlockCopy(bytes, i * 2, buf, 0, 2);
					short val = BAToInt16(buf, 0);
					strB.Append((Convert.ToString(val) + "," ));
				}
				dataString = strB.ToString();
			}
			return dataString;
		}

        private static double[] ToDataInt(byte[] bytes)
        {
            // Decodes little-endian two's-complement 16-bit samples by hand, independent of host
            // byte order, and ignores an odd final byte. For example, 0xFE,0xFF gives 65534; bit
            // 15 is set, so the value is inverted to 1, incremented to 2, and 2 - 4 = -2 is
            // stored. The pair 0x02,0x01 gives 258.
            double[] dataInt = new double[bytes.Length / 2];
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length / 2; i++)
                {
                    byte[] buf = new byte[2];
                    Buffer.BlockCopy(bytes, i * 2, buf, 0, 2);
                    int val = buf[0] + (buf[1] << 8);
                    ushort mask = (ushort)0xFFFF;
                    if ((val & 0x8000) == 0x8000)
                    {
                        val = (ushort)((val ^ mask) + 1);
                        double n = (short)(val - (val * 2));
                        dataInt[i] = n;

                    }
                    else
                    {
                        dataInt[i] = val;
                    }
                }
            }
            return dataInt;
        }

		private static short BAToInt16(byte[] bytes, int index)
		{
			return BitConverter.ToInt16(bytes, index);
		} 

		private long DateTimeToUnixTimestamp(DateTime _DateTime)
		{
			// ToUniversalTime treats Unspecified times as local, and the cast drops fractional
			// seconds.
			return (long)(_DateTime.ToUniversalTime() - new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
		}
        private static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // The result is returned in local time.
            dateTime = dateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dateTime;
        }

        private byte[] RawData()
        {
            // Sends the raw request line through CommandTrans and returns whatever byte array it
            // yields, null included. GetFFTData treats null as failure.
            CmdString = "GET /log_rawdata HTTP/1.1";
            byte[] response = null;
            VComServer.CommandTrans(CmdString, out response);
            return response;
        }
	}
    /// <summary>
    /// One decoded data segment: the timestamp from the 0x80 segment before it, its type byte, and
    /// the samples together with their range.
    /// </summary>
    public class Chart_Date
    {
        private const byte X_AXIS_BIT = 0x01;
        private const byte Y_AXIS_BIT = 0x02;
        private const byte Z_AXIS_BIT = 0x04;
        private long TimeStamp; //time
        private byte SegmentType; //axistype
        private double[] axis_data; //totalData
        /// <summary>
        /// Running sample count that grows with every Type assignment. It starts at 0 and is never
        /// reset.
        /// </summary>
        private int len;
        private double Max; //max
        private double Min; //min
        private bool bIsFFTData;

        public long TimeName
        {
            set { TimeStamp = value; }
            get { return TimeStamp; }
        }
        public bool IsFFTData()
        {
            return bIsFFTData;
        }
        public byte Type
        {
            set {
                SegmentType = value;
                // Types below 0x88 count as time-domain at 2048 points per set axis bit, and the
                // rest at 800. For example, 0x83 sets X and Y for 4096 slots, and 0x8D sets X and
                // Z for 1600. IsFFTData reports this choice.
                if (SegmentType < 0x88)
                {
                    bIsFFTData = false;
                    if ((SegmentType & X_AXIS_BIT) == X_AXIS_BIT) len += 2048;
                    if ((SegmentType & Y_AXIS_BIT) == Y_AXIS_BIT) len += 2048;
                    if ((SegmentType & Z_AXIS_BIT) == Z_AXIS_BIT) len += 2048;
                }
                else
                {
                    bIsFFTData = true;
                    if ((SegmentType & X_AXIS_BIT) == X_AXIS_BIT) len += 800;
                    if ((SegmentType & Y_AXIS_BIT) == Y_AXIS_BIT) len += 800;
                    if ((SegmentType & Z_AXIS_BIT) == Z_AXIS_BIT) len += 800;
                }
                axis_data = new double[len];
            }
            get { return SegmentType; }
        }
        public double[] Axis
        {
            set { 
                axis_data = value;
                // Max and Min are recomputed on each assignment. LINQ throws on an empty array,
                // and LoadData only assigns arrays of at least one sample.
                Max = axis_data.Max();
                Min = axis_data.Min();
            }
            get { return axis_data; }

        }
        public double MaxValue
        {
            get { return Max; }
        }
        public double MinValue
        {
            get { return Min; }
        }
    }
    
}
