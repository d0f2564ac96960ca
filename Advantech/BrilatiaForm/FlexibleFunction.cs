/// <summary>
/// FlexibleFunction class
/// Prepare specific FlexibleFunction file/format
/// for external User-interface, in order to save
/// and share configuration.
/// </summary>
namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// Flat record of one laid-out entry with settable properties and a parameterless constructor,
    /// so it can be saved and loaded again.
    /// </summary>
    public class FlexibleFunction
    {
        public int UniqueId
        {
            get;
            set;
        }
        public int Direction
        {
            get;
            set;
        }

        /// <summary>
        /// Asset reference path.
        /// </summary>
        /// <remarks>
        /// should be relative path
        /// </remarks>
        public string Path
        {
            get;
            set;
        }
        /// <summary>
        /// Address in the flexible table; an unassigned address uses FmEntry.unassignedAddress.
        /// </summary>
        public uint FlexibleTableAddr
        {
            get;
            set;
        }
        public uint FixTableAddr
        {
            get;
            set;
        }
        public uint ParaInterval
        {
            get;
            set;
        }
        public uint DataSize
        {
            get;
            set;
        }
        public uint Totalchannels
        {
            get;
            set;
        }
        /// <summary>
        /// The index and subindex pairs bound the object dictionary range; an SDO entry has equal
        /// start and end values.
        /// </summary>
        public uint IndexStart
        {
            get;
            set;
        }
        public uint IndexSubStart
        {
            get;
            set;
        }
        public uint IndexEnd
        {
            get;
            set;
        }
        public uint IndexSubEnd
        {
            get;
            set;
        }

        public bool IsManuallyAdded
        {
            get;
            set;
        }

        public FlexibleFunction() { }
        
        


    }
}
