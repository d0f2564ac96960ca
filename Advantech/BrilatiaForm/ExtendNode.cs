using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace Advantech.BrilatiaForm
{
    #region ExtendNode
    /// <summary>
    /// A row of the mapping trees (EtherNet/IP and Modbus flexible mode): a device, catalog,
    /// function or entry with its name, data size and offset. The tree columns bind to
    /// DeviceName, DataLength and DataOffset by name, and the check box to CheckState.
    /// </summary>
    public class ExtendNode : Node
    {
        #region Member
        private string _deviceName;
        private string _dataOffset;
        private string _dataLength;
        private uint _dataBitStart;
        private uint _dataBitLength;
        #endregion

        #region Constructors
        public ExtendNode(string deviceName) : base()
        {
            _deviceName = deviceName;
        }
        #endregion

        #region Properties
        public virtual string DeviceName
        {
            get { return _deviceName; }
            set
            {
                if (_deviceName != value)
                {
                    _deviceName = value;
                    NotifyModel();
                }
            }
        }

        /// <summary>Shown as "start ... end" in byte.bit form.</summary>
        public virtual string DataOffset
        {
            get { return _dataOffset; }
            set
            {
                if (_dataOffset != value)
                {
                    _dataOffset = value;
                    NotifyModel();
                }
            }
        }

        /// <summary>Shown as "n bit" or "n byte".</summary>
        public virtual string DataLength
        {
            get { return _dataLength; }
            set
            {
                if (_dataLength != value)
                {
                    _dataLength = value;
                    NotifyModel();
                }
            }
        }

        public uint DataBitStart
        {
            get { return _dataBitStart; }
            set { _dataBitStart = value; }
        }

        public uint DataBitLength
        {
            get { return _dataBitLength; }
            set { _dataBitLength = value; }
        }
        #endregion
    }
    #endregion

    #region NodeCheckBoxEx
    /// <summary>
    /// A check box shown only on the rows whose level lies between minLevel and maxLevel
    /// (level 1 is a top row), so only the layers that can be selected get one.
    /// </summary>
    public class NodeCheckBoxEx : NodeCheckBox
    {
        private readonly int _minLevel;
        private readonly int _maxLevel;

        public NodeCheckBoxEx(string propertyName, int minLevel, int maxLevel) : base(propertyName)
        {
            _minLevel = minLevel;
            _maxLevel = maxLevel;
        }

        public override bool IsVisible(TreeNodeAdv node)
        {
            return node.Level >= _minLevel && node.Level <= _maxLevel;
        }
    }
    #endregion
}
