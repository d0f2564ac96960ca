/*
 * Defines the DIO channel mode enum and the IOverall view contract that the overall-tab presenter
 * drives.
 */
namespace Advantech.AdamForm.Adam200.Adam250PN
{
    using Advantech.Adam;
    using Advantech.IOUserCtl;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Operation mode of a DIO channel.
    /// </summary>
    public enum DioOperationMode
    {
        /// <summary>
        /// DoMode is 0, so a zero-filled mode array means every channel is DO. The presenter maps a
        /// set mode bit to DiMode (1).
        /// </summary>
        [Description("DO")]
        DoMode,
        [Description("DI")]
        DiMode,
    }

    public interface IOverall
    {
        void RefreshDioMode(int[] dioMode);

        void RefreshDoValue(int channel, bool doValue, bool isErrorAlarm, bool isMaintainAlarm);

        void RefreshDiValue(int channel, bool diValue, bool isErrorAlarm, bool isMaintainAlarm);

        void RefreshDiagnosticsStatus(List<string> status);

        event Overall.EventHandler_ApplyToggleDoStatusClick ApplyToggleDoStatusClick;
    }
}
