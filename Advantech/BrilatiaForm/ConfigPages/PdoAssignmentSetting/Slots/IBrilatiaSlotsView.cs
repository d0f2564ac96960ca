/*
 * View contract for a slots dialog with module and slot tables, one apply event and a message box.
 */
using System.Collections.Generic;

namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting.Slots
{
    public interface IBrilatiaSlotsView
    {
        event BrilatiaSlotsView.EventHandler_ApplyClick ApplyClickEvent;

        void InitModuleTable();

        void InitSlotTable(List<SlotInfo> slotInfos);

        void showMessageBox(string message);
    }
}
