using System;
using System.Runtime.InteropServices;

namespace Jalnora.FrameworkDE.ListViewFilter
{
	#region Basecodes
	public enum BaseCodes : int
	{
		/// <summary>
		/// Base values from which message codes in the enums below are computed.
		/// </summary>
		LVM_FIRST = 0x1000,          // ListView messages
		TV_FIRST = 0x1100,          // TreeView messages
		HDM_FIRST = 0x1200,          // Header messages
		TCM_FIRST = 0x1300,          // Tab control messages
		PGM_FIRST = 0x1400,          // Pager control messages
		ECM_FIRST = 0x1500,          // Edit control messages
		BCM_FIRST = 0x1600,          // Button control messages
		CBM_FIRST = 0x1700,          // Combobox control messages
		CCM_FIRST = 0x2000,  // Common control shared messages
		NM_FIRST = 0,        // Generic to all controls
		/// <summary>
		/// Notification codes are negative and count downward from these bases.
		/// </summary>
		LVN_FIRST = (-100),       // ListView notifications
		HDN_FIRST = (-300)        // Header notifications 
	}
	#endregion Basecodes

	#region LVFDataType
	public enum LVFDataType
	{
		String,
		Number,
		Date
	}
	#endregion LVFDataType

	#region LVFFilterType
	public enum LVFFilterType
	{
		Equal,
		NotEqual,
		Greater,
		GreaterEqual,
		Less,
		LessEqual
	}
	#endregion LVFFilterType

	#region W32_HHT
	public enum W32_HHT : int
	{
		HHT_NOWHERE = 0x0001,          // Outside
		HHT_ONHEADER = 0x0002,        // On header item
		HHT_ONDIVIDER = 0x0004,         //Between two header items
		HHT_ONDIVOPEN = 0x0008,       //On divider open head
		HHT_ONFILTER = 0x0010,        //On filter button
		HHT_ONFILTERBUTTON = 0x0020,       //On disabled filter button
		HHT_ABOVE = 0x0100,           //Over header
		HHT_BELOW = 0x0200,           //Below header
		HHT_TORIGHT = 0x0400,         //After last header
		HHT_TOLEFT = 0x0800          //Before first header      
	}
	#endregion W32_HHT

	#region W32_HDI
	public enum W32_HDI : int
	{
		HDI_WIDTH = 0x0001,
		/// <summary>
		/// Shares the value of HDI_WIDTH, so a mask cannot tell width from height.
		/// </summary>
		HDI_HEIGHT = 0x0001,
		HDI_TEXT = 0x0002,
		HDI_FORMAT = 0x0004,
		HDI_LPARAM = 0x0008,
		HDI_BITMAP = 0x0010,
		HDI_IMAGE = 0x0020,
		HDI_DI_SETITEM = 0x0040,
		HDI_ORDER = 0x0080,
		HDI_FILTER = 0x0100
	}
	#endregion W32_HDI

	#region W32_HDF
	public enum W32_HDF : int
	{
		HDF_LEFT = 0x0000,
		HDF_RIGHT = 0x0001,
		HDF_CENTER = 0x0002,
		HDF_JUSTIFYMASK = 0x0003,
		/// <summary>
		/// Masks every justification bit away; AND a format with it to clear alignment.
		/// </summary>
		HDF_NOJUSTIFY = (0xFFFF - 0x0003),
		HDF_RTLREADING = 0x0004,
		HDF_SORTDOWN = 0x0200, 
		HDF_SORTUP = 0x0400,
		/// <summary>
		/// Combination of SORTDOWN and SORTUP used as a mask.
		/// </summary>
		HDF_SORTED = 0x0600,
		/// <summary>
		/// AND with this to clear the sort and image bits.
		/// </summary>
		HDF_NOSORT = (0xFFFF-0x0E00),
		HDF_IMAGE = 0x0800,
		HDF_BITMAP_ON_RIGHT = 0x1000,
		HDF_BITMAP = 0x2000,
		HDF_STRING = 0x4000,
		HDF_OWNERDRAW = 0x8000
	}
	#endregion W32_HDF

