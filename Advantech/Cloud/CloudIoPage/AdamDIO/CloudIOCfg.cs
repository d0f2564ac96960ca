/*
 * Holds the cached state for a device's digital inputs, digital outputs, analog inputs and analog
 * outputs. Each kind has a per-channel config list, a per-channel value list and a per-channel
 * init-state list. DO, AI and AO also have one general config object each; DI has none. The
 * constructor creates every list empty, so callers must add one entry per channel before they
 * index by channel number.
 */
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using System.Collections.Generic;

namespace Advantech.Cloud.CloudIoPage.AdamDIO
{
    public class CloudIoCfg
    {
        public List<JsonDiChCfg> DiChCfg;
        public List<JsonDiValue> DiValue;
        public List<IoInitValueUpdateState> DiValueOrCfgInited;

        public JsonDoGenCfg DoGenCfg;
        public List<JsonDoChCfg> DoChCfg;
        public List<JsonDoValue> DoValue;
        public List<IoInitValueUpdateState> DoValueOrCfgInited;

        public JsonAiGenCfg AiGenCfg;
        public List<JsonAiChCfg> AiChCfg;
        public List<JsonAiValue> AiValue;
        public List<IoInitValueUpdateState> AiValueOrCfgInited;

        public JsonAoGenCfg AoGenCfg;
        public List<JsonAoChCfg> AoChCfg;
        public List<JsonAoValue> AoValue;
        public List<IoInitValueUpdateState> AoValueOrCfgInited;

        /// <summary>
        /// All lists start empty and all general configs start as default objects, so indexing any
        /// list before it is filled throws.
        /// </summary>
        public CloudIoCfg()
        {
            DiChCfg = new List<JsonDiChCfg>();
            DiValue = new List<JsonDiValue>();
            DiValueOrCfgInited = new List<IoInitValueUpdateState>();

            DoGenCfg = new JsonDoGenCfg();
            DoChCfg = new List<JsonDoChCfg>();
            DoValue = new List<JsonDoValue>();
            DoValueOrCfgInited = new List<IoInitValueUpdateState>();

            AiGenCfg = new JsonAiGenCfg();
            AiChCfg = new List<JsonAiChCfg>();
            AiValue = new List<JsonAiValue>();
            AiValueOrCfgInited = new List<IoInitValueUpdateState>();

            AoGenCfg = new JsonAoGenCfg();
            AoChCfg = new List<JsonAoChCfg>();
            AoValue = new List<JsonAoValue>();
            AoValueOrCfgInited = new List<IoInitValueUpdateState>();
        }
    }
}
