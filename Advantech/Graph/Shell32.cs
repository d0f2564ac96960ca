/*
 * Drives two file-browser panes, each a ListView with a ComboBox of visited places: a local pane
 * fed from the Windows shell namespace and a remote pane fed by the caller. Initialize must run
 * first. It obtains the desktop IShellFolder that every local call goes through, plus a
 * desktop-directory item ID list used only for remote icons and type names. Local navigation (by
 * ID list, row index, parsed name, combo entry, move up, context menu) ends in
 * SetListViewItems(pidl), which enumerates a folder into PShellItem records, sorts them with
 * myCompareClass and fills the view. The remote pane is filled by clearing its list, adding items
 * one at a time and then calling SetRemoteListViewItems.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Globalization;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

namespace Advantech.Graph
{
	public class Shell32
	{
	#region Structure Define
		/// <summary>
		/// Passed to SHGetSpecialFolderLocation through IDList; within this class only
		/// CSIDL_DESKTOPDIRECTORY is requested, by Initialize.
		/// </summary>
		[Flags] public enum CSIDL : uint
		{
			CSIDL_DESKTOP           = 0x0000,		// Desktop
			CSIDL_DESKTOPDIRECTORY  = 0x0010,		// Desktop directory
			CSIDL_DRIVES            = 0x0011,		// My Computer
			CSIDL_WINDOWS           = 0x0024		// Windows directory
		}
		/// <summary>
		/// Attribute bits used with IShellFolder.GetAttributesOf; IsFolder asks for SFGAO_STORAGE
		/// and SFGAO_FOLDER together and needs both back. Several members share one value
		/// (0x00400000 three times, 0x80000000 twice), so turning a value back into a name cannot
		/// tell them apart.
		/// </summary>
		[Flags] public enum SFGAOF : uint
		{
			SFGAO_CANCOPY           = 0x00000001,	// Objects can be copied    (DROPEFFECT_COPY)
			SFGAO_CANMOVE           = 0x00000002,	// Objects can be moved     (DROPEFFECT_MOVE)
			SFGAO_CANLINK           = 0x00000004,	// Objects can be linked    (DROPEFFECT_LINK)
			SFGAO_STORAGE           = 0x00000008,	// supports BindToObject(IID_IStorage)
			SFGAO_CANRENAME         = 0x00000010,	// Objects can be renamed
			SFGAO_CANDELETE         = 0x00000020,	// Objects can be deleted
			SFGAO_HASPROPSHEET      = 0x00000040,	// Objects have property sheets
			SFGAO_DROPTARGET        = 0x00000100,	// Objects are drop target
			SFGAO_CAPABILITYMASK	= 0x00000177,
			SFGAO_ENCRYPTED         = 0x00002000,	// object is encrypted (use alt color)
			SFGAO_ISSLOW            = 0x00004000,	// 'slow' object
			SFGAO_GHOSTED           = 0x00008000,	// ghosted icon
			SFGAO_LINK              = 0x00010000,	// Shortcut (link)
			SFGAO_SHARE             = 0x00020000,	// shared
			SFGAO_READONLY          = 0x00040000,	// read-only
			SFGAO_HIDDEN            = 0x00080000,	// hidden object
			SFGAO_DISPLAYATTRMASK	= 0x000FC000,
			SFGAO_FILESYSANCESTOR   = 0x10000000,	// may contain children with SFGAO_FILESYSTEM
			SFGAO_FOLDER            = 0x20000000,	// support BindToObject(IID_IShellFolder)
			SFGAO_FILESYSTEM        = 0x40000000,	// is a win32 file system object (file/folder/root)
			SFGAO_HASSUBFOLDER      = 0x80000000,	// may contain children with SFGAO_FOLDER
			SFGAO_CONTENTSMASK      = 0x80000000,
			SFGAO_VALIDATE          = 0x01000000,	// invalidate cached information
			SFGAO_REMOVABLE         = 0x02000000,	// is this removeable media?
			SFGAO_COMPRESSED        = 0x04000000,	// object is compressed (use alt color)
			SFGAO_BROWSABLE         = 0x08000000,	// supports IShellFolder, but only implements CreateViewObject() (non-folder view)
			SFGAO_NONENUMERATED     = 0x00100000,	// is a non-enumerated object
			SFGAO_NEWCONTENT        = 0x00200000,	// should show bold in explorer tree
			SFGAO_CANMONIKER        = 0x00400000,
			SFGAO_HASSTORAGE        = 0x00400000,
			SFGAO_STREAM            = 0x00400000,
			SFGAO_STORAGEANCESTOR   = 0x00800000,
			SFGAO_STORAGECAPMASK    = 0x70C50008,	// for determining storage capabilities, ie for open/save semantics
		}
		/// <summary>
		/// SetListViewItems enumerates with FOLDERS, NONFOLDERS and INCLUDEHIDDEN together, so
		/// hidden entries are listed too and are then drawn gray.
		/// </summary>
		[Flags] public enum SHCONTF : uint
		{
			SHCONTF_FOLDERS         = 0x0020,	// Folder
			SHCONTF_NONFOLDERS      = 0x0040,	// File
			SHCONTF_INCLUDEHIDDEN   = 0x0080,	// Hidden
			SHCONTF_INIT_ON_FIRST_NEXT = 0x0100,
			SHCONTF_NETPRINTERSRCH  = 0x0200,
			SHCONTF_SHAREABLE       = 0x0400,
			SHCONTF_STORAGE         = 0x0800
		}
		/// <summary>
		/// Marshal.SizeOf of this struct is passed to SHGetFileInfo as the buffer size, so the
		/// field order and the fixed string lengths must stay as declared.
		/// </summary>
		public struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int    iIcon;
			public uint   dwAttributes;
			[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 260 )]
			public string szDisplayName;
			[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 80 )]
			public string szTypeName;
		};
		/// <summary>
		/// SHGFI_LARGEICON is zero, so OR-ing it in changes nothing: a large icon is simply the
		/// absence of SHGFI_SMALLICON.
		/// </summary>
		[Flags] public enum SHGFI : int
		{
			SHGFI_ICON              = 0x000000100,  // get icon
			SHGFI_DISPLAYNAME       = 0x000000200,  // get display name
			SHGFI_TYPENAME          = 0x000000400,  // get type name
			SHGFI_ATTRIBUTES        = 0x000000800,  // get attributes
			SHGFI_ICONLOCATION      = 0x000001000,  // get icon location
			SHGFI_EXETYPE           = 0x000002000,  // return exe type
			SHGFI_SYSICONINDEX      = 0x000004000,  // get system icon index
			SHGFI_LINKOVERLAY       = 0x000008000,  // put a link overlay on icon
			SHGFI_SELECTED          = 0x000010000,  // show icon in selected state
			SHGFI_ATTR_SPECIFIED    = 0x000020000,  // get only specified attributes
			SHGFI_LARGEICON         = 0x000000000,  // get large icon
			SHGFI_SMALLICON         = 0x000000001,  // get small icon
			SHGFI_OPENICON          = 0x000000002,  // get open icon
			SHGFI_SHELLICONSIZE     = 0x000000004,  // get shell size icon
			SHGFI_PIDL              = 0x000000008,  // pszPath is a pidl
			SHGFI_USEFILEATTRIBUTES = 0x000000010,  // use passed dwFileAttribute
			SHGFI_ADDOVERLAYS		= 0x000000020,  // apply the appropriate overlays
			SHGFI_OVERLAYINDEX		= 0x000000040   // Get the index of the overlay
		}
		/// <summary>
		/// GetDisplayName uses SHGDN_FORPARSING for a path-like name, which begins with "::" for
		/// namespace objects that have no path, and SHGDN_INFOLDER for the name shown in a list or
		/// combo box.
		/// </summary>
		[Flags] public enum SHGNO : uint
		{
			SHGDN_NORMAL            = 0x0000,	// default (display purpose)
			SHGDN_INFOLDER          = 0x0001,	// displayed under a folder (relative)
			SHGDN_FOREDITING        = 0x1000,	// for in-place editing
			SHGDN_FORADDRESSBAR     = 0x4000,	// UI friendly parsing name (remove ugly stuff like ".exe")
			SHGDN_FORPARSING        = 0x8000	// for ParseDisplayName or path
		}
		/// <summary>
		/// GetDisplayName reads only cStr, as a pointer to a string returned by GetDisplayNameOf.
		/// </summary>
		public struct STRRET
		{
			public STRRET_TYPE uType;
			public IntPtr cStr;
		}
		[Flags] public enum STRRET_TYPE : uint
		{
			STRRET_WSTR             = 0x0000,
			STRRET_OFFSET           = 0x0001,
			STRRET_CSTR             = 0x0002
		}
		/// <summary>
		/// Filled by SHGetDataFromIDList. The file size comes split into 32-bit high and low
		/// halves, which SetListViewItems joins into one 64-bit value.
		/// </summary>
		public struct WIN32_FIND_DATA
		{
			public uint dwFileAttributes;
			public FILETIME ftCreationTime;
			public FILETIME ftLastAccessTime;
			public FILETIME ftLastWriteTime;
			public uint nFileSizeHigh;
			public uint nFileSizeLow;
			public uint dwReserved0;
			public uint dwReserved1;
			[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 260 )]
			public string cFileName;
			[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 14 )]
			public string cAlternateFileName;
		}
		/// <summary>
		/// Filled by FileTimeToSystemTime; SetListViewItems builds a DateTime from it without
		/// wDayOfWeek or wMilliseconds.
		/// </summary>
		public struct SYSTEMTIME
		{
			public ushort wYear;
			public ushort wMonth;
			public ushort wDayOfWeek;
			public ushort wDay;
			public ushort wHour;
			public ushort wMinute;
			public ushort wSecond;
			public ushort wMilliseconds;
		}
		[Flags] public enum SHGDFIL : uint
		{
			SHGDFIL_FINDDATA        = 0x00000001,
			SHGDFIL_NETRESOURCE     = 0x00000002,
			SHGDFIL_DESCRIPTIONID   = 0x00000003
		}
		/// <summary>
		/// SetPopMenu passes CMF_DEFAULTONLY to QueryContextMenu.
		/// </summary>
		[Flags] public enum CMF : uint
		{
			CMF_NORMAL              = 0x00000000,
			CMF_DEFAULTONLY			= 0x00000001,
			CMF_VERBSONLY			= 0x00000002,
			CMF_EXPLORE				= 0x00000004,
			CMF_NOVERBS				= 0x00000008,
			CMF_CANRENAME			= 0x00000010,
			CMF_NODEFAULT			= 0x00000020,
			CMF_INCLUDESTATIC		= 0x00000040,
			CMF_RESERVED			= 0xffff0000,
		}
		/// <summary>
		/// With TPM_RETURNCMD, TrackPopupMenu returns the chosen command id, or 0 when nothing is
		/// chosen, instead of posting a command message to the window.
		/// </summary>
		[Flags] public enum TPM : uint
		{
			TPM_LEFTBUTTON			= 0x00000000,
			TPM_LEFTALIGN			= 0x00000000,
			TPM_RIGHTBUTTON			= 0x00000002,
			TPM_RETURNCMD			= 0x00000100,
		}
		/// <summary>
		/// Only the two-byte size prefix of one item ID. A list is a chain of items, each cb bytes
		/// long counting cb itself, ended by an item whose cb is 0; NextPIDL, GetPIDLSize and
		/// StripLastID walk the chain by reading this field.
		/// </summary>
		public struct ITEMIDLIST
		{
			public ushort cb;
		}
	#endregion
	#region COM Interface Define
		/// <summary>
		/// Every method keeps PreserveSig, so each call returns the raw HRESULT as a uint and
		/// callers test it against 0 themselves. For a ComImport interface the methods must stay in
		/// this order.
		/// </summary>
		[ComImport, InterfaceType( ComInterfaceType.InterfaceIsIUnknown ), Guid( "000214E6-0000-0000-C000-000000000046" )]
		public interface IShellFolder
		{
			[PreserveSig]
			uint ParseDisplayName( IntPtr hwnd, IntPtr pbc, [In, MarshalAs( UnmanagedType.LPWStr )] string pszDisplayName, out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes );
			[PreserveSig]
			uint EnumObjects( IntPtr hwnd, SHCONTF grfFlags, out IEnumIDList ppenumIDList );
			[PreserveSig]
			uint BindToObject( IntPtr pidl, IntPtr pbc, [In]ref Guid riid, out IShellFolder ppv );                              
			[PreserveSig]
			uint BindToStorage( IntPtr pidl, IntPtr pbc, [In]ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppv );
			[PreserveSig]
			uint CompareIDs( int lParam, IntPtr pidl1, IntPtr pidl2 );
			[PreserveSig]
			uint CreateViewObject( IntPtr hwndOwner, [In]ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppv );
			[PreserveSig]
			uint GetAttributesOf( int cidl, out IntPtr apidl, out SFGAOF rgfInOut );
			[PreserveSig]
			uint GetUIObjectOf( IntPtr hwndOwner, int cidl, ref IntPtr apidl, [In]ref Guid riid, IntPtr rgfReserved, [MarshalAs(UnmanagedType.Interface)] out IContextMenu ppv );
			[PreserveSig]
			uint GetDisplayNameOf( IntPtr pidl, SHGNO uFlags, out STRRET pName );
			[PreserveSig]
			uint SetNameOf( IntPtr hwnd, IntPtr pidl, [In, MarshalAs( UnmanagedType.LPWStr )] string pszName, SHGNO uFlags, out IntPtr ppidlOut );
		}
		/// <summary>
		/// SetListViewItems calls Next once per child and stops at the first nonzero return. Each
		/// returned child ID is stored in PShellItem.ID and later released by ClearIDList.
		/// </summary>
		[ComImport, InterfaceType( ComInterfaceType.InterfaceIsIUnknown ), Guid( "000214F2-0000-0000-C000-000000000046" ) ]
		public interface IEnumIDList
		{
			[PreserveSig]
			uint Next( uint celt, out IntPtr rgelt, out int pceltFetched );
			[PreserveSig]
			uint Skip( uint celt );
			[PreserveSig]
			uint Reset();
			[PreserveSig]
			uint Clone( out IEnumIDList ppenum );
		}
		/// <summary>
		/// Obtained in SetPopMenu through GetUIObjectOf for one selected child, then used to fill a
		/// popup menu and to run the chosen command.
		/// </summary>
		[ComImport, InterfaceType( ComInterfaceType.InterfaceIsIUnknown ), Guid( "000214E4-0000-0000-C000-000000000046" ) ]
		public interface IContextMenu
		{
			[PreserveSig]
			uint QueryContextMenu(IntPtr hMenu, uint indexMenu, uint idCmdFirst, uint idCmdLast, uint uFlags);

			[PreserveSig]
			uint InvokeCommand(ref CMINVOKECOMMANDINFO pici);

			[PreserveSig]
			uint GetCommandString(uint idcmd, uint uflags, uint reserved, IntPtr commandstring, uint cch);
		}
		/// <summary>
		/// Reached through SHGetMalloc; CreatePIDL calls Alloc and DisposePIDL calls Free on it.
		/// </summary>
		[ComImport, InterfaceType( ComInterfaceType.InterfaceIsIUnknown ), Guid( "00000002-0000-0000-C000-000000000046" ) ]
		public interface IMalloc
		{
			[PreserveSig]
			IntPtr Alloc( uint cb );
			[PreserveSig]
			void Free( IntPtr pv );
		}
		/// <summary>
		/// SetPopMenu sets cbSize from Marshal.SizeOf and puts a command offset, not a string, into
		/// lpVerb.
		/// </summary>
		public struct CMINVOKECOMMANDINFO
		{
			public uint cbSize;
			public uint fMask;
			public IntPtr hwnd;
			public IntPtr lpVerb;
			public IntPtr lpParameters;
			public IntPtr lpDirectory;
			public int nShow;
			public uint dwHotKey;
			public IntPtr hIcon;
		}
		/// <summary>
		/// Receives the cursor's screen position from GetCursorPos, where SetPopMenu opens its
		/// menu.
		/// </summary>
		public struct APOINT
		{
			public int x;
			public int y;
		}
	#endregion
	#region COM IID GUIDs
		/// <summary>
		/// Passed by ref to BindToObject and GetUIObjectOf. These fields cannot be made readonly,
		/// because a readonly field cannot be passed by ref outside a constructor.
		/// </summary>
		private static Guid IID_IShellFolder = new Guid("000214E6-0000-0000-C000-000000000046");
		private static Guid IID_IContextMenu = new Guid("000214E4-0000-0000-C000-000000000046");
	#endregion
	#region Struct for FID & Compare
		/// <summary>
		/// One row of either pane. For local items ID is the child ID relative to m_lastFolder and
		/// FullID the absolute ID from ConcatPIDLs; remote items leave both zero. Size is whole KB
		/// rounded up for display and ByteSize raw bytes for totals. ModDate is text, so sorting by
		/// date is text ordering.
		/// </summary>
		public struct PShellItem
		{
			public IntPtr   ID;				// child item ID
			public IntPtr   FullID;			// total item ID
			public bool		Empty;
			public bool     IsFolder;
			public int      ImageIndex;
			public uint     Size;
			public uint		ByteSize;
			public uint		Attributes;
			public string   DisplayName;
			public string   TypeName;
			public string   ModDate;
		}
		/// <summary>
		/// Orders PShellItem records. With a folder it defers to that folder's CompareIDs; without
		/// one (the remote pane) it puts folders first and then compares by the chosen column.
		/// </summary>
		public class myCompareClass : System.Collections.IComparer
		{
			private IShellFolder    m_folder;
			private int             m_iParam, m_order;

			/// <summary>
			/// CompareIDs returns an HRESULT whose low 16 bits hold the signed result, hence the
			/// cast to short. Example: 0x0000FFFF becomes -1. For descending order, -(long)1 = -1
			/// gives -1, and -(long)0xFFFF = 0xFFFF0001 narrows to 1, so the order flips correctly.
			/// </summary>
			int System.Collections.IComparer.Compare( object x, object y )
			{
				short s;
				PShellItem tx = (PShellItem)x;
				PShellItem ty = (PShellItem)y;
				if( m_folder != null )
				{
					if( m_order == 0 )
						s = (short)m_folder.CompareIDs( m_iParam, tx.ID, ty.ID );
					else
						s = (short)(-(long)m_folder.CompareIDs( m_iParam, tx.ID, ty.ID ));
				}
				else
				{
					// Folders sort before files. The flip at the end also applies to this rule, so
					// in descending order folders come after files.
					if( tx.IsFolder && !ty.IsFolder )
						s = (short)(-1);
					else if( !tx.IsFolder && ty.IsFolder )
						s = (short)1;
					else if( m_iParam == 0 )        // by name
						s = (short)String.Compare( tx.DisplayName, ty.DisplayName );
					else if( m_iParam == 1 )        // by size
					{
						// This compares the rounded KB sizes, so a 1-byte file and a 1000-byte
						// file tie at 1 and fall through to the name tie-break below.
						if( ty.Size < tx.Size )
							s = (short)1;
						else if( ty.Size > tx.Size )
							s = (short)(-1);
						else
							s = (short)0;
					}
					else if( m_iParam == 2 )        // by type
						s = (short)String.Compare( tx.TypeName, ty.TypeName );
					else                            // by date
						s = (short)String.Compare( tx.ModDate, ty.ModDate );
					// Ties on size, type or date are broken by name. This happens before the order
					// flip, so the tie-break order reverses along with the rest.
					if( m_iParam != 0 && s == 0 )
						s = (short)String.Compare( tx.DisplayName, ty.DisplayName );
					if( m_order == 1 )
						s = (short)(-s);
				}
				return s;
			}
			/// <summary>
			/// iParam picks the column: 0 name, 1 size, 2 type, any other value date; with a folder
			/// it is passed as CompareIDs' lParam. iOrder 0 sorts ascending and 1 descending.
			/// </summary>
			public myCompareClass( IShellFolder folder, int iParam, int iOrder )
			{
				m_folder = folder;
				m_iParam = iParam;
				m_order = iOrder;
			}
		}
		/// <summary>
		/// A combo box entry: the text shown plus, for local places, the absolute item ID list to
		/// navigate to (zero for remote paths). ToString returns the text.
		/// </summary>
		public class ShellItemObject
		{
			private IntPtr m_FullID;
			private string m_name;

			public ShellItemObject(IntPtr fullID, string name)
			{
				m_FullID = fullID;
				m_name = name;
			}

			public IntPtr FullID
			{
				get{return m_FullID;}
			}
			public string DisplayName
			{
				get{return m_name;}
			}
			public override string ToString()
			{
				return m_name;
			}
		}
	#endregion
	#region Variables
		/// <summary>
		/// The shell's desktop folder. It stays null when the shell library is missing, and most
		/// methods then return early.
		/// </summary>
		private IShellFolder        m_desktop;
		/// <summary>
		/// The folder currently listed in the local pane. Every ID in m_FIDList is relative to it,
		/// so GetAttributesOf, GetUIObjectOf and CompareIDs calls on those IDs must go through this
		/// folder.
		/// </summary>
		private IShellFolder		m_lastFolder;
		private IntPtr				m_formHandle;
		/// <summary>
		/// Absolute ID list of the listed folder, used to refresh after a context-menu command and
		/// as the start for moving up.
		/// </summary>
		private IntPtr              m_lastPidl;
		/// <summary>
		/// PShellItem records of the local pane, in the same order as the ListView rows.
		/// </summary>
		private ArrayList           m_FIDList;
		/// <summary>
		/// Entries that match the combo box items one for one. SetComboItem inserts at index 0 in
		/// both, so an index into one finds the entry in the other.
		/// </summary>
		private ArrayList           m_ComboList;
		/// <summary>
		/// Sort state of the local pane: 0 ascending, 1 descending, and the column last sorted on.
		/// </summary>
		private int					m_order;
		private int					m_preColumn;
		private int					m_lastComboSelect;
		/// <summary>
		/// Sum of the 64-bit byte sizes of the listed local files, shown by TotalSize.
		/// </summary>
		private ulong               m_sizeTotal;
		private string				m_remoteLastPath;
		/// <summary>
		/// Desktop-directory ID list, used only as a sample folder to get an icon and type name for
		/// remote folders.
		/// </summary>
		private IntPtr				m_remoteFolderPidl;
		private ArrayList			m_remoteFIDList;
		private ArrayList			m_remoteComboList;
		/// <summary>
		/// Sum of ByteSize over the drawn remote rows, computed in SetRemoteListViewItems.
		/// </summary>
		private uint				m_remoteSizeTotal;
		private int					m_remoteOrder;
		private int					m_remotePreColumn;
		private int					m_remoteLastComboSelect;
		private const int			FILE_ATTRIBUTE_NORMAL = 128;
		private const UInt32		LVM_SETIMAGELIST = 0x1003;  // 设置ListView所关联的图像列表的指定的一个图像列表控件
		private const UInt32		LVSIL_NORMAL	 = 0;		// 表示大图标的图像列表
		private const UInt32		LVSIL_SMALL		 = 1;		// 表示小图标的图像列表
	#endregion
	#region Import DLL
		[DllImport( "ole32.dll", EntryPoint = "OleInitialize" )]
		private static extern int OleInitialize( IntPtr pvReserved );
		[DllImport( "ole32.dll", EntryPoint = "OleUninitialize" )]
		private static extern void OleUninitialize();
		[DllImport( "user32.dll", EntryPoint = "SendMessage" )]
		private static extern int SendMessage( IntPtr pWnd, UInt32 uMsg, UInt32 wParam, IntPtr lParam );
		[DllImport( "shell32.dll", EntryPoint = "SHGetDesktopFolder" )]
		private	static extern int SHGetDesktopFolder( ref IShellFolder ppshf );
		[DllImport( "shell32.dll", EntryPoint = "SHGetFileInfo" )]
		private	static extern IntPtr SHGetFileInfo( string pszPath, UInt32 dwFileAttribs, out SHFILEINFO psfi, uint cbFileInfo, SHGFI uFlags );
		[DllImport( "shell32.dll", EntryPoint = "SHGetFileInfo" )]
		private	static extern IntPtr SHGetFileInfo( IntPtr pIDL, UInt32 dwFileAttributes, out SHFILEINFO psfi, uint cbFileInfo, SHGFI uFlags );
		[DllImport( "shell32.dll", EntryPoint = "SHGetDataFromIDList" )]
		private	static extern int SHGetDataFromIDList( IShellFolder ppshf, IntPtr pidl, SHGDFIL nFormat, out WIN32_FIND_DATA pv, int cb );
		[DllImport( "shell32.dll", EntryPoint = "SHGetSpecialFolderLocation" )]
		private	static extern int SHGetSpecialFolderLocation( IntPtr hwndOwner, CSIDL nFolder, ref IntPtr ppidl );
		[DllImport( "shell32.dll", EntryPoint = "ILCombine" )]
		private	static extern IntPtr ILCombine( IntPtr pIDLParent, IntPtr pIDLChild );
		[DllImport( "shell32.dll", EntryPoint = "SHGetPathFromIDList" )]
		private	static extern int SHGetPathFromIDList( IntPtr pIDL, StringBuilder strPath );
		[DllImport( "shell32.dll", EntryPoint = "SHGetMalloc" )]
		private	static extern int SHGetMalloc( ref IMalloc ppMalloc );
		[DllImport( "shlwapi.dll", EntryPoint = "StrRetToStr" )]
		private	static extern int StrRetToStr( STRRET pstr, IntPtr pidl, out IntPtr ppszName );
		[DllImport( "kernel32.dll", EntryPoint = "CopyMemory" )]
		private	static extern void CopyMemory( IntPtr Destination, IntPtr Source, UInt32 Length );
		[DllImport( "kernel32.dll", EntryPoint = "ZeroMemory" )]
		private	static extern void ZeroMemory( IntPtr Destination, UInt32 Length );
		[DllImport( "kernel32.dll", EntryPoint = "FileTimeToSystemTime" )]
		private	static extern bool FileTimeToSystemTime( ref FILETIME lpFileTime, ref SYSTEMTIME lpSystemTime );
		[DllImport( "kernel32.dll", EntryPoint = "FileTimeToLocalFileTime" )]
		private	static extern bool FileTimeToLocalFileTime( ref FILETIME lpFileTime, ref FILETIME lpLocalFileTime );
		[DllImport( "user32.dll", EntryPoint = "CreatePopupMenu" )]
		private	static extern IntPtr CreatePopupMenu();
		[DllImport( "user32.dll", EntryPoint = "DestroyMenu" )]
		private	static extern int DestroyMenu( IntPtr hMenu );
		[DllImport( "user32.dll", EntryPoint = "GetCursorPos" )]
		private static extern int GetCursorPos( ref APOINT point );
		[DllImport( "user32.dll", EntryPoint = "TrackPopupMenu" )]
		private static extern int TrackPopupMenu(IntPtr hMenu, uint uFlags, int x, int y, int nReserved, IntPtr hWnd, IntPtr prcRect);
	#endregion
	#region Version I : Operation on MyFile System, 2009/06/30
		/// <summary>
		/// Leaves the lists unset, so Initialize must be called before any listing or navigation
		/// method.
		/// </summary>
		public Shell32()
		{
			m_desktop = null;
			m_lastFolder = null;
			m_formHandle = IntPtr.Zero;
			m_lastPidl = IntPtr.Zero;
			m_sizeTotal = 0;
			m_order = 0;
			m_preColumn = 0;
			m_lastComboSelect = 0;
			m_remoteLastPath = "";
			m_remoteSizeTotal = 0;
			m_remoteLastComboSelect = 0;
			m_remoteOrder = 0;
			m_remotePreColumn = 0;
		}
		public	void Initialize( IntPtr formHandle )
		{
			int hr;

			// Where the Windows shell is not there (Mono), m_desktop stays null: the local side
			// lists nothing and remote items go without the shell's icons and type names.
			try
			{
				hr = SHGetDesktopFolder( ref m_desktop );
			}
			catch( DllNotFoundException )
			{
				hr = 0;
			}
			// Any nonzero HRESULT from SHGetDesktopFolder becomes an exception through
			// ThrowExceptionForHR.
			if( hr != 0 ) 
			{
				Marshal.ThrowExceptionForHR( hr );
			}
			m_formHandle = formHandle;
			// The local pane starts at the desktop, so m_lastFolder is set before the first
			// listing whenever the shell is present.
			m_lastFolder = m_desktop;
			m_FIDList = new ArrayList();
			m_ComboList = new ArrayList();
			// Initial Remote Side
			m_remoteFolderPidl = IDList( CSIDL.CSIDL_DESKTOPDIRECTORY );
			m_remoteFIDList = new ArrayList();
			m_remoteComboList = new ArrayList();
		}
		public void Terminate()
		{
		}
		/// <summary>
		/// Formats m_sizeTotal with binary steps. Examples: 0 and 1 give "0 byte" and "1 byte",
		/// 1536 gives "1.5 KB", and 3,145,728 gives "3.0 MB".
		/// </summary>
		public string TotalSize
		{
			get
			{
				string size;
				if( m_sizeTotal < 2 )
					size = m_sizeTotal.ToString() + " byte";
				else if( m_sizeTotal < 1024 )
					size = m_sizeTotal.ToString() + " bytes";
				else if( m_sizeTotal < 1048576 )
					size = ( m_sizeTotal / 1024.0 ).ToString( "0.0" ) + " KB";
				else
					size = ( m_sizeTotal / 1024.0 / 1024.0 ).ToString( "0.0" ) + " MB";
				return size;
			}
		}
		/// <summary>
		/// Counts every record of the local list: 0 gives "0 object", 1 "1 object", 2 "2 objects".
		/// </summary>
		public string TotalObject
		{
			get
			{
				string obj = m_FIDList.Count.ToString() + " object";
				if( m_FIDList.Count > 1 )
					obj += "s";
				return obj;
			}
		}
		public IShellFolder DeskTopFolder
		{
			get	{ return m_desktop; }
		}
		/// <summary>
		/// Returns an absolute ID list that the shell allocates for a special folder. It returns
		/// IntPtr.Zero when there is no shell and throws on a failing HRESULT.
		/// </summary>
		public IntPtr IDList( CSIDL id )
		{
			int hr;
			IntPtr ptr = IntPtr.Zero;

			if( m_desktop == null )
				return ptr;
			hr = SHGetSpecialFolderLocation( m_formHandle, id, ref ptr );
			if( hr != 0 )
			{
				Marshal.ThrowExceptionForHR( hr );
			}
			return ptr;
		}
		/// <summary>
		/// With SHGFI_SYSICONINDEX, SHGetFileInfo returns the handle of the system image list
		/// rather than an icon. SHGFI_USEFILEATTRIBUTES means the sample path is not touched on
		/// disk. The handle is attached to the ListView as its small-icon list.
		/// </summary>
		public void SetImageList( IntPtr handle )
		{
			int hr;
			IntPtr hicon = IntPtr.Zero;
			SHFILEINFO sfi = new SHFILEINFO();
			SHGFI flsInfo = SHGFI.SHGFI_SYSICONINDEX | SHGFI.SHGFI_SMALLICON | SHGFI.SHGFI_USEFILEATTRIBUTES;

			if( m_desktop == null )
				return;

			// The Return Image List is Shared by Both Large and Small Icons
			hicon = SHGetFileInfo( "C:\\", 0, out sfi, (uint)Marshal.SizeOf(sfi), flsInfo );
			if( hicon.Equals(IntPtr.Zero) )
			{
				throw new Exception("Unable to retrieve system image list handle.");
			}
			hr = SendMessage( handle, LVM_SETIMAGELIST, LVSIL_SMALL, hicon );
			if( hr != 0 )
			{
				Marshal.ThrowExceptionForHR(hr);
			}
		}
		/// <summary>
		/// Lists a folder given by an absolute ID list. The folder is bound from the desktop, its
		/// children are enumerated, the combo box is updated and the old records are freed. Each
		/// child becomes a record, and the finally block sorts by name and redraws. Exceptions
		/// inside the try block are swallowed, and the finally block still draws whatever the list
		/// holds.
		/// </summary>
		public void SetListViewItems( ref ListView listView, ref ComboBox cbx, IntPtr pidl )
		{
			SHCONTF         flags = SHCONTF.SHCONTF_FOLDERS | SHCONTF.SHCONTF_NONFOLDERS | SHCONTF.SHCONTF_INCLUDEHIDDEN;
			WIN32_FIND_DATA findFileData;
			IntPtr          cpidl;
			IEnumIDList     enumIDList;
			int             hr, count;
			PShellItem      item;
			FILETIME        filetime;
			SYSTEMTIME      sysTime;
			DateTime        time;
			SHFILEINFO      info;
			SHGFI           flsInfo;
			uint            attr;
			//
			IShellFolder    BackupFolder = m_lastFolder;
			IntPtr          BackupPIDL = m_lastPidl;
			// The en-US format gives sizes such as "1,234 KB" whatever the thread's culture is.
			NumberFormatInfo numInfo = new CultureInfo("en-US",false).NumberFormat;
			//
			if( m_desktop == null )
				return;
			// BindToObject is called on the desktop, so pidl must be absolute from the desktop
			// root.
			attr = m_desktop.BindToObject( pidl, IntPtr.Zero, ref IID_IShellFolder, out m_lastFolder );
			if( attr != 0 )
			{
				m_lastFolder = BackupFolder;
				Marshal.ThrowExceptionForHR( (int)attr );
			}
			m_lastPidl = pidl;
			listView.Items.Clear();
			listView.BeginUpdate();
			try
			{
				attr = m_lastFolder.EnumObjects( m_formHandle, flags, out enumIDList );
				if( attr != 0 )
				{
					m_lastFolder = BackupFolder;
					m_lastPidl = BackupPIDL;
					// This is caught below. ClearIDList has not run yet, so the finally block
					// re-sorts and redraws the previous folder's records against the restored
					// m_lastFolder.
					throw new Exception(attr.ToString());
				}
				// Add ComboBox CWD
				bool isVirturl = SetComboItem( ref cbx, pidl );
				// Clear the old selected object
				ClearIDList();
				m_sizeTotal = 0;
				// Fetches one child per call. The third out value (the fetched count) is not used,
				// and any nonzero return ends the loop.
				while( enumIDList.Next( 1, out cpidl, out hr ) == 0 )
				{
					item = new PShellItem();
					item.ID = cpidl;
					// SHGetFileInfo with SHGFI_PIDL and GetShellImage need the absolute ID list,
					// so the child ID is appended to the folder's.
					item.FullID = ConcatPIDLs(pidl, cpidl);
					item.ImageIndex = GetShellImage(item.FullID, listView.View == View.LargeIcon);
					// Records are added only after Empty is set false, so the Empty checks when
					// drawing never skip a local record.
					item.Empty = true;
					info = new SHFILEINFO();
					flsInfo = SHGFI.SHGFI_TYPENAME | SHGFI.SHGFI_PIDL;
					SHGetFileInfo( item.FullID, 0, out info, (uint)Marshal.SizeOf(info), flsInfo );
					item.TypeName = info.szTypeName;
					//
					if( isVirturl )
					{
						// In a folder without a path, children whose parsing name starts with "::"
						// are left out. The rest are listed as folders with no size, date or
						// attributes, and they add nothing to the total.
						if( !GetDisplayName(m_lastFolder, cpidl, true).StartsWith("::"))
						{
							item.DisplayName = GetDisplayName(m_lastFolder, cpidl, false);
							item.IsFolder = true;
							item.Size = 0;
							item.ByteSize = 0;
							item.ModDate = "";
							item.Attributes = 0;
							item.Empty = false;
							m_FIDList.Add(item);
						}
					}
					else
					{
						findFileData = new WIN32_FIND_DATA();
						// The find data is read with the relative ID and its parent folder. The
						// returned value is kept in attr but is not tested.
						attr = (uint)SHGetDataFromIDList( m_lastFolder, item.ID, SHGDFIL.SHGDFIL_FINDDATA, out findFileData, Marshal.SizeOf(findFileData) );
						//
						item.DisplayName = findFileData.cFileName;
						if( IsFolder( m_lastFolder, item.ID ) )
							item.IsFolder = true;
						else
							item.IsFolder = false;
						// Size is shown in KB rounded up, so 1 byte shows as 1 KB and 2049 bytes
						// as 3 KB. The high 32 bits of the file size count too; ByteSize keeps only
						// the low 32 bits.
						ulong fileSize = ( (ulong)findFileData.nFileSizeHigh << 32 ) + findFileData.nFileSizeLow;
						item.Size = (uint)( fileSize / 1024 );
						// Testing only the low half is enough for the round-up: the high half
						// counts multiples of 2^32, which 1024 divides evenly.
						if( findFileData.nFileSizeLow % 1024 > 0 )
							item.Size++;
						item.ByteSize = findFileData.nFileSizeLow;
						filetime = new FILETIME();
						sysTime = new SYSTEMTIME();
						// An all-zero write time means no date and gives an empty ModDate.
						// Otherwise the UTC file time is turned into local time and then into
						// fields; if any step fails, the date is also left empty.
						if( ValidFileTime(findFileData.ftLastWriteTime)
							&& FileTimeToLocalFileTime(ref findFileData.ftLastWriteTime, ref filetime )
							&& FileTimeToSystemTime(ref filetime, ref sysTime ) )
						{
							time = new DateTime( sysTime.wYear, sysTime.wMonth, sysTime.wDay, sysTime.wHour, sysTime.wMinute, sysTime.wSecond );
							// DateTime.ToString uses the current culture, so the stored text and
							// any sort on it follow that culture's format.
							item.ModDate = time.ToString();
						}
						else
						{
							item.ModDate = "";
						}
						item.Attributes = findFileData.dwFileAttributes;
						item.Empty = false;
						//
						m_FIDList.Add( item );
						// The total uses the full 64-bit size, not ByteSize, which keeps only the
						// low 32 bits.
						m_sizeTotal += fileSize;
					}
				}
			}
			catch{}
			finally
			{
				// Sort files & folders
				m_order = 0;
				m_preColumn = 0;
				IComparer comp = new myCompareClass( m_lastFolder, m_preColumn, m_order );
				m_FIDList.Sort( comp );
				// Add To the ListView
				for( count=0; count<m_FIDList.Count; count++ )
				{
					if( GetShellItem(count).Empty )
						continue;
					listView.Items.Add( GetShellItem(count).DisplayName, GetShellItem(count).ImageIndex );
					if( GetShellItem(count).IsFolder )
						listView.Items[count].SubItems.Add( "" );
					else
						listView.Items[count].SubItems.Add( GetShellItem(count).Size.ToString("N0", numInfo) + " KB" );
					listView.Items[count].SubItems.Add( GetShellItem(count).TypeName );
					listView.Items[count].SubItems.Add( GetShellItem(count).ModDate );
					if( ( GetShellItem(count).Attributes & (uint)FileAttributes.Hidden ) > 0 )
						listView.Items[count].ForeColor = Color.Gray;
					// This test comes after the Hidden one, so an item that is both hidden and
					// system is drawn blue.
					if( ( GetShellItem(count).Attributes & (uint)FileAttributes.System ) > 0 )
						listView.Items[count].ForeColor = Color.Blue;
				}
				listView.EndUpdate();
			}
		}
		/// <summary>
		/// Clicking the column already sorted ascending switches it to descending; any other click
		/// sorts ascending. Example after a load (column 0, ascending): column 1 gives ascending,
		/// column 1 again gives descending, and a third click gives ascending.
		/// </summary>
		public void SetListViewSort( ref ListView listView, int column )
		{
			int         i;
			NumberFormatInfo numInfo = new CultureInfo("en-US",false).NumberFormat;
			// 
			if( m_preColumn == column && m_order == 0 )
				m_order = 1;
			else
				m_order = 0;
			m_preColumn = column;
			//
			listView.Items.Clear();
			listView.BeginUpdate();
			// Sort files & folders
			IComparer comp = new myCompareClass( m_lastFolder, m_preColumn, m_order );
			m_FIDList.Sort( comp );
			for( i=0; i<m_FIDList.Count; i++ )
			{
				if( GetShellItem(i).Empty )
					continue;
				listView.Items.Add( GetShellItem(i).DisplayName, GetShellItem(i).ImageIndex );
				if( GetShellItem(i).IsFolder )
					listView.Items[i].SubItems.Add( "" );
				else
					listView.Items[i].SubItems.Add( GetShellItem(i).Size.ToString("N0", numInfo) + " KB" );
				listView.Items[i].SubItems.Add( GetShellItem(i).TypeName );
				listView.Items[i].SubItems.Add( GetShellItem(i).ModDate );
				if( ( GetShellItem(i).Attributes & (uint)FileAttributes.Hidden ) > 0 )
					listView.Items[i].ForeColor = Color.Gray;
				if( ( GetShellItem(i).Attributes & (uint)FileAttributes.System ) > 0 )
					listView.Items[i].ForeColor = Color.Blue;
			}
			listView.EndUpdate();
		}
		/// <summary>
		/// Opens the record at a row index. Out-of-range high indexes are ignored, and records
		/// carrying both the Directory and System attributes are not opened. Only a child the
		/// folder reports as a folder is entered, by its absolute FullID.
		/// </summary>
		public void SetListViewItems( ref ListView listView, ref ComboBox cbx, int selected )
		{
			IntPtr ppidlOut;
			IntPtr child;

			if( selected >= m_FIDList.Count )
				return;
			if( ( GetShellItem(selected).Attributes & (uint)(FileAttributes.Directory | FileAttributes.System) ) == (uint)(FileAttributes.Directory | FileAttributes.System) )
				return;
			child = GetShellItem(selected).ID;
			if( IsFolder( m_lastFolder, child ) )
			{
				ppidlOut = GetShellItem(selected).FullID;
				SetListViewItems( ref listView, ref cbx, ppidlOut );
			}
		}
		/// <summary>
		/// Turns a path or parsing name into an absolute ID list through the desktop. On a nonzero
		/// HRESULT nothing changes.
		/// </summary>
		public void SetListViewItems( ref ListView listView, ref ComboBox cbx, string szName )
		{
			IntPtr pidlOut;
			uint eaten;
			uint attr;

			attr = 0;
			if( DeskTopFolder.ParseDisplayName( m_formHandle, IntPtr.Zero, szName, out eaten, out pidlOut, ref attr ) == 0 )
			{
				SetListViewItems( ref listView, ref cbx, pidlOut );
			}
		}
		/// <summary>
		/// Choosing the entry that is already current does nothing. The index works on m_ComboList
		/// because SetComboItem keeps it in step with the combo box.
		/// </summary>
		public void SetListViewItemsByCombo( ref ListView listView, ref ComboBox cbx, int selected )
		{
			ShellItemObject	item;

			if( m_lastComboSelect == selected )
				return;
			item = (ShellItemObject)m_ComboList[selected];
			SetListViewItems( ref listView, ref cbx, item.FullID );
		}
		/// <summary>
		/// StripLastID cuts the list in place, so it works on a copy and m_lastPidl is left
		/// untouched. Example: [A][B] becomes [A] and is listed. A result with no items (the folder
		/// was the desktop or a direct child of it) stops here, so this never moves up to the
		/// desktop.
		/// </summary>
		public void SetListViewMoveUp( ref ListView listView, ref ComboBox cbx )
		{
			IntPtr topPidl = CopyPIDL(m_lastPidl);
			if( !topPidl.Equals(IntPtr.Zero) )
				StripLastID(topPidl);
			if( ((ITEMIDLIST)Marshal.PtrToStructure(topPidl, typeof(ITEMIDLIST))).cb == 0 )
				return;
			SetListViewItems( ref listView, ref cbx, topPidl );
		}
		/// <summary>
		/// Shows the shell context menu for the first selected row, at the cursor. The menu gets
		/// ids 1 to 32767, so a chosen id n is passed to InvokeCommand as verb offset n-1; for
		/// example, id 5 sends offset 4. After a command the folder is listed again to show its
		/// effects.
		/// </summary>
		public void SetPopMenu( ref ListView listView, ref ComboBox cbx )
		{
			int         iCmd;
			uint        hr=0;
			IntPtr      tmp;
			IntPtr		childFolder;
			IContextMenu icm;

			if( listView.SelectedItems.Count > 0 )
			{
				iCmd = listView.SelectedItems[0].Index;
				childFolder = GetShellItem(iCmd).ID;
				if( GetShellItem(iCmd).IsFolder )
				{
					hr = m_lastFolder.GetUIObjectOf( m_formHandle, 1, ref childFolder, ref IID_IContextMenu, IntPtr.Zero, out icm );
				}
				else
				{
					hr = m_lastFolder.GetUIObjectOf( m_formHandle, 1, ref childFolder, ref IID_IContextMenu, IntPtr.Zero, out icm );
				}
			}
			else
				return;
			if( hr != 0 )
				return;
			// Query Context Menue
			CMINVOKECOMMANDINFO ici;
			ici = new CMINVOKECOMMANDINFO();
			ici.cbSize = (uint)Marshal.SizeOf(ici);
			ici.hwnd = m_formHandle;
			// Create Popup Menu
			IntPtr hMenu = CreatePopupMenu();
			if( hMenu == IntPtr.Zero )
				return;
			//
			uint iflags = (uint)CMF.CMF_DEFAULTONLY;
			hr = icm.QueryContextMenu( hMenu, 0, 1, 32767, iflags );
			// Pop-up Menu
			APOINT ptCursor = new APOINT();
			GetCursorPos( ref ptCursor );
			iflags = (uint)(TPM.TPM_RIGHTBUTTON|TPM.TPM_RETURNCMD);
			tmp = new IntPtr(TrackPopupMenu( hMenu, iflags, ptCursor.x, ptCursor.y, 0, m_formHandle, IntPtr.Zero ));
			iCmd = (int)tmp;
			// Only ids from 1 to 999 are invoked. Zero means the menu was dismissed.
			if( iCmd < 1000 && iCmd != 0 )
			{
				ici.lpVerb = new IntPtr(iCmd-1);
				ici.nShow = 1;
				icm.InvokeCommand( ref ici );
				SetListViewItems( ref listView, ref cbx, m_lastPidl );
			}
			// The menu handle is destroyed here after a chosen command has run, or when nothing
			// was chosen.
			DestroyMenu( hMenu );
		}
		/// <summary>
		/// Keys the combo box by text: the parsing path, or the in-folder display name for folders
		/// without a path. Text already present is selected; new text is inserted at the top of
		/// both the combo box and m_ComboList. Returns whether the folder has no path.
		/// </summary>
		protected bool SetComboItem( ref ComboBox cbx, IntPtr pidl )
		{
			ShellItemObject item;
			int				index;
			string			szCwd;
			bool			isVirturl = false;

			szCwd = GetDisplayName( m_desktop, pidl, true );
			if( szCwd.StartsWith("::") )
			{
				szCwd = GetDisplayName( m_desktop, pidl, false );
				isVirturl = true;
			}

			index = cbx.Items.IndexOf(szCwd);
			if( index >= 0 )
			{
				m_lastComboSelect = index;
				cbx.SelectedIndex = index;
			}
			else
			{
				item = new ShellItemObject( pidl, szCwd );
				m_ComboList.Insert( 0, item );
				cbx.Items.Insert( 0, item.DisplayName );
				m_lastComboSelect = 0;
				cbx.SelectedIndex = 0;
			}
			return isVirturl;
		}
		/// <summary>
		/// Same keying by path text as SetComboItem, except that the new entry's ID list is zero
		/// because remote paths are only strings.
		/// </summary>
		protected void SetRemoteComboItem( ref ComboBox cbx, string path )
		{
			int				index;
			
			index = cbx.Items.IndexOf( path );
			if( index >= 0 )
			{
				m_remoteLastComboSelect = index;
				cbx.SelectedIndex = index;
				return;
			}
			ShellItemObject item = new ShellItemObject(IntPtr.Zero, path);
			m_remoteComboList.Insert( 0, item );
			cbx.Items.Insert( 0, item.DisplayName );
			m_remoteLastComboSelect = 0;
			cbx.SelectedIndex = 0;
		}
		public IntPtr LastLocalPidl
		{
			get { return m_lastPidl; }
		}
		public string LastRemotePath
		{
			get { return m_remoteLastPath; }
		}
		/// <summary>
		/// A folder with no file system path (the desktop, My Computer) is a top: nothing can be
		/// copied there.
		/// </summary>
		public bool IsLocalTop( IntPtr pidl )
		{
			// Without the shell every folder counts as a top. The 260-character buffer is the path
			// length SHGetPathFromIDList expects.
			return m_desktop == null || SHGetPathFromIDList( pidl, new StringBuilder( 260 ) ) == 0;
		}
		public int RemoteLastComboSelect
		{
			get 
			{
				return m_remoteLastComboSelect;
			}
		}
		/// <summary>
		/// The record is a struct stored boxed, so unboxing returns a copy, and changing the result
		/// does not change the list.
		/// </summary>
		public PShellItem GetShellItem( int Index )
		{
			return (PShellItem)m_FIDList[Index];
		}
		public PShellItem GetRemoteShellItem( int Index )
		{ 
			return (PShellItem)m_remoteFIDList[Index];
		}
		public int GetRemoteShellItemsTotal()
		{
			return m_remoteFIDList.Count;
		}
		/// <summary>
		/// said starts as the bits being asked about, because the shell API treats this argument as
		/// in and out. The result is true only when both STORAGE and FOLDER come back set.
		/// </summary>
		protected bool IsFolder( IShellFolder ShellFolder, IntPtr ID )
		{
			SFGAOF sfAttr,said;
			
			sfAttr = SFGAOF.SFGAO_STORAGE | SFGAOF.SFGAO_FOLDER;
			said = sfAttr;
			ShellFolder.GetAttributesOf( 1, out ID, out said );
			return (uint)sfAttr == ((uint)said & (uint)sfAttr);
		}
		/// <summary>
		/// Releases each record's relative ID through the shell allocator, then empties the list.
		/// </summary>
		protected void ClearIDList()
		{
			int index;
			for( index=0; index<=m_FIDList.Count-1; index++ )
			{
				PShellItem item = GetShellItem(index);
				DisposePIDL( item.ID );
			}
			m_FIDList.Clear();
		}
		/// <summary>
		/// Remote records hold no ID lists, so nothing is freed, and the final Clear leaves the
		/// list empty.
		/// </summary>
		protected void ClearRemoteIDList()
		{
			int index;
			for( index=0; index<=m_remoteFIDList.Count-1; index++ )
			{
				m_remoteFIDList.RemoveAt(index);
			}
			m_remoteFIDList.Clear();
		}
		/// <summary>
		/// A zero ID is ignored, and nothing is released when the allocator cannot be obtained.
		/// </summary>
		protected void DisposePIDL(IntPtr ID)
		{
			IMalloc imalloc = null;
			if( !ID.Equals( IntPtr.Zero ) && (SHGetMalloc( ref imalloc ) == 0) )
			{
				imalloc.Free( ID );
			}
		}
		/// <summary>
		/// Steps over one item by its cb. Example: an item of 20 bytes at address A leads to A+20.
		/// It does not test for the terminator; callers do that.
		/// </summary>
		protected IntPtr NextPIDL(IntPtr IDList) 
		{  
			ITEMIDLIST pidl = (ITEMIDLIST)Marshal.PtrToStructure( IDList, typeof(ITEMIDLIST) );
			return new IntPtr( IDList.ToInt64() + pidl.cb );  
		} 
		/// <summary>
		/// Adds up every item's cb plus 2 for the zero terminator. Example: items of 20 and 14
		/// bytes give 36. A zero pointer gives 0.
		/// </summary>
		protected int GetPIDLSize( IntPtr IDList )  
		{  
			int nSize = 0; 
			if( !IDList.Equals( IntPtr.Zero ) )
			{
				nSize = 2;
				while( true )
				{
					ITEMIDLIST pidl = (ITEMIDLIST)Marshal.PtrToStructure( IDList, typeof(ITEMIDLIST) );
					if( pidl.cb == 0 )
						break;
					nSize += pidl.cb;
					IDList = NextPIDL( IDList );
				}
			}
			return nSize;
		}
		/// <summary>
		/// Walks to the last non-empty item and writes 0 into its cb, which cuts the list there in
		/// place. Example: [A 20][B 14][0] becomes [A 20][0]. With an empty list the terminator is
		/// rewritten unchanged. Returns the address where the cut was made.
		/// </summary>
		protected IntPtr StripLastID( IntPtr IDList )   
		{ 
			IntPtr pidlLast = IDList;
			if( !pidlLast.Equals( IntPtr.Zero ) )
			{
				while( true )
				{
					ITEMIDLIST pidl = (ITEMIDLIST)Marshal.PtrToStructure( IDList, typeof(ITEMIDLIST) );
					if( pidl.cb == 0 )
						break;
					pidlLast = IDList;
					IDList = NextPIDL( IDList );
				}
				ITEMIDLIST pidlend = (ITEMIDLIST)Marshal.PtrToStructure(pidlLast, typeof(ITEMIDLIST));
				pidlend.cb = 0;
				Marshal.StructureToPtr( pidlend, pidlLast, true );
			}
			return pidlLast;
		}  
		/// <summary>
		/// The block is zero-filled, so any byte not copied over reads as a terminator. Returns
		/// IntPtr.Zero if the allocator or the allocation fails.
		/// </summary>
		protected IntPtr CreatePIDL( int size )
		{
			IMalloc imalloc = null;
			IntPtr ptr = IntPtr.Zero;
			if( SHGetMalloc( ref imalloc ) == 0 )
			{
				ptr = imalloc.Alloc( (uint)size );
				if( !ptr.Equals( IntPtr.Zero ) )
				{
					ZeroMemory( ptr, (uint)size );
				}
			}
			return ptr;
		}
		/// <summary>
		/// Copies the whole list, terminator included, into new shell-allocated memory that the
		/// caller owns.
		/// </summary>
		protected IntPtr CopyPIDL( IntPtr src )
		{
			IntPtr ptr = IntPtr.Zero;
			int size = GetPIDLSize( src );
			ptr = CreatePIDL( size );
			if( !ptr.Equals( IntPtr.Zero ) )
			{
				CopyMemory( ptr, src, (uint)size );
			}
			return ptr;
		}
		/// <summary>
		/// The parent's size minus 2 drops its terminator, and the child is copied with its own.
		/// Example: parent [A 20][0] (22 bytes) and child [B 14][0] (16 bytes) make a 36-byte
		/// [A][B][0]. A zero parent gives a copy of the child.
		/// </summary>
		protected IntPtr ConcatPIDLs( IntPtr pIDLParent, IntPtr pIDLChild )
		{
			int nParentSize = 0;
			if( pIDLParent != IntPtr.Zero )
				nParentSize = GetPIDLSize(pIDLParent) - 2;
			int nChildSize = GetPIDLSize(pIDLChild);
			IntPtr pIDLNew = CreatePIDL( nParentSize + nChildSize);
			if( !pIDLNew.Equals(IntPtr.Zero) )
			{
				if( !pIDLParent.Equals(IntPtr.Zero) )
				{
					CopyMemory( pIDLNew, pIDLParent, (uint)nParentSize );
				}
				CopyMemory( new IntPtr( pIDLNew.ToInt64()+nParentSize ), pIDLChild, (uint)nChildSize);
			}
			return pIDLNew;
		}
		/// <summary>
		/// Returns an index into the system image list for an absolute ID list; if the call fills
		/// nothing, the index stays 0.
		/// </summary>
		protected int GetShellImage( IntPtr PIDL, bool bLarge )
		{
			SHFILEINFO info = new SHFILEINFO();
			SHGFI flags = SHGFI.SHGFI_SYSICONINDEX|SHGFI.SHGFI_PIDL;

			if(bLarge)
			{
				flags |= SHGFI.SHGFI_LARGEICON;
			}
			else
			{
				flags |= SHGFI.SHGFI_SMALLICON;
			}
			SHGetFileInfo( PIDL, 0, out info, (uint)Marshal.SizeOf(info), flags );
			return info.iIcon;
		}
		/// <summary>
		/// With SHGFI_USEFILEATTRIBUTES the name is not looked up on disk, so the icon follows the
		/// name alone, such as its extension. This is why remote names can be used here.
		/// </summary>
		protected int GetRemoteShellImage( string name, bool bLarge )
		{
			SHFILEINFO info = new SHFILEINFO();
			SHGFI flags = SHGFI.SHGFI_SYSICONINDEX|SHGFI.SHGFI_USEFILEATTRIBUTES;

			if(bLarge)
			{
				flags |= SHGFI.SHGFI_LARGEICON;
			}
			else
			{
				flags |= SHGFI.SHGFI_SMALLICON;
			}
			SHGetFileInfo( name, 0, out info, (uint)Marshal.SizeOf(info), flags );
			return info.iIcon;
		}
		/// <summary>
		/// An all-zero FILETIME is taken to mean that no time is set.
		/// </summary>
		protected bool ValidFileTime( FILETIME ftime )
		{
			return (ftime.dwHighDateTime != 0 || ftime.dwLowDateTime != 0 );
		}
		/// <summary>
		/// Returns the parsing name or the in-folder name of an item relative to ShellFolder, and
		/// throws on a failing HRESULT. The string is read from the STRRET pointer with
		/// PtrToStringAuto.
		/// </summary>
		protected string GetDisplayName( IShellFolder ShellFolder, IntPtr PIDL, bool bForParsing)
        {
            SHGNO flags;
            STRRET strret = new STRRET();

			if (bForParsing == true)
            {
                flags = SHGNO.SHGDN_FORPARSING;
            }
            else
            {
                flags = SHGNO.SHGDN_INFOLDER;
            }
			uint hr = ShellFolder.GetDisplayNameOf( PIDL, flags, out strret );
			if ( hr != 0 ) 
			{
				Marshal.ThrowExceptionForHR( (int)hr );
			}
            return Marshal.PtrToStringAuto(strret.cStr);
		}
	#endregion
	#region Version II : Operation on WinCE Remote Simple FileSystem, 2009/06/30
		/// <summary>
		/// The public way to empty the remote list before adding a new folder's items.
		/// </summary>
		public void ClearRemoteList()
		{
			ClearRemoteIDList();
		}
		/// <summary>
		/// Adds one caller-described remote record without redrawing. Size is rounded up to whole
		/// KB: 2049 gives 3. Without the shell the type name is a fixed English word and the icon
		/// index stays 0. With it, a Device folder gets the icon of a local drive, other folders
		/// get the desktop directory's icon and type, and files are typed by name alone.
		/// </summary>
		public void AddRemoteItems( string name, bool isFolder, uint size, string modeDate, uint attr )
		{
			PShellItem	item;

			// Add New Item
			item = new PShellItem();
			item.ID = IntPtr.Zero;
			item.FullID = IntPtr.Zero;
			item.DisplayName = name;
			item.IsFolder = isFolder;
			item.Size = size / 1024;		// For Display
			if( size % 1024 > 0 )
				item.Size++;
			item.ByteSize = size;			// For Calculte
			item.ModDate = modeDate;
			item.Attributes = attr;
			SHFILEINFO fileinfo = new SHFILEINFO();
			SHGFI flags;
			if( m_desktop == null )
				item.TypeName = isFolder ? "File Folder" : "File";
			else if( isFolder )
			{
				if( ( item.Attributes & (uint)FileAttributes.Device ) > 0 )
				{
					item.ImageIndex = GetRemoteShellImage( "C:\\", false );
					// A Device folder with no date string is labelled "Drive"; one with a date
					// gets the sample folder's type name.
					if( modeDate.Length == 0 )
						item.TypeName = "Drive";
					else
					{
						flags = SHGFI.SHGFI_TYPENAME | SHGFI.SHGFI_PIDL;
						SHGetFileInfo( m_remoteFolderPidl, 0, out fileinfo, (uint)Marshal.SizeOf(fileinfo), flags );
						item.TypeName = fileinfo.szTypeName;
					}
				}
				else
				{
					item.ImageIndex = GetShellImage( m_remoteFolderPidl, false );
					flags = SHGFI.SHGFI_TYPENAME | SHGFI.SHGFI_PIDL;
					SHGetFileInfo( m_remoteFolderPidl, 0, out fileinfo, (uint)Marshal.SizeOf(fileinfo), flags );
					item.TypeName = fileinfo.szTypeName;
				}
			}
			else
			{
				item.ImageIndex = GetRemoteShellImage( item.DisplayName, false );
				flags = SHGFI.SHGFI_TYPENAME | SHGFI.SHGFI_USEFILEATTRIBUTES;
				SHGetFileInfo( name, 0, out fileinfo, (uint)Marshal.SizeOf(fileinfo), flags );
				item.TypeName = fileinfo.szTypeName;
			}
			item.Empty = false;
			//
			m_remoteFIDList.Add( item );
		}
		/// <summary>
		/// An index at or past the end is ignored. The view is not redrawn.
		/// </summary>
		public void RemoveRemoteItems(int index)
		{
			if( index < m_remoteFIDList.Count )
				m_remoteFIDList.RemoveAt( index );
		}
		/// <summary>
		/// Records the path in the combo box and as the last remote path, then sorts by name
		/// ascending and redraws. It totals byte sizes while drawing, so it must be called after
		/// the records for the path have been added.
		/// </summary>
		public void SetRemoteListViewItems( ref ListView listView, ref ComboBox cbx, string path )
		{
			int         i;
			NumberFormatInfo numInfo = new CultureInfo("en-US",false).NumberFormat;
			// Add ComboBox CWD
			SetRemoteComboItem( ref cbx, path );
			m_remoteLastPath = path;
			//
			listView.Items.Clear();
			listView.BeginUpdate();
			m_remoteSizeTotal = 0;
			m_remoteOrder = 0;
			m_remotePreColumn = 0;
			IComparer comp = new myCompareClass( null, m_remotePreColumn, m_remoteOrder );
			m_remoteFIDList.Sort( comp );
			for( i=0; i<m_remoteFIDList.Count; i++ )
			{
				if( GetRemoteShellItem(i).Empty )
					continue;
				listView.Items.Add( GetRemoteShellItem(i).DisplayName, GetRemoteShellItem(i).ImageIndex );
				if( GetRemoteShellItem(i).IsFolder )
					listView.Items[i].SubItems.Add( "" );
				else
					listView.Items[i].SubItems.Add( GetRemoteShellItem(i).Size.ToString("N0", numInfo) + " KB" );
				listView.Items[i].SubItems.Add( GetRemoteShellItem(i).TypeName );
				listView.Items[i].SubItems.Add( GetRemoteShellItem(i).ModDate );
				if( ( GetRemoteShellItem(i).Attributes & (uint)FileAttributes.Hidden ) > 0 )
					listView.Items[i].ForeColor = Color.Gray;
				if( ( GetRemoteShellItem(i).Attributes & (uint)FileAttributes.System ) > 0 )
					listView.Items[i].ForeColor = Color.Blue;
				// The total is a uint of raw bytes and includes whatever ByteSize the caller gave
				// for folders.
				m_remoteSizeTotal += GetRemoteShellItem(i).ByteSize;
			}
			listView.EndUpdate();
		}
		/// <summary>
		/// Uses the same column toggle as SetListViewSort. With no folder given, myCompareClass
		/// uses its own rules: folders first, then 0 name, 1 size, 2 type, other values date.
		/// </summary>
		public void SetRemoteListViewSort( ref ListView listView, int column )
		{
			int         i;
			NumberFormatInfo numInfo = new CultureInfo("en-US",false).NumberFormat;
			//
			listView.Items.Clear();
			listView.BeginUpdate();
			//
			if( m_remotePreColumn == column && m_remoteOrder == 0 )
				m_remoteOrder = 1;
			else
				m_remoteOrder = 0;
			m_remotePreColumn = column;
			//
			IComparer comp = new myCompareClass( null, m_remotePreColumn, m_remoteOrder );
			m_remoteFIDList.Sort( comp );
			for( i=0; i<m_remoteFIDList.Count; i++ )
			{
				if( GetRemoteShellItem(i).Empty )
					continue;
				listView.Items.Add( GetRemoteShellItem(i).DisplayName, GetRemoteShellItem(i).ImageIndex );
				if( GetRemoteShellItem(i).IsFolder )
					listView.Items[i].SubItems.Add( "" );
				else
					listView.Items[i].SubItems.Add( GetRemoteShellItem(i).Size.ToString("N0", numInfo) + " KB" );
				listView.Items[i].SubItems.Add( GetRemoteShellItem(i).TypeName );
				listView.Items[i].SubItems.Add( GetRemoteShellItem(i).ModDate );
				if( ( GetRemoteShellItem(i).Attributes & (uint)FileAttributes.Hidden ) > 0 )
					listView.Items[i].ForeColor = Color.Gray;
				if( ( GetRemoteShellItem(i).Attributes & (uint)FileAttributes.System ) > 0 )
					listView.Items[i].ForeColor = Color.Blue;
			}
			listView.EndUpdate();
		}
	#endregion
	}
}