	#region W32_HDFT
	public enum W32_HDFT
	{
		HDFT_ISSTRING = 0x0000,      //HDTEXTFILTER
		HDFT_ISNUMBER = 0x0001,       //INT*
		/// <summary>
		/// Combined with the type to mark the filter as empty.
		/// </summary>
		HDFT_HASNOVALUE = 0x8000     //Filter must be interpreted as not filled
	}
	#endregion W32_HDFT

	#region W32_HDM
	public enum W32_HDM : int
	{
		HDM_FIRST = ((int)BaseCodes.HDM_FIRST + 0),
		/// <summary>
		/// Same value as HDM_FIRST, as the first header message has offset zero.
		/// </summary>
		HDM_GETITEMCOUNT = ((int)BaseCodes.HDM_FIRST + 0),	//wParam = 0; lParam = 0; returns
		/// <summary>
		/// Each message has an A and a W form; the A forms match the Ansi marshalling of HDITEM.
		/// </summary>
		HDM_INSERTITEMA = ((int)BaseCodes.HDM_FIRST + 1),	//wParam = int index; lParam = LPHDITEM pitem; returns int index
		HDM_DELETEITEM = ((int)BaseCodes.HDM_FIRST + 2),		//wParam = int index; lParam = 0; returns bool
		HDM_GETITEMA = ((int)BaseCodes.HDM_FIRST + 3),		//wParam = int index; lParam = LPHDITEM pitem; returns bool
		HDM_SETITEMA = ((int)BaseCodes.HDM_FIRST + 4),		//wParam = int index; lParam = LPHDITEM pitem; returns bool
		HDM_LAYOUT = ((int)BaseCodes.HDM_FIRST + 5),			//wParam = 0; lParam = LPHDLAYOUT playout; returns bool
		HDM_HITTEST = ((int)BaseCodes.HDM_FIRST + 6),		//wParam = 0; lParam = LPHDHITTESTINFO phdhittestinfo; returns uint 
		HDM_GETITEMRECT = ((int)BaseCodes.HDM_FIRST + 7),	//wParam = uint index; lParam = LPRECT prect; return bool  
		HDM_SETIMAGELIST = ((int)BaseCodes.HDM_FIRST + 8),	//wParam = 0; lParam = HIMAGELIST; returns  
		HDM_GETIMAGELIST = ((int)BaseCodes.HDM_FIRST + 9),	//wParam = 0; lParam = 0; returns HIMAGELIST  
		HDM_INSERTITEMW = ((int)BaseCodes.HDM_FIRST + 10),	//wParam = int index; lParam = LPHDITEM pitem; returns int index  
		HDM_GETITEMW = ((int)BaseCodes.HDM_FIRST + 11),		//wParam = int index; lParam = LPHDITEM pitem; returns bool  
		HDM_SETITEMW = ((int)BaseCodes.HDM_FIRST + 12),		//wParam = int index; lParam = LPHDITEM pitem; returns boo  
		HDM_ORDERTOINDEX = ((int)BaseCodes.HDM_FIRST + 15),	//wParam = uint order; lParam = 0; returns uint index  
		/// <summary>
		/// From here on offsets are taken from HDM_FIRST in this enum, which equals the base code.
		/// </summary>
		HDM_CREATEDRAGIMAGE = (HDM_FIRST + 16),			//wParam = uint index; lParam = 0; returns HIMAGELIST  
		HDM_GETORDERARRAY = (HDM_FIRST + 17),			//wParam = uint size; lParam = int * parray; returns bool  
		HDM_SETORDERARRAY = (HDM_FIRST + 18),			//wParam = uint size; lParam = int * parray; returns bool  
		HDM_SETHOTDIVIDER = (HDM_FIRST + 19),			//wParam = bool x; lParam = uint dw; returns  
		HDM_SETBITMAPMARGIN = (HDM_FIRST + 20),			//wParam = uint width; lParam = 0; returns  
		HDM_GETBITMAPMARGIN = (HDM_FIRST + 21),			//wParam = 0; lParam = 0; returns  
		HDM_SETFILTERCHANGETIMEOUT = (HDM_FIRST + 22),	//wParam = 0; lParam = uint dwTimeOut; returns  
		/// <summary>
		/// lParam chooses whether the filter edit box takes focus.
		/// </summary>
		HDM_EDITFILTER = (HDM_FIRST + 23),				//wParam = uint index; lParam = bool changeFocus; returns  
		HDM_CLEARFILTER = (HDM_FIRST + 24),
	}
	#endregion W32_HDM

