/*
 * Declares the managed view of a COM control so .NET code can create it, call its methods and
 * receive its events. ICamViewOCX carries the callable members, each identified by a DispId.
 * ICamViewOCXEvents is the outgoing dispatch interface the control calls into, and the delegates
 * plus ICamViewOCXEvents_Event turn those callbacks into .NET events. CamViewOCX is the interface
 * callers use: its CoClass attribute makes new CamViewOCX() create CamViewOCXClass, whose extern
 * members the runtime binds to the COM object. No member here has a managed body, and the four
 * enums only give names to numeric values.
 */
namespace CamView
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    

    /// <summary>
    /// Each delegate below mirrors one method of ICamViewOCXEvents in parameters and return type,
    /// so a handler attached through ICamViewOCXEvents_Event can be called with exactly the
    /// arguments the control sends. ComVisible(false) keeps these types out of anything exported
    /// back to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnActivateEventHandler();

    /// <summary>
    /// The control calls this outgoing interface when something happens. It is IDispatch-only, so
    /// each callback arrives through Invoke and is matched by its DispId (201 to 211), not by its
    /// position here. Member order may change, but the DispIds must stay equal to the ones the
    /// control fires.
    /// </summary>
    [ComImport]
    [Guid("E1C81493-6CF8-46DC-B903-C84A6117EF90")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICamViewOCXEvents
    {
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        void OnActivate();
        [PreserveSig]
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnClick();
        [PreserveSig]
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnCreate();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        void OnDblClick();
        [PreserveSig]
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDestroy();
        [PreserveSig]
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDeactivate();
        /// <summary>
        /// Key is passed by reference in both directions. A value a handler writes into it is
        /// marshaled back to the control when the call returns, and a handler that leaves it alone
        /// hands back the same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        [DispId(207)]
        void OnKeyPress([In][Out] ref short Key);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        void OnMouseEnter();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(209)]
        [PreserveSig]
        void OnMouseLeave();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(210)]
        void OnPaint();
        /// <summary>
        /// Besides OnKeyPress, this is the only callback that carries data: two double coordinates
        /// and an int index. All three are passed by value, so changes a handler makes to them do
        /// not reach the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(211)]
        void OnAutoSign([In] double xPos, [In] double yPos, [In] int certIdx);
    }

    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnAutoSignEventHandler([In] double xPos, [In] double yPos, [In] int certIdx);

    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnCreateEventHandler();

    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnDblClickEventHandler();

    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnDeactivateEventHandler();

    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnDestroyEventHandler();

    /// <summary>
    /// The ref parameter keeps the delegate in line with OnKeyPress, so a handler's change to Key
    /// can flow back through the event sink.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnKeyPressEventHandler([In][Out] ref short Key);

    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnMouseEnterEventHandler();

    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnMouseLeaveEventHandler();

    [ComVisible(false)]
    public delegate void ICamViewOCXEvents_OnPaintEventHandler();

    /// <summary>
    /// This is the control's callable interface. With no InterfaceType attribute it is treated as
    /// dual, so early-bound calls go through vtable slots taken from declaration order. Moving,
    /// adding or removing a member here shifts every later slot and would make calls land on the
    /// wrong method of the control.
    /// </summary>
    [Guid("66F0E835-B911-42EB-818F-5FF6BCF116DA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ICamViewOCX
    {
        /// <summary>
        /// -512 is the stock OLE font DispId. get_, let_ and set_ share it because they are the
        /// getter, the by-value put and the by-reference put of one Font property, and SpecialName
        /// marks them as property accessors rather than ordinary methods.
        /// </summary>
        [SpecialName]
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        stdole.IFontDisp get_Font();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        void let_Font([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        /// <summary>
        /// Unlike let_Font, the IFontDisp pointer is passed by ref, which is how a put-by-reference
        /// property accessor is expressed to COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(-512)]
        void set_Font([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
        /// <summary>
        /// No member of this interface carries PreserveSig, so a failing HRESULT returned by the
        /// control is thrown in .NET as an exception instead of being returned.
        /// </summary>
        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void close();
        [DispId(228)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void closeFile();
        /// <summary>
        /// The argument crosses as a BSTR, the COM string type, as does every string parameter and
        /// string result in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(232)]
        void open([In][MarshalAs(UnmanagedType.BStr)] string pdfFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(233)]
        void runCamView();
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void gotoPage([In] int nPage);
        [DispId(253)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void extractSignInfo();
        [DispId(254)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void deleteAllSign();
        /// <summary>
        /// A bool in a COM interface marshals by default as VARIANT_BOOL, where true is -1 and
        /// false is 0, not as a one-byte value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(255)]
        void signInPDF([In] bool bIsSignInAllPages);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(256)]
        void showOrHideBookMark();
        [DispId(257)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void printPDFFile([In][MarshalAs(UnmanagedType.BStr)] string szPrinterName, [In][MarshalAs(UnmanagedType.BStr)] string szSettings, [In] bool bDisplayErrors);
        [DispId(263)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void addAnnotation();
        [DispId(266)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void save([In][MarshalAs(UnmanagedType.BStr)] string pdfFile, [In][MarshalAs(UnmanagedType.BStr)] string cookies);
        /// <summary>
        /// nextPage and prevPage take no argument, unlike gotoPage, which takes a page number as an
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(276)]
        void nextPage();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(277)]
        void prevPage();
        [DispId(278)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void show();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(279)]
        void rotateLeft();
        [DispId(280)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void rotateRight();
        /// <summary>
        /// The result is a BSTR marshaled into a .NET string, not a byte array, so callers receive
        /// text and must convert it themselves if they need bytes.
        /// </summary>
        [DispId(285)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string saveToBytearray();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(286)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string saveToString();
        /// <summary>
        /// This method returns a double chosen by an index and a type code. signInfoOfIndex, at
        /// DispId 295, takes the same two ints but returns a string, so callers pick the method by
        /// the kind of result they need.
        /// </summary>
        [DispId(290)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double signInfo([In] int index, [In] int type);
        /// <summary>
        /// DispIds 291 and 292 are declared out of numeric order. Binding goes by DispId, so
        /// the order here does not matter for late-bound calls.
        /// </summary>
        [DispId(292)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setSignInvalid([In] int index, [In] bool invalid);
        /// <summary>
        /// The ten arguments come in a fixed order: the text, four ints for left, top, right and
        /// bottom, a font size, a font family string, then the red, green and blue parts as
        /// separate ints.
        /// </summary>
        [DispId(291)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void addSignTextInfo([In][MarshalAs(UnmanagedType.BStr)] string text, [In] int left, [In] int top, [In] int right, [In] int bottom, [In] int fontSize, [In][MarshalAs(UnmanagedType.BStr)] string family, [In] int r, [In] int g, [In] int b);
        [DispId(293)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void clearSignTextInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(295)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string signInfoOfIndex([In] int index, [In] int type);
        /// <summary>
        /// Coordinates are doubles while the page number is an int. SignAtPosAllPages and
        /// SignAllPageAtPos take the same two doubles without a page number and have distinct
        /// DispIds, 297 and 298, so each is a separate method on the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(296)]
        void SignAtPos([In] int nPageNo, [In] double xPos, [In] double yPos);
        [DispId(297)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SignAtPosAllPages([In] double xPos, [In] double yPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(298)]
        void SignAllPageAtPos([In] double xPos, [In] double yPos);
        [DispId(299)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AutoSignFirstPage();
        /// <summary>
        /// This returns a double picked by a page number and a type code, following the same
        /// number-plus-type pattern as signInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(300)]
        double GetPageSize([In] int pageNo, [In] int type);
    }

    /// <summary>
    /// The control's events as .NET events; the runtime routes them to the provider, which
    /// advises one sink helper per handler.
    /// </summary>
    [ComEventInterface(typeof(ICamViewOCXEvents), typeof(ICamViewOCXEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface ICamViewOCXEvents_Event
    {
        /// <summary>
        /// These eleven events match the eleven ICamViewOCXEvents methods one for one, and each is
        /// typed by the delegate of the same name.
        /// </summary>
        event ICamViewOCXEvents_OnActivateEventHandler OnActivate;
        event ICamViewOCXEvents_OnClickEventHandler OnClick;
        event ICamViewOCXEvents_OnCreateEventHandler OnCreate;
        event ICamViewOCXEvents_OnDblClickEventHandler OnDblClick;
        event ICamViewOCXEvents_OnDestroyEventHandler OnDestroy;
        event ICamViewOCXEvents_OnDeactivateEventHandler OnDeactivate;
        event ICamViewOCXEvents_OnKeyPressEventHandler OnKeyPress;
        event ICamViewOCXEvents_OnMouseEnterEventHandler OnMouseEnter;
        event ICamViewOCXEvents_OnMouseLeaveEventHandler OnMouseLeave;
        event ICamViewOCXEvents_OnPaintEventHandler OnPaint;
        event ICamViewOCXEvents_OnAutoSignEventHandler OnAutoSign;
    }

    /// <summary>
    /// The coclass interface: the control's methods and events, created as CamViewOCXClass.
    /// </summary>
    [ComImport]
    [Guid("66F0E835-B911-42EB-818F-5FF6BCF116DA")]
    [CoClass(typeof(CamViewOCXClass))]
    public interface CamViewOCX : ICamViewOCX, ICamViewOCXEvents_Event
    {
    }

    /// <summary>
    /// This is the creatable class. Its Guid is the class id used when CamViewOCX is instantiated,
    /// and FControl marks it as a control. ClassInterfaceType.None means callers reach it only
    /// through the interfaces it lists, not a generated class interface. ComSourceInterfaces names
    /// ICamViewOCXEvents as its event source, written as a null-separated list ending in an extra
    /// null.
    /// </summary>
    [Guid("3AF37DC1-9B07-402B-95F6-146C89092CFF")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CamView.ICamViewOCXEvents\0\0")]
    [ComImport]
    public class CamViewOCXClass : ICamViewOCX, CamViewOCX, ICamViewOCXEvents_Event
    {
        /// <summary>
        /// Every member is extern with InternalCall, so there is no managed body. The runtime
        /// forwards each call to the COM object, which means the DispId and signature repeated here
        /// have to stay identical to those in ICamViewOCX.
        /// </summary>
        [DispId(-512)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IFontDisp")]
        public virtual extern stdole.IFontDisp get_Font();
        [DispId(-512)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Font([In][MarshalAs(UnmanagedType.Interface)][ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
        [SpecialName]
        [DispId(-512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Font([In][ComAliasName("stdole.IFontDisp")][MarshalAs(UnmanagedType.Interface)] ref stdole.IFontDisp Value);
        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void close();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(228)]
        public virtual extern void closeFile();
        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void open([In][MarshalAs(UnmanagedType.BStr)] string pdfFile);
        [DispId(233)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void runCamView();
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void gotoPage([In] int nPage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(253)]
        public virtual extern void extractSignInfo();
        [DispId(254)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void deleteAllSign();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(255)]
        public virtual extern void signInPDF([In] bool bIsSignInAllPages);
        [DispId(256)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void showOrHideBookMark();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(257)]
        public virtual extern void printPDFFile([In][MarshalAs(UnmanagedType.BStr)] string szPrinterName, [In][MarshalAs(UnmanagedType.BStr)] string szSettings, [In] bool bDisplayErrors);
        [DispId(263)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void addAnnotation();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(266)]
        public virtual extern void save([In][MarshalAs(UnmanagedType.BStr)] string pdfFile, [In][MarshalAs(UnmanagedType.BStr)] string cookies);
        [DispId(276)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void nextPage();
        [DispId(277)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void prevPage();
        [DispId(278)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void show();
        [DispId(279)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void rotateLeft();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(280)]
        public virtual extern void rotateRight();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(285)]
        public virtual extern string saveToBytearray();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(286)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string saveToString();
        [DispId(290)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double signInfo([In] int index, [In] int type);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(292)]
        public virtual extern void setSignInvalid([In] int index, [In] bool invalid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(291)]
        public virtual extern void addSignTextInfo([In][MarshalAs(UnmanagedType.BStr)] string text, [In] int left, [In] int top, [In] int right, [In] int bottom, [In] int fontSize, [In][MarshalAs(UnmanagedType.BStr)] string family, [In] int r, [In] int g, [In] int b);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(293)]
        public virtual extern void clearSignTextInfo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(295)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string signInfoOfIndex([In] int index, [In] int type);
        [DispId(296)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SignAtPos([In] int nPageNo, [In] double xPos, [In] double yPos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(297)]
        public virtual extern void SignAtPosAllPages([In] double xPos, [In] double yPos);
        [DispId(298)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SignAllPageAtPos([In] double xPos, [In] double yPos);
        [DispId(299)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AutoSignFirstPage();
        [DispId(300)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetPageSize([In] int pageNo, [In] int type);
        /// <summary>
        /// The events have no managed add or remove bodies either, so subscribing through this
        /// class is routed the same way as through ICamViewOCXEvents_Event.
        /// </summary>
        public virtual extern event ICamViewOCXEvents_OnActivateEventHandler OnActivate;
        public virtual extern event ICamViewOCXEvents_OnClickEventHandler OnClick;
        public virtual extern event ICamViewOCXEvents_OnCreateEventHandler OnCreate;
        public virtual extern event ICamViewOCXEvents_OnDblClickEventHandler OnDblClick;
        public virtual extern event ICamViewOCXEvents_OnDestroyEventHandler OnDestroy;
        public virtual extern event ICamViewOCXEvents_OnDeactivateEventHandler OnDeactivate;
        public virtual extern event ICamViewOCXEvents_OnKeyPressEventHandler OnKeyPress;
        public virtual extern event ICamViewOCXEvents_OnMouseEnterEventHandler OnMouseEnter;
        public virtual extern event ICamViewOCXEvents_OnMouseLeaveEventHandler OnMouseLeave;
        public virtual extern event ICamViewOCXEvents_OnPaintEventHandler OnPaint;
        public virtual extern event ICamViewOCXEvents_OnAutoSignEventHandler OnAutoSign;
    }

    /// <summary>
    /// Values start at 0 in declaration order: mbLeft is 0, mbRight is 1 and mbMiddle is 2.
    /// Reordering the members would change the numbers exchanged with COM.
    /// </summary>
    [Guid("A5ECC26F-B897-4F0E-945E-A0402F856372")]
    public enum TxMouseButton
    {
        mbLeft,
        mbRight,
        mbMiddle
    }

    /// <summary>
    /// pmNone is 0, pmAuto is 1 and pmExplicit is 2, numbered by position.
    /// </summary>
    [Guid("CA84AB1F-F6A0-4D74-9E69-1B048B22FFCE")]
    public enum TxPopupMode
    {
        pmNone,
        pmAuto,
        pmExplicit
    }

    /// <summary>
    /// poNone is 0, poProportional is 1 and poPrintToFit is 2. The Guid gives the enum its
    /// type-library identity.
    /// </summary>
    [Guid("C51158B4-518A-4FEC-B845-A5748B8F3481")]
    public enum TxPrintScale
    {
        poNone,
        poProportional,
        poPrintToFit
    }

    /// <summary>
    /// Numbering runs from afbNone at 0 through afbRaised at 3, one step per member in order.
    /// </summary>
    [Guid("7C261A5B-2580-47FF-85A2-4E9B962FE5B4")]
    public enum TxActiveFormBorderStyle
    {
        afbNone,
        afbSingle,
        afbSunken,
        afbRaised
    }
}
