using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Advantech.Cloud.MqttPayload;
using JsonFieldDef = Advantech.AdamMqttClientHelper.JsonFieldDef;


namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// Both methods fix the key at 16 bytes, the nonce at 12 and the tag at 16; the same key, nonce
    /// and associated data must be used on both sides.
    /// </summary>
    public static class Aes128CcmHelper
    {
        // AES-128: 16-byte key
        private const int KeySize = 16;

        // Nonce: 12 bytes
        private const int NonceSize = 12;

        // TAG: 128 bits = 16 bytes
        private const int TagSize = 16;

        /// <summary>
        /// Encrypts plaintext using AES-128 in CCM mode.
        /// </summary>
        /// <param name="key">16-byte AES key</param>
        /// <param name="nonce">12-byte nonce</param>
        /// <param name="plaintext">Plaintext to encrypt</param>
        /// <param name="associatedData">Authenticated data (AAD), if any</param>
        /// <param name="ciphertext">Output ciphertext</param>
        /// <param name="tag">Output authentication tag</param>
        public static void Encrypt(byte[] key,
                                   byte[] nonce,
                                   byte[] plaintext,
                                   byte[] associatedData,
                                   out byte[] ciphertext,
                                   out byte[] tag)
        {
            // Validate key and nonce sizes
            if (key.Length != KeySize)
                throw new ArgumentException($"Key must be {KeySize} bytes.");
            // With a 12-byte nonce, CCM leaves a 3-byte length field, so a single message can be
            // at most 2^24 - 1 bytes.
            if (nonce.Length != NonceSize)
                throw new ArgumentException($"Nonce must be {NonceSize} bytes.");

            // Create a CCM (AEAD) block cipher instance using AES
            var ccm = new Org.BouncyCastle.Crypto.Modes.CcmBlockCipher(new Org.BouncyCastle.Crypto.Engines.AesEngine());

            // Setup AEAD parameters (key + tag length + nonce + optional AAD)
            var parameters = new Org.BouncyCastle.Crypto.Parameters.AeadParameters(
                new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key),
                TagSize * 8,  // tag length in bits
                nonce,
                associatedData
            );

            // Initialize for encryption
            ccm.Init(true, parameters);

            // Prepare output buffer: could hold both ciphertext + tag
            byte[] output = new byte[ccm.GetOutputSize(plaintext.Length)];
            int processedBytes = ccm.ProcessBytes(plaintext, 0, plaintext.Length, output, 0);
            processedBytes += ccm.DoFinal(output, processedBytes);

            // Split the outputs
            ciphertext = new byte[plaintext.Length];
            tag = new byte[TagSize];
            // CCM output is ciphertext followed by the tag, so the first plaintext.Length bytes
            // are ciphertext and the next TagSize bytes are the tag; e.g. 10 bytes of plaintext
            // give a 26-byte buffer with the tag at offsets 10 to 25.
            Array.Copy(output, 0, ciphertext, 0, plaintext.Length);
            Array.Copy(output, plaintext.Length, tag, 0, TagSize);
        }

        /// <summary>
        /// Decrypts ciphertext using AES-128 in CCM mode. Verifies the authentication tag.
        /// </summary>
        /// <param name="key">16-byte AES key</param>
        /// <param name="nonce">12-byte nonce</param>
        /// <param name="ciphertext">Ciphertext to decrypt</param>
        /// <param name="tag">Authentication tag</param>
        /// <param name="associatedData">Authenticated data (AAD), if any, must match what was used in encryption</param>
        /// <returns>Decrypted plaintext</returns>
        public static byte[] Decrypt(byte[] key,
                                     byte[] nonce,
                                     byte[] ciphertext,
                                     byte[] tag,
                                     byte[] associatedData)
        {
            // Validate key and nonce sizes
            if (key.Length != KeySize)
                throw new ArgumentException($"Key must be {KeySize} bytes.");
            if (nonce.Length != NonceSize)
                throw new ArgumentException($"Nonce must be {NonceSize} bytes.");
            // Encrypt always emits a 16-byte tag, so any other length is rejected before the
            // cipher is set up.
            if (tag.Length != TagSize)
                throw new ArgumentException($"Tag must be {TagSize} bytes.");

            // Create a CCM (AEAD) block cipher instance
            var ccm = new Org.BouncyCastle.Crypto.Modes.CcmBlockCipher(new Org.BouncyCastle.Crypto.Engines.AesEngine());

            // Setup AEAD parameters
            var parameters = new Org.BouncyCastle.Crypto.Parameters.AeadParameters(
                new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key),
                TagSize * 8, // tag length in bits
                nonce,
                associatedData
            );

            // Initialize for decryption
            ccm.Init(false, parameters);

            // CCM expects ciphertext + tag as one contiguous input
            byte[] inputForCcm = new byte[ciphertext.Length + tag.Length];
            // The order matters: the tag must follow the ciphertext, mirroring the layout Encrypt
            // splits apart; reversing it makes tag verification fail.
            Array.Copy(ciphertext, 0, inputForCcm, 0, ciphertext.Length);
            Array.Copy(tag, 0, inputForCcm, ciphertext.Length, tag.Length);

            // Output buffer for decrypted data
            byte[] output = new byte[ccm.GetOutputSize(inputForCcm.Length)];
            int processedBytes = ccm.ProcessBytes(inputForCcm, 0, inputForCcm.Length, output, 0);
            // DoFinal checks the tag and throws if it does not match the key, nonce, associated
            // data and ciphertext, so no plaintext is returned for tampered or mismatched input.
            processedBytes += ccm.DoFinal(output, processedBytes);

            // The final `processedBytes` is the length of the plaintext.
            byte[] decrypted = new byte[processedBytes];
            Array.Copy(output, 0, decrypted, 0, processedBytes);

            return decrypted;
        }
    }



    #region LOGIN CLASS
    /// <summary>
    /// The JSON names are fixed by the device messages; renaming the properties is safe, but
    /// changing the JsonProperty strings breaks the exchange.
    /// </summary>
    public class LoginResponse
    {
        [JsonProperty("seeddata")]
        public string SeedData { get; set; }

        [JsonProperty("UN")]
        public string UserName { get; set; }

        [JsonProperty("PW")]
        public string Password { get; set; }
    }
    #endregion //LOGIN CLASS

    #region LOGIN GET CLASS
    public class LoginGetResponse
    {
        /// <summary>
        /// {seeddata}
        /// </summary>
        [JsonProperty("seeddata")]
        public string SeedData { get; set; }
    }

    /// <summary>
    /// Response payload format for a login post request.
    /// </summary>
    public class LoginPostResponse
    {
        /// <summary>
        /// Authentication status
        /// </summary>
        [JsonProperty("status")]
        public int Status { get; set; }
    }
    #endregion LOGIN GET CLASS

    #region Door class Control
    /// <summary>
    /// This class connects the access control tab to the REST client: view events become JSON
    /// requests, and refreshes copy the device settings into the view.
    /// </summary>
    public class TabAccessCtrlPres
    {
        private ITabAccessCtrlView m_accessCtrlView;
        private AdamRestfulClient m_adamRestfulClient;

        /// <summary>
        /// The index and timeout arguments are never stored or used here.
        /// </summary>
        public TabAccessCtrlPres(ITabAccessCtrlView view, ref AdamRestfulClient adamRestfulClient, int i_iIndex, int[] i_iTimeout)
        {
            m_accessCtrlView = view;
            m_adamRestfulClient = adamRestfulClient;

            m_accessCtrlView.ApplySecurityMode += new EventHandler_TabAccessCtrl_ApplySecurityMode(View_ApplySecurityMode);
            m_accessCtrlView.ApplySecuritySetting += new EventHandler_TabAccessCtrl_ApplySecuritySetting(View_ApplySecuritySetting);
            m_accessCtrlView.TriggerRefreshSetting += new EventHandler_TabAccessCtrl_TriggerRefreshSetting(View_TriggerRefreshSetting);
        }

        private bool View_TriggerRefreshSetting()
        {
            RefreshPage();

            return true;
        }

        /// <summary>
        /// The request carries the enable flag for one entry plus the controlled mode; the address
        /// field is chosen by mode, with 0 selecting the IP field for this entry and any other
        /// value selecting the MAC field.
        /// </summary>
        private bool View_ApplySecuritySetting(int mode, int index, bool enState, string ipMac)
        {
            JObject jsonObj = new JObject();
            // The device field takes 1 or 0 rather than a JSON boolean.
            jsonObj[JsonFieldDef.GetAccessCtrlEnableString(index)] = (enState == true) ? 1 : 0;
            jsonObj[JsonFieldDef.CtlMd] = mode;

            if (mode == 0) jsonObj[JsonFieldDef.GetAccessCtrlIpString(index)] = ipMac;
            else jsonObj[JsonFieldDef.GetAccessCtrlMacString(index)] = ipMac;

            string jsonMsg = JsonConvert.SerializeObject(jsonObj);

            return m_adamRestfulClient.AccessControl.SetAccessControlSettings(jsonMsg);
        }

        /// <summary>
        /// Only the controlled mode is sent, so the per-entry settings are left out of this
        /// request.
        /// </summary>
        private bool View_ApplySecurityMode(int mode)
        {
            JObject jsonObj = new JObject();
            jsonObj[JsonFieldDef.CtlMd] = mode;

            string jsonMsg = JsonConvert.SerializeObject(jsonObj);
            return m_adamRestfulClient.AccessControl.SetAccessControlSettings(jsonMsg);
        }

        public void RefreshPage()
        {
            JsonAccessCtrlCfg jsonAccessCtrlCfg;
            // The view is only updated when the read succeeds; on failure it keeps its current
            // values and shows an error message instead.
            if (m_adamRestfulClient.AccessControl.GetAccessControlSettings(out jsonAccessCtrlCfg))
            {
                // The mode is set before RefreshSetting, so the entries are drawn for the mode the
                // device reported.
                m_accessCtrlView.ControlledMode = jsonAccessCtrlCfg.CtlMd;
                m_accessCtrlView.RefreshSetting(jsonAccessCtrlCfg);
            }
            else m_accessCtrlView.ShowMessage(true, "Failed to retrieve access control settings.");
        }
    }
    #endregion
}