	#region W32_HDS
	public enum W32_HDS : int
	{
		HDS_HORZ = 0x0000,
		HDS_BUTTONS = 0x0002,
		HDS_HOTTRACK = 0x0004,
		HDS_HIDDEN = 0x0008,
		HDS_DRAGDROP = 0x0040,
		HDS_FULLDRAG = 0x0080,
		HDS_FILTERBAR = 0x0100
	}
	#endregion W32_HDS

	#region W32_HDN
	public enum W32_HDN : int
	{
		HDN_FIRST = (-(0 + 300)),
		/// <summary>
		/// A and W forms differ by 20; for example ITEMCHANGED is -301 in Ansi and -321 in Unicode.
		/// </summary>
		HDN_ITEMCHANGINGA = (-(0 + 300)),
		HDN_ITEMCHANGINGW = (-(20 + 300)),
		HDN_ITEMCHANGEDA = (-(1 + 300)),
		HDN_ITEMCHANGEDW = (-(21 + 300)),
		HDN_ITEMCLICKA = (-(2 + 300)),
		HDN_ITEMCLICKW = (-(22 + 300)),
		HDN_ITEMDBLCLICKA = (-(3 + 300)),
		HDN_ITEMDBLCLICKW = (-(23 + 300)),
		HDN_DIVIDERDBLCLICKA = (-(5 + 300)),
		HDN_DIVIDERDBLCLICKW = (-(25 + 300)),
		HDN_BEGINTRACKA = (-(6 + 300)),
		HDN_BEGINTRACKW = (-(26 + 300)),
		HDN_ENDTRACKA = (-(7 + 300)),
		HDN_ENDTRACKW = (-(27 + 300)),
		HDN_TRACKA = (-(8 + 300)),
		HDN_TRACKW = (-(28 + 300)),
		HDN_GETDISPINFOA = (-(9 + 300)),
		HDN_GETDISPINFOW = (-(29 + 300)),
		/// <summary>
		/// Drag and filter notifications have only one form.
		/// </summary>
		HDN_BEGINDRAG = (-(10 + 300)),
		HDN_ENDDRAG = (-(11 + 300)),
		HDN_FILTERCHANGE = (-(12 + 300)),
		HDN_FILTERBTNCLICK = (-(13 + 300))
	}
	#endregion W32_HDN

	#region W32_LVIF
	public enum W32_LVIF : int
	{
		LVIF_TEXT = 0x0001,
		LVIF_IMAGE = 0x0002,
		LVIF_PARAM = 0x0004,
		LVIF_STATE = 0x0008,
		LVIF_INDENT = 0x0010,
		/// <summary>
		/// Tells the list not to ask for the item text again.
		/// </summary>
		LVIF_NORECOMPUTE = 0x0800
	}
	#endregion W32_LVIF

	#region W32_LVIR
	public enum W32_LVIR : int
	{
		LVIR_BOUNDS = 0,
		LVIR_ICON = 1,
		LVIR_LABEL = 2,
		LVIR_SELECTBOUNDS = 3
	}
	#endregion W32_LVIR

