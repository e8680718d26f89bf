using System;

namespace OpenNETCF.Win32
{
	#region CommonDialog.cs
	/// <summary>
	/// Special handles for the insert-after argument of SetWindowPos. MESSAGE is used as a parent
	/// for message-only windows.
	/// </summary>
	public enum HWND
	{
		TOP = 0,
		BOTTOM = 1,
		TOPMOST = -1,
		NOTOPMOST = -2,
		MESSAGE = -3
	}

	/// <summary>
	/// Negative offsets for GetWindowLong and SetWindowLong, which select built-in window
	/// attributes.
	/// </summary>
	public enum GWL
	{
		WNDPROC     = (-4),
		HINSTANCE   = (-6),
		HWNDPARENT  = (-8),
		STYLE       = (-16),
		EXSTYLE     = (-20),
		USERDATA    = (-21),
		ID          = (-12)
	}

	/// <summary>
	/// Relationship codes passed to GetWindow.
	/// </summary>
	public enum GW
	{
		HWNDFIRST	= 0,
		HWNDLAST	= 1,
		HWNDNEXT	= 2,
		HWNDPREV	= 3,
		OWNER		= 4,
		CHILD		= 5
	}
	#endregion

	#region MessageWindow.cs
	/// <summary>
	/// DROPDOWNLIST (0x3) overlaps DROPDOWN (0x2), so compare the low two bits as one value instead
	/// of testing single bits.
	/// </summary>
	[Flags]
	public enum CBS
	{
		DROPDOWN			= 0x0002,
		DROPDOWNLIST		= 0x0003,
		AUTOHSCROLL			= 0x0040,
		OEMCONVERT			= 0x0080,
		SORT				= 0x0100,
		HASSTRINGS			= 0x0200,
		NOINTEGRALHEIGHT	= 0x0400,
		DISABLENOSCROLL		= 0x0800,
		UPPERCASE			= 0x2000,
		LOWERCASE			= 0x4000
	}

	/// <summary>
	/// Date-time picker messages counted from 0x1000. SETFORMATW lies outside that run.
	/// </summary>
	internal enum DTM
	{
		GETSYSTEMTIME	= 0x1001,
		SETSYSTEMTIME	= 0x1002,
		GETRANGE		= 0x1003,
		SETRANGE		= 0x1004,
		SETFORMATA		= 0x1005,
		SETFORMATW		= 0x1032,
		SETMCCOLOR		= 0x1006,
		GETMCCOLOR		= 0x1007,
		GETMONTHCAL		= 0x1008,
		SETMCFONT		= 0x1009,
		GETMCFONT		= 0x100A
	}

	/// <summary>
	/// Negative notification codes, read from the code field of the notify header.
	/// </summary>
	public enum DTN
	{
		DATETIMECHANGE	= -759,
		DROPDOWN		= -754,
		CLOSEUP			= -753,
		USERSTRINGW		= -745,
		WMKEYDOWNW		= -744,
		FORMATW			= -743,
		FORMATQUERYW	= -742
	}

	/// <summary>
	/// SHORTDATEFORMAT is 0 and cannot be tested as a bit. TIMEFORMAT (0x9) includes the UPDOWN
	/// bit.
	/// </summary>
	[Flags]
	internal enum DTS
	{
		UPDOWN			= 0x0001,
		SHOWNONE		= 0x0002,
		SHORTDATEFORMAT	= 0x0000,
		LONGDATEFORMAT	= 0x0004,
		TIMEFORMAT		= 0x0009,
		APPCANPARSE		= 0x0010,
		RIGHTALIGN		= 0x0020,
		NONEBUTTON		= 0x0080
	}

	/// <summary>
	/// Result codes of GETSYSTEMTIME. NONE means no date is set.
	/// </summary>
	internal enum GDT
	{
		ERROR	= -1,
		VALID	= 0,
		NONE	= 1
	}

	/// <summary>
	/// Bits that say which ends of the range apply. Both ends together give 3.
	/// </summary>
	internal enum GDTR
	{
		MIN	= 1,
		MAX	= 2
	}

	[Flags]
	internal enum HS
	{
		NOFITTOWINDOW	= 0x0001,
		CONTEXTMENU		= 0x0002,
		CLEARTYPE		= 0x0004,
		NOSCRIPTING		= 0x0008,
		INTEGRALPAGING	= 0x0010,
		NOSCROLL		= 0x0020,
		NOIMAGES		= 0x0040,
		NOSOUNDS		= 0x0080,
		NOACTIVEX		= 0x0100,
		NOSELECTION		= 0x0200,
		NOFOCUSRECT		= 0x0400
	}

	/// <summary>
	/// LEFT is 0, the default alignment, so it cannot be tested as a bit.
	/// </summary>
	[Flags]
	public enum ES
	{
		/// <summary>
		/// Left aligned text
		/// </summary>
		LEFT            = 0x0,
		/// <summary>
		/// Centered text
		/// </summary>
		CENTER          = 0x1,
		/// <summary>
		/// Right aligned text
		/// </summary>
		RIGHT           = 0x2,
		/// <summary>
		/// Multiple line allowed
		/// </summary>
		MULTILINE       = 0x4,
		/// <summary>
		/// Uppercase only
		/// </summary>
		UPPERCASE       = 0x8,
		/// <summary>
		/// Lowercase only
		/// </summary>
		LOWERCASE       = 0x10,
		/// <summary>
		/// Text is obscured with passwordchar
		/// </summary>
		PASSWORD        = 0x20,
		AUTOVSCROLL     = 0x40,
		AUTOHSCROLL     = 0x80,
		/// <summary>
		/// Do not keep selection when focus is lost
		/// </summary>
		NOHIDESEL       = 0x100,
		COMBOBOX        = 0x200,
		OEMCONVERT      = 0x400,
		/// <summary>
		/// Edit control read-only
		/// </summary>
		READONLY        = 0x800,
		WANTRETURN      = 0x1000,
		NUMBER          = 0x2000
	}

	[Flags]
	public enum LBS
	{
		/// <summary>
		/// Parent window receives input notification messages (low word of wParam of WM_COMMAND messages)
		/// </summary>
		NOTIFY              = 0x0001,
		/// <summary>
		/// List box items are sorted alphabetically
		/// </summary>
		SORT                = 0x0002,
		/// <summary>
		/// List box will not update in response to changes to list box contents or list box selections
		/// </summary>
		NOREDRAW            = 0x0004,
		MULTIPLESEL         = 0x0008,
		HASSTRINGS          = 0x0040,
		USETABSTOPS         = 0x0080,
		NOINTEGRALHEIGHT    = 0x0100,
		MULTICOLUMN         = 0x0200,
		WANTKEYBOARDINPUT   = 0x400,
		EXTENDEDSEL         = 0x0800,
		DISABLENOSCROLL     = 0x1000,
		NODATA              = 0x2000,
		/// <summary>
		/// NOTIFY and SORT plus the vertical scroll (0x200000) and border (0x800000) window style
		/// bits.
		/// </summary>
		STANDARD            = 0xA00003
	}


	#endregion
}
