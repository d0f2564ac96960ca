/*
 * Data behind the slot view. Each slot is one SlotInfo, holding its name, its device image, its
 * assigned module and the module classes it can take. Each class carries its modules and an image
 * stored as raw bytes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting.Slots
{
    /// <summary>
    /// Only Module and ModuleIdent raise PropertyChanged. Changes to SlotName or DeviceImage are
    /// not announced, so a bound grid is not told about them.
    /// </summary>
    public class SlotInfo : INotifyPropertyChanged
    {
        private string _slotName;
        private Bitmap _deviceImage;
        private string _module;
        private string _moduleIdent;


        public string SlotName
        {
            get { return _slotName; }
            set
            {
                if (_slotName != value)
                {
                    _slotName = value;
                }
            }
        }


        public Bitmap DeviceImage
        {
            get { return _deviceImage; }
            set 
            {
                if (_deviceImage != value)
                {
                    _deviceImage = value;
                }
            }
        }



        public string Module
        {
            get { return _module; }
            set 
            {
                if (_module != value)
                {
                    _module = value;
                    OnPropertyChanged("Module");
                }
            }
        }


        public string ModuleIdent
        {
            get { return _moduleIdent; }
            set 
            {
                if (_moduleIdent != value)
                {
                    _moduleIdent = value;
                    OnPropertyChanged("ModuleIdent");
                }
            }
        }



        /// <summary>
        /// The list the module tree is built from when this slot becomes current. Null leaves the
        /// tree empty.
        /// </summary>
        public ModuleClassInfo[] ModuleClassInfo { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }








    public class ModuleInfo
    {
        public string ModuleName { get; set; }
        public string ModuleIdent { get; set; }
        public string Description { get; set; }
    }

    public class ModuleClassInfo
    {
        public string ClassName { get; set; }
        /// <summary>
        /// A public field, not a property. RefreshModuleTable iterates it directly, so each class
        /// needs a non-null array, which may be empty.
        /// </summary>
        public ModuleInfo[] ModuleInfos;
        /// <summary>
        /// Encoded image bytes that RefreshModuleTable decodes into one Bitmap per class.
        /// </summary>
        public Byte[] Image { get; set; }
    }
}