	#region LVIS
	public enum W32_LVIS : int
	{
		LVIS_FOCUSED = 0x0001,
		LVIS_SELECTED = 0x0002,
		LVIS_CUT = 0x0004,
		LVIS_DROPHILITED = 0x0008,
		LVIS_ACTIVATING = 0x0020,
		/// <summary>
		/// Overlay index sits in bits 8 to 11 and state image index in bits 12 to 15; shift to read
		/// them.
		/// </summary>
		LVIS_OVERLAYMASK = 0x0F00,
		LVIS_STATEIMAGEMASK = 0xF000
	}
	#endregion LVIS

	#region LVN
	public enum W32_LVN : int
	{
		LVN_FIRST = (-100),
		/// <summary>
		/// Codes run down from -100; for example LVN_COLUMNCLICK is -108.
		/// </summary>
		LVN_ITEMCHANGING = (LVN_FIRST - 0),
		LVN_ITEMCHANGED = (LVN_FIRST - 1),
		LVN_INSERTITEM = (LVN_FIRST - 2),
		LVN_DELETEITEM = (LVN_FIRST - 3),
		LVN_DELETEALLITEMS = (LVN_FIRST - 4),
		LVN_BEGINLABELEDITA = (LVN_FIRST - 5),
		LVN_ENDLABELEDITA = (LVN_FIRST - 6),
		LVN_COLUMNCLICK = (LVN_FIRST - 8),
		LVN_BEGINDRAG = (LVN_FIRST - 9),
		LVN_BEGINRDRAG = (LVN_FIRST - 11),
		LVN_ODCACHEHINT = (LVN_FIRST - 13),
		LVN_ITEMACTIVATE = (LVN_FIRST - 14),
		LVN_ODSTATECHANGED = (LVN_FIRST - 15),
		LVN_HOTTRACK = (LVN_FIRST - 21),
		LVN_GETDISPINFOA = (LVN_FIRST - 50),
		LVN_SETDISPINFOA = (LVN_FIRST - 51),
		LVN_ODFINDITEMA = (LVN_FIRST - 52),
		LVN_KEYDOWN = (LVN_FIRST - 55),
		LVN_MARQUEEBEGIN = (LVN_FIRST - 56),
		LVN_GETINFOTIPA = (LVN_FIRST - 57),
		LVN_GETINFOTIPW = (LVN_FIRST - 58),
		LVN_BEGINLABELEDITW = (LVN_FIRST - 75),
		LVN_ENDLABELEDITW = (LVN_FIRST - 76),
		LVN_GETDISPINFOW = (LVN_FIRST - 77),
		LVN_SETDISPINFOW = (LVN_FIRST - 78),
		LVN_ODFINDITEMW = (LVN_FIRST - 79),
		LVN_BEGINSCROLL = (LVN_FIRST - 80),
		LVN_ENDSCROLL = (LVN_FIRST - 81)
	}
	#endregion LVN

	#region W32_NM
	public enum W32_NM : int
	{
		NM_FIRST = (0 - 0),         // Generic to all controls
		NM_OUTOFMEMORY = (NM_FIRST - 1),
		NM_CLICK = (NM_FIRST - 2),    // uses NMCLICK struct
		NM_DBLCLK = (NM_FIRST - 3),
		NM_RETURN = (NM_FIRST - 4),
		NM_RCLICK = (NM_FIRST - 5),    // uses NMCLICK struct
		NM_RDBLCLK = (NM_FIRST - 6),
		NM_SETFOCUS = (NM_FIRST - 7),
		NM_KILLFOCUS = (NM_FIRST - 8),
		NM_CUSTOMDRAW = (NM_FIRST - 12),
		NM_HOVER = (NM_FIRST - 13),
		NM_NCHITTEST = (NM_FIRST - 14),   // uses NMMOUSE struct
		NM_KEYDOWN = (NM_FIRST - 15),   // uses NMKEY struct
		NM_RELEASEDCAPTURE = (NM_FIRST - 16),
		NM_SETCURSOR = (NM_FIRST - 17),   // uses NMMOUSE struct
		NM_CHAR = (NM_FIRST - 18),   // uses NMCHAR struct
		NM_TOOLTIPSCREATED = (NM_FIRST - 19),   // notify of when the tooltips window is create
		NM_LDOWN = (NM_FIRST - 20),
		NM_RDOWN = (NM_FIRST - 21),
		NM_THEMECHANGED = (NM_FIRST - 22)
	}
	#endregion W32_NM

