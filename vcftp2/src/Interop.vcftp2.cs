/*
 * Declares the managed view of a COM component and the plumbing for its events. Calls made on ftp2
 * or ftp2Class go through the interop runtime to the component, bound by interface order or by the
 * dispatch IDs on each method. In the other direction, the component raises Iftp2Events methods on
 * every sink it was advised with, and each Iftp2Events_SinkHelper passes the call to the one
 * delegate it holds. Adding or removing a handler on an Iftp2Events_Event event goes to
 * Iftp2Events_EventProvider, which creates, advises and unadvises those helpers.
 */
namespace vcftp2 {
  /// <summary>
  /// Hidden in the type library and given no class interface, so COM reaches the helper only
  /// through the Iftp2Events interface it implements.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class Iftp2Events_SinkHelper : vcftp2.Iftp2Events {
    
    /// <summary>
    /// The provider sets only one of these three delegates per helper, and the other two stay null.
    /// </summary>
    public vcftp2.Iftp2Events_OnRequestDoneEventHandler m_OnRequestDoneDelegate;
    
    public vcftp2.Iftp2Events_OnMsgEventHandler m_OnMsgDelegate;
    
    public vcftp2.Iftp2Events_OnProgressEventHandler m_OnProgressDelegate;
    
    /// <summary>
    /// Cookie returned by IConnectionPoint.Advise, kept so the provider can unadvise this exact
    /// helper.
    /// </summary>
    public int m_dwCookie;
    
    /// <summary>
    /// The component calls every advised sink for every event, so a helper advised for another
    /// event has a null delegate here and simply returns.
    /// </summary>
    public void OnRequestDone(int errorcode) {
      if ((this.m_OnRequestDoneDelegate != null)) {
        this.m_OnRequestDoneDelegate(errorcode);
        return;
      }
    }
    
    /// <summary>
    /// Passes the text on unchanged; helpers advised for another event ignore the call.
    /// </summary>
    public void OnMsg(string text) {
      if ((this.m_OnMsgDelegate != null)) {
        this.m_OnMsgDelegate(text);
        return;
      }
    }
    
    /// <summary>
    /// The listener may set Abort to a nonzero value to ask the component to abort the transfer.
    /// With no listener Abort is passed back unchanged.
    /// </summary>
    public void OnProgress(int Count, ref int Abort) {
      if ((this.m_OnProgressDelegate != null)) {
        // Abort goes by reference so a change made by the listener flows back to the component
        // through the [In, Out] marshalling.
        this.m_OnProgressDelegate(Count, ref Abort);
        return;
      }
    }
    
