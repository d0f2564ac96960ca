/*
 * Holds a set of optional payload fields, each paired with a flag saying whether it is in use, and
 * converts them to and from lists of name/value string pairs keyed by the name constants.
 * GetNameValuePairList exports only fields whose flag is true, in a fixed order. SetNameValuePair
 * walks an incoming list, validates each recognised key and writes the matching value. On a bad
 * value it stops, records a message readable through LastError and returns false, leaving values
 * from earlier pairs already applied.
 */
using System;
using System.Collections.Generic;

namespace Advantech.AdamForm
{
    public class JalvaviaSetting
    {
        #region Jalvavia payload property name
        /// <summary>
        /// These constants are the exact keys both methods use: export writes them and import
        /// matches them with case-sensitive string equality, so a key spelled differently is
        /// silently ignored on import.
        /// </summary>
        public const string JALVAVIA_FACILITY_NUM = "Facility Number";
        public const string JALVAVIA_DOOR_NUMBER = "Door Nbr";
        public const string JALVAVIA_DOOR_NAME_IN_TOPIC = "Door Name In Topic";
        public const string JALVAVIA_SUB_CENTER = "Sub-center";
        public const string JALVAVIA_EQUIPMENT_ID = "Equipment Id";
        public const string JALVAVIA_EQUIPMENT_NAME = "Equipment Name";
        public const string JALVAVIA_EQUIPMENT_CP = "Equipment Control Pannel";
        public const string JALVAVIA_EQUIPMENT_AREA = "Equipment Area";
        public const string JALVAVIA_EQUIPMENT_SUB_AREA = "Equipment Sub-area";
        #endregion

        /// <summary>
        /// Set only when SetNameValuePair rejects a value; a successful call never clears it, so it
        /// can still hold a message from an earlier failed call.
        /// </summary>
        private string  m_lastError;

        /// <summary>
        /// Each value property has a matching Supported flag that decides whether
        /// GetNameValuePairList exports it; SetNameValuePair writes values but never changes any
        /// flag.
        /// </summary>
        public uint     FacilityNum                 { set; get; }
        public bool     FacilityNumSupported        { set; get; }
        public uint     DoorNbr                         { set; get; }
        public bool     DoorNbrSupported            { set; get; }
        public bool     DoorNbrInTopic              { set; get; }
        public bool     DoorNbrInTopicSupported     { set; get; }
        public string   SubCenter                   { set; get; }
        public bool     SubCenterSupported          { set; get; }
        public string   EquipmentId                 { set; get; }
        public bool     EquipmentIdSupported        { set; get; }
        public string   EquipmentName               { set; get; }
        public bool     EquipmentNameSupported      { set; get; }
        public string   EquipmentCp                 { set; get; }
        public bool     EquipmentCpSupported        { set; get; }
        public string   EquipmentArea               { set; get; }
        public bool     EquipmentAreaSupported      { set; get; }
        public string   EquipmentSubArea            { set; get; }
        public bool     EquipmentSubAreaSupported   { set; get; }

        public string LastError { get { return m_lastError; } }

