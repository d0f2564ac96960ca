using System;
using System.Collections.Generic;

namespace Advantech.ValvaVia
{
    /// <summary>
    /// Thin pass-through exposing a module's PDO maps, PDO sizes and raw register access.
    /// </summary>
    public class BrilatiaGeneralModule
    {
        private ECatModule m_ecatModule = null;

        /// <summary>
        /// The ref only passes the reference in; the wrapper keeps that same instance, so later
        /// changes to the caller's variable are not seen.
        /// </summary>
        public BrilatiaGeneralModule(ref ECatModule eCatModule)
        {
            m_ecatModule = eCatModule;
        }
        /// <summary>
        /// Get the module's input pdo list
        /// </summary>
        /// <param name="pdoList"> the input pdo list</param>
        public void GetInPdoMap(out List<EcatOdEntry> pdoList)
        {
            m_ecatModule.GetInputPdoList(out pdoList);
        }
        /// <summary>
        /// Get pdo input size
        /// </summary>
        /// <returns>int</returns>
        public int GetPdoInSize()
        {
            return m_ecatModule.GetInputPdoSize();
        }
        /// <summary>
        /// Get pdo output size
        /// </summary>
        /// <returns>int</returns>
        public int GetPdoOutSize()
        {
            return m_ecatModule.GetOutputPdoSize();
        }
        /// <summary>
        /// Get the module's output pdo list
        /// </summary>
        /// <param name="pdoList"> the output pdo list</param>
        public void GetOutPdoMap(out List<EcatOdEntry> pdoList)
        {
            m_ecatModule.GetOutputPdoList(out pdoList);
        }
        /// <summary>
        /// Read register
        /// </summary>
        /// <param name="registerAddr">Specify register address</param>
        /// <param name="dataLength">Specify data length</param>
        /// <param name="buffer">Data buffer</param>
        /// <returns>bool</returns>
        public bool ReadRegister(UInt32 registerAddr, byte dataLength, out byte[] buffer)
        {
            // On failure, the buffer contents are whatever ReadRegister assigned, so check the
            // result first.
            return m_ecatModule.ReadRegister(registerAddr, dataLength, out buffer);
        }
        /// <summary>
        /// Write register
        /// </summary>
        /// <param name="registerAddr">Specify register address</param>
        /// <param name="buffer">Data buffer</param>
        /// <returns>bool</returns>
        public bool WriteRegister(UInt32 registerAddr, byte[] buffer)
        {
            return m_ecatModule.WriteRegister(registerAddr, buffer);
        }


    }
}
