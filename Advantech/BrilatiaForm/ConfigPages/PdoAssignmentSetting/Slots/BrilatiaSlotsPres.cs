/*
 * Keeps the slot list the caller passed in, but gives the view a separate copy to fill its slot
 * table from. When the view raises its apply event, the list it sends replaces SlotInfos. Until
 * then, SlotInfos still refers to the caller's original list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting.Slots
{
    class BrilatiaSlotsPres
    {
        #region Members
        IBrilatiaSlotsView m_view;
        #endregion

        #region Properties
        /// <summary>
        /// 插槽模組資訊
        /// </summary>
        public List<SlotInfo> SlotInfos { get; set; } 
        #endregion

        #region Constructors
        public BrilatiaSlotsPres(IBrilatiaSlotsView view, List<SlotInfo> slots)
        {
            this.m_view = view;
            this.m_view.ApplyClickEvent += new BrilatiaSlotsView.EventHandler_ApplyClick(view_ApplyClickEvent);

            this.SlotInfos = slots;

            // 因為 BrilatiaSlotsView 的 slots 會被 Tree 的 Model 綁死, 為了不讓用戶在修改模組後, 一定要按

            List<SlotInfo> ss = DeepCopySlots(slots);

            m_view.InitModuleTable();

            // The view gets the copy built by DeepCopySlots, not slots. The copy has new SlotInfo
            // objects, new ModuleClassInfo arrays and new ModuleInfo objects, and each ModuleInfo
            // copy carries only ModuleName, ModuleIdent and Description. SlotName, DeviceImage,
            // Module, ModuleIdent and class images are shared references. A null list or a null
            // inner array stays null.
            m_view.InitSlotTable(ss);
        }

        #endregion

        #region 深度複製插槽集合
        /// <summary>
        /// 深度複製插槽集合
        /// </summary>
        /// <param name="originalSlots"></param>
        /// <returns></returns>
        private List<SlotInfo> DeepCopySlots(List<SlotInfo> originalSlots)
        {
            // 這是複製的不完』, 只複製 ModuleInfos 中會更動到的部分
            return (originalSlots == null) ? null : originalSlots.ConvertAll<SlotInfo>(slot => new SlotInfo
            {
                SlotName = slot.SlotName,
                DeviceImage = slot.DeviceImage,
                Module = slot.Module,
                ModuleIdent = slot.ModuleIdent,
                ModuleClassInfo = slot.ModuleClassInfo == null ? null :
                    Array.ConvertAll<ModuleClassInfo, ModuleClassInfo>(slot.ModuleClassInfo, moduleClass => new ModuleClassInfo
                    {
                        Image = moduleClass.Image,
                        ClassName = moduleClass.ClassName,
                        ModuleInfos = moduleClass.ModuleInfos == null ? null :
                            Array.ConvertAll<ModuleInfo, ModuleInfo>(moduleClass.ModuleInfos, moduleInfo => new ModuleInfo
                            {
                                ModuleName = moduleInfo.ModuleName,
                                ModuleIdent = moduleInfo.ModuleIdent,
                                Description = moduleInfo.Description
                            })
                    })
            });
        } 
        #endregion

        #region Events

        /// <summary>
        /// The reference is replaced, not copied entry by entry, so SlotInfos then shares its
        /// objects with the list the view passed.
        /// </summary>
        private void view_ApplyClickEvent(List<SlotInfo> slotInfos)
        {
            this.SlotInfos = slotInfos; 
        }
        #endregion
    }
}