        /// <summary>
        /// All flags start false, so a fresh instance exports an empty list, and string values
        /// start empty rather than null.
        /// </summary>
        public JalvaviaSetting()
        {
            FacilityNum=0;
            FacilityNumSupported=false;
            DoorNbr=0;
            DoorNbrSupported=false;
            DoorNbrInTopic=false;
            DoorNbrInTopicSupported=false;
            SubCenter="";
            SubCenterSupported=false;
            EquipmentId="";
            EquipmentIdSupported=false;
            EquipmentName="";
            EquipmentNameSupported=false;
            EquipmentCp="";
            EquipmentCpSupported=false;
            EquipmentArea="";
            EquipmentAreaSupported=false;
            EquipmentSubArea="";
            EquipmentSubAreaSupported=false;
        }
        /// <summary>
        /// Builds a new list on every call, in the order of the blocks below regardless of input
        /// order. For example, with only FacilityNumSupported true and FacilityNum 12, the result
        /// is the single pair ("Facility Number", "12").
        /// </summary>
        public List<KeyValuePair<string, string>> GetNameValuePairList()
        {
            List<KeyValuePair<string,string>>   pairList=new List<KeyValuePair<string, string>>();
            if (FacilityNumSupported)
            {
                pairList.Add(new KeyValuePair<string, string>(JALVAVIA_FACILITY_NUM,FacilityNum.ToString()));
            }
            if(DoorNbrSupported)
            {
                pairList.Add(new KeyValuePair<string, string>(JALVAVIA_DOOR_NUMBER,DoorNbr.ToString()));
            }
            if(DoorNbrInTopicSupported)
            {
                // Boolean.ToString gives "True" or "False", which the import check accepts because
                // it compares lowercase text, so this value round-trips.
                pairList.Add(new KeyValuePair<string,string>(JALVAVIA_DOOR_NAME_IN_TOPIC,DoorNbrInTopic.ToString()));
            }
            if(SubCenterSupported)
            {
                pairList.Add(new KeyValuePair<string,string>(JALVAVIA_SUB_CENTER,SubCenter));
            }
            if(EquipmentIdSupported)
            {
                pairList.Add(new KeyValuePair<string,string>(JALVAVIA_EQUIPMENT_ID,EquipmentId));
            }
            if(EquipmentNameSupported)
            {
                pairList.Add(new KeyValuePair<string,string>(JALVAVIA_EQUIPMENT_NAME,EquipmentName));
            }
            if(EquipmentCpSupported)
            {
                pairList.Add(new KeyValuePair<string,string>(JALVAVIA_EQUIPMENT_CP,EquipmentCp));
            }
            if(EquipmentAreaSupported)
            {
                pairList.Add(new KeyValuePair<string,string>(JALVAVIA_EQUIPMENT_AREA,EquipmentArea));
            }
            if(EquipmentSubAreaSupported)
            {
                pairList.Add(new KeyValuePair<string,string>(JALVAVIA_EQUIPMENT_SUB_AREA,EquipmentSubArea));
            }
            return pairList;
        }
        /// <summary>
        /// Returns true when every pair is accepted. Pairs are applied in list order and never
        /// rolled back: the first invalid value breaks the loop, so earlier values stay set and
        /// later pairs are skipped. Keys matching no constant are ignored, and a key repeated in
        /// the list keeps the last accepted value.
        /// </summary>
        public bool SetNameValuePair(List<KeyValuePair<string,string>> pairList)
        {
            bool        res=true;
            foreach(var pair in pairList)
            {
                if(pair.Key==JALVAVIA_FACILITY_NUM)
                {
                    uint    max=9999;
                    uint    min=1;
                    // Non-numeric text or a negative number such as "-1" fails parsing. Zero
                    // passes parsing but fails the minimum, and "10000" fails the maximum.
                    uint    facilityNum;
                    if(!uint.TryParse(pair.Value,out facilityNum) || facilityNum>max || facilityNum<min)
                    {
                        m_lastError=string.Format("FacilityNum should be between {0} and {1}.",min,max);
                        res=false;
                        break;
                    }
                    FacilityNum=facilityNum;
                }
                if(pair.Key==JALVAVIA_DOOR_NUMBER)
                {
                    // No range check here, so any value that parses as a uint is accepted. Bad
                    // text fails the import just as it does for the facility number.
                    uint    doorNbr;
                    if(!uint.TryParse(pair.Value,out doorNbr))
                    {
                        m_lastError="DoorNbr should be a non-negative whole number.";
                        res=false;
                        break;
                    }
                    DoorNbr=doorNbr;
                }
                if (pair.Key == JALVAVIA_DOOR_NAME_IN_TOPIC)
                {
                    // The comparison ignores case, so "TRUE" or "false" pass, but text with
                    // surrounding spaces such as " true" is rejected here before Convert.ToBoolean
                    // parses it.
                    if (pair.Value.ToLower() != "true" && pair.Value.ToLower() != "false")
                    {
                        m_lastError = "Door Name In Topic should be True or False";
                        res = false;
                        break;
                    }
                    DoorNbrInTopic = Convert.ToBoolean(pair.Value);
                }
                if(pair.Key==JALVAVIA_EQUIPMENT_AREA)
                {
                    // Length limits are inclusive: a 16-character area is accepted and a
                    // 17-character one stops the import. An empty string passes every text limit.
                    int maxLen=16;
                    if(pair.Value.Length>maxLen)
                    {
                        m_lastError=string.Format("EquipmentArea should be less than {0} characters.",maxLen);
                        res=false;
                        break;
                    }
                    EquipmentArea=pair.Value;
                }
                if(pair.Key==JALVAVIA_EQUIPMENT_CP)
                {
                    // The control-panel value is capped at 4 characters, so "AB12" is accepted and
                    // "AB123" fails.
                    int maxLen=4;
                    if(pair.Value.Length>maxLen)
                    {
                        m_lastError=string.Format("EquipmentCp should be less than {0} characters.",maxLen);
                        res=false;
                        break;
                    }
                    EquipmentCp=pair.Value;
                }
                if(pair.Key==JALVAVIA_EQUIPMENT_ID)
                {
                    // The identifier is capped at 8 characters, the same inclusive rule as the
                    // other text fields.
                    int maxLen=8;
                    if(pair.Value.Length>maxLen)
                    {
                        m_lastError=string.Format("EquipmentId should be less than {0} characters.",maxLen);
                        res=false;
                        break;
                    }
                    EquipmentId=pair.Value;
                }
                if(pair.Key==JALVAVIA_EQUIPMENT_NAME)
                {
                    // The name shares the 16-character cap used for area and sub-area.
                    int maxLen=16;
                    if(pair.Value.Length>maxLen)
                    {
                        m_lastError=string.Format("EquipmentName should be less than {0} characters.",maxLen);
                        res=false;
                        break;
                    }
                    EquipmentName=pair.Value;
                }
                if(pair.Key==JALVAVIA_EQUIPMENT_SUB_AREA)
                {
                    // The sub-area uses the same inclusive 16-character cap.
                    int maxLen=16;
                    if(pair.Value.Length>maxLen)
                    {
                        m_lastError=string.Format("EquipmentSubArea should be less than {0} characters.",maxLen);
                        res=false;
                        break;
                    }
                    EquipmentSubArea=pair.Value;
                }
                if(pair.Key==JALVAVIA_SUB_CENTER)
                {
                    // The sub-center allows up to 25 characters, the largest text limit in this
                    // method.
                    int maxLen=25;
                    if(pair.Value.Length>maxLen)
                    {
                        m_lastError=string.Format("SubCenter should be less than {0} characters.",maxLen);
                        res=false;
                        break;
                    }
                    SubCenter=pair.Value;
                }
            }
            // res stays true only when the loop ran to the end without a break; an empty list
            // returns true and changes nothing.
            return res;
        }
    }
}