    /// <summary>
    /// Internal, so only code in this assembly, such as the provider, creates helpers; the fields
    /// stay empty until the provider fills them right after Advise.
    /// </summary>
    internal Iftp2Events_SinkHelper() {
      this.m_dwCookie = 0;
      this.m_OnRequestDoneDelegate = null;
      this.m_OnMsgDelegate = null;
      this.m_OnProgressDelegate = null;
    }
  }
  
  /// <summary>
  /// Carries the same GUID as ftp2 below, so both name one COM interface; being dual, it can be
  /// called through its vtable or through IDispatch by DispId.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport()]
  [global::System.Runtime.InteropServices.Guid("433ED9CE-4469-4355-946F-026686581641")]
  [global::System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
  public interface Iftp2 {
    
    /// <summary>
    /// Declaration order must match the component's vtable for early-bound calls, and the DispIds
    /// must match for IDispatch calls; reordering or renumbering breaks one path or the other.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(202)]
    void Connect(
                [global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string IP, 
                [global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string UserName, 
                [global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string Password);
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(201)]
    void Quit();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(205)]
    void Get();
    
    /// <summary>
    /// Get, Put, Dir, Dele and Quote pass nothing in and return nothing; a failing HRESULT from the
    /// component surfaces in managed code as an exception.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(206)]
    void Put();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(207)]
    void Dir();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(208)]
    void Dele();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(209)]
    void Quote();
  }
  
  /// <summary>
  /// Pure IDispatch, so the component calls sinks through Invoke, and these DispIds, not the method
  /// order, decide which sink method runs.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport()]
  [global::System.Runtime.InteropServices.Guid("0A0943D1-5813-4877-834D-A8AE10A71F15")]
  [global::System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
  [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  public interface Iftp2Events {
    
    /// <summary>
    /// These DispIds are numbered apart from those on Iftp2, so 202 means OnRequestDone here and
    /// Connect there.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(202)]
    void OnRequestDone([global::System.Runtime.InteropServices.In()] int errorcode);
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(203)]
    void OnMsg([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In] string text);
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(201)]
    void OnProgress([global::System.Runtime.InteropServices.In()] int Count, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref int Abort);
  }
  
  /// <summary>
  /// The delegate signatures mirror the Iftp2Events methods one for one, so the sink helper can
  /// pass each argument straight through; ComVisible(false) keeps them out of COM's view.
  /// </summary>
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void Iftp2Events_OnMsgEventHandler([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string text);
  
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void Iftp2Events_OnProgressEventHandler([global::System.Runtime.InteropServices.In()] int Count, [global::System.Runtime.InteropServices.In()] [global::System.Runtime.InteropServices.Out()] ref int Abort);
  
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public delegate void Iftp2Events_OnRequestDoneEventHandler([global::System.Runtime.InteropServices.In()] int errorcode);
  
  /// <summary>
  /// A ComImport class: constructing it asks COM to create the component by this class ID, and its
  /// members have no managed bodies.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport()]
  [global::System.Runtime.InteropServices.Guid("B8AF437D-8A2C-4D92-993F-546FBA472D4E")]
  [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
  [global::System.Runtime.InteropServices.ComSourceInterfaces("vcftp2.Iftp2Events\0\0")]
  [global::System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class ftp2Class : vcftp2.Iftp2, vcftp2.ftp2, vcftp2.Iftp2Events_Event {
    
    /// <summary>
    /// Declared virtual extern with InternalCall, so the runtime forwards each call to the COM
    /// object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(202)]
    public virtual extern void Connect(
                    [global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string IP, 
                    [global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string UserName, 
                    [global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string Password);
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(201)]
    public virtual extern void Quit();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(205)]
    public virtual extern void Get();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(206)]
    public virtual extern void Put();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(207)]
    public virtual extern void Dir();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(208)]
    public virtual extern void Dele();
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(209)]
    public virtual extern void Quote();
    
    /// <summary>
    /// Adding the first handler makes the runtime create Iftp2Events_EventProvider on this object
    /// and call its add_OnRequestDone; nothing is advised before that.
    /// </summary>
    public virtual extern event vcftp2.Iftp2Events_OnRequestDoneEventHandler OnRequestDone;
    
    public virtual extern event vcftp2.Iftp2Events_OnMsgEventHandler OnMsg;
    
    public virtual extern event vcftp2.Iftp2Events_OnProgressEventHandler OnProgress;
  }
  
  /// <summary>
  /// Coclass interface: `new ftp2()` creates an ftp2Class, and the component's commands and events
  /// are reached through this one type.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImport()]
  [global::System.Runtime.InteropServices.Guid("433ED9CE-4469-4355-946F-026686581641")]
  [global::System.Runtime.InteropServices.CoClass(typeof(vcftp2.ftp2Class))]
  public interface ftp2 : vcftp2.Iftp2, vcftp2.Iftp2Events_Event {
  }
  
  /// <summary>
  /// The runtime sends each add and remove of these events to Iftp2Events_EventProvider, created on
  /// the component, which advises one sink helper per handler.
  /// </summary>
  [global::System.Runtime.InteropServices.ComEventInterface(typeof(vcftp2.Iftp2Events), typeof(vcftp2.Iftp2Events_EventProvider))]
  [global::System.Runtime.InteropServices.ComVisible(false)]
  public interface Iftp2Events_Event {
    
    /// <summary>
    /// Each event is matched by name to the add_ and remove_ methods of Iftp2Events_EventProvider,
    /// so renaming an event here means renaming those methods as well.
    /// </summary>
    event vcftp2.Iftp2Events_OnRequestDoneEventHandler OnRequestDone;
    
    event vcftp2.Iftp2Events_OnMsgEventHandler OnMsg;
    
    event vcftp2.Iftp2Events_OnProgressEventHandler OnProgress;
  }
}
