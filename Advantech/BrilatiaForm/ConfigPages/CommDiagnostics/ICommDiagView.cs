/*
 * View contract for a communication diagnostics page: four events, table setup and updates from
 * per-entry status byte arrays, error sums read back per sub-device, and tree node icon updates.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages.CommDiagnostics
{
    public interface ICommDiagView
    {
        #region Event

        event CommDiagView.EventHandler_GetDiagnosisStatus GetDiagnosisStatusEvent;
        event CommDiagView.EventHandler_MarkCommStatus MarkCommStatusEvent;
        event CommDiagView.EventHandler_ResetCommStatus ResetCommStatusEvent;
        event CommDiagView.EventHandler_TestCommStatus TestCommStatusEvent;

        #endregion Event

        void InitCommDiagView(int subDeviceCount, List<object[]> initValue, int rowCount);
        void UpdateCommStatusToDataTable(List<byte[]> commStatusList, List<int> skipItemList, int rowCount, int rowOffset);
        List<int[]> GetCommStatusErrorFromDataTableForAllSubDevice(int subDeviceCount);
        /// <summary>
        /// errorSum has the int[] shape of one entry returned by
        /// GetCommStatusErrorFromDataTableForAllSubDevice.
        /// </summary>
        void UpdateIconByCommStatusErrorSum(TreeNode treeNode, int[] errorSum, bool isCoupler, bool isDisconnected);
        void ShowMessage(string msg, bool isError);
    }
}
