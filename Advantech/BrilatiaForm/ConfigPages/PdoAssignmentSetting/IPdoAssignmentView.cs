/*
 * View contract for a Pdo assignment page built from a DevicePdoAssignment list, raising two
 * events.
 */
using System.Collections.Generic;

namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting
{
    public interface IPdoAssignmentView
    {
        #region Event

        event PdoAssignmentView.EventHandler_UpdateEniSetting UpdateEniSettingEvent;
        event PdoAssignmentView.EventHandler_SlotsButtonClick SlotsButtonClickEvent;

        #endregion Event

        void InitView(List<DevicePdoAssignment> devicePdoAssignmentList);

        void ShowMessage(string msg, bool isError);
        /// <summary>
        /// Changes the shown mapping string of one sub-device by its ID.
        /// </summary>
        void UpdatePdoMapping(int subDeviceId, string currentPdoMapping);
    }
}