	#region LVCodes
	public enum W32_OCM : int
	{
		/// <summary>
		/// Reflected messages are the window message plus 0x2000; for example OCM_NOTIFY is 0x204E.
		/// </summary>
		OCM__BASE = (0x2000 + (int)BaseCodes.NM_FIRST),
		OCM_COMMAND = (OCM__BASE + 0x111),
		OCM_CTLCOLORBTN = (OCM__BASE + 0x135),
		OCM_CTLCOLOREDIT = (OCM__BASE + 0x133),
		OCM_CTLCOLORDLG = (OCM__BASE + 0x136),
		OCM_CTLCOLORLISTBOX = (OCM__BASE + 0x134),
		OCM_CTLCOLORMSGBOX = (OCM__BASE + 0x132),
		OCM_CTLCOLORSCROLLBAR = (OCM__BASE + 0x137),
		OCM_CTLCOLORSTATIC = (OCM__BASE + 0x138),
		OCM_CTLCOLOR = (OCM__BASE + 0x019),
		OCM_DRAWITEM = (OCM__BASE + 0x02b),
		OCM_MEASUREITEM = (OCM__BASE + 0x02c),
		OCM_DELETEITEM = (OCM__BASE + 0x02d),
		OCM_VKEYTOITEM = (OCM__BASE + 0x02e),
		OCM_CHARTOITEM = (OCM__BASE + 0x02f),
		OCM_COMPAREITEM = (OCM__BASE + 0x039),
		OCM_HSCROLL = (OCM__BASE + 0x114),
		OCM_VSCROLL = (OCM__BASE + 0x115),
		OCM_PARENTNOTIFY = (OCM__BASE + 0x210),
		OCM_NOTIFY = (OCM__BASE + 0x04e)
	}
	#endregion LVCodes

	#region NMMHDR
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct NMHDR
	{
		public IntPtr hwndFrom;
		/// <summary>
		/// Kept as int to match the layout this code reads from notifications.
		/// </summary>
		public int idFrom;
		public int code;
	}
	#endregion NMMHDR

	#region HDHITTESTINFO
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct HDHITTESTINFO
	{
		/// <summary>
		/// Int32 fields match a pair of 32-bit coordinates, so the layout is
		/// the 32-bit point form.
		/// </summary>
		public Int32 x;
		public Int32 y;
		public UInt32 flags;
		public Int32 iItem;
	}
	#endregion HDHITTESTINFO

	#region NMHEADER
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct NMHEADER
	{
		public NMHDR hdr;
		public Int32 iItem;
		public Int32 iButton;
		/// <summary>
		/// Points to an HDITEM owned by the control for the duration of the notification.
		/// </summary>
		public IntPtr pitem;
	}
	#endregion NMHEADER

	#region HDTEXTFILTER
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct HDTEXTFILTER
	{
		/// <summary>
		/// The filter text buffer, with cchTextMax giving its capacity in characters.
		/// </summary>
		public string pszText;
		public Int32 cchTextMax;
	}
	#endregion HDTEXTFILTER

	#region NMCUSTOMDRAW
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct NMCUSTOMDRAW
	{
		public NMHDR hdr;
		public Int32 dwDrawStage;
		public IntPtr hdc;
		public RECT rc;
		/// <summary>
		/// Index of the item being drawn, valid in the item stages.
		/// </summary>
		public Int32 dwItemSpec;
		public Int32 uItemState;
		public IntPtr lItemlParam;
	}
	#endregion NMCUSTOMDRAW
}
