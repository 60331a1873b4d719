/*
 * Declares the managed side of a COM control that exposes CheckUpdate and DoUpdate, its font and
 * right-to-left queries, and two events, OnClick and OnKeyPress. Callers create the control
 * through the vcUpdater interface and call its methods. None of these methods has a managed body,
 * so the runtime marshals each call to the native object. Events flow the other way: the control
 * calls IvcUpdaterEvents methods on a sink, and IvcUpdaterEvents_SinkHelper forwards each call to
 * the delegate it holds for that event.
 */
namespace vcUpdaterXControl1 {
  using C = System.Runtime.CompilerServices;
  using H = System.Runtime.InteropServices;
  
  /// <summary>
  /// Each event needs a delegate in its matching field to be delivered; a null field means nobody
  /// subscribed, and the call returns without doing anything.
  /// </summary>
  [H.TypeLibType(H.TypeLibTypeFlags.FHidden)]
  [H.ClassInterface(H.ClassInterfaceType.None)]
  public sealed class IvcUpdaterEvents_SinkHelper
      : vcUpdaterXControl1.IvcUpdaterEvents {
    
    /// <summary>
    /// Stays 0 until code outside this class sets it; nothing in this class reads it.
    /// </summary>
    public int m_dwCookie;
    
    public IvcUpdaterEvents_OnClickEventHandler m_OnClickDelegate;
    
    public IvcUpdaterEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
    
    public void OnClick() {
      if ((this.m_OnClickDelegate != null)) {
        this.m_OnClickDelegate();
      }
    }
    
    /// <summary>
    /// Key is passed by ref to the handler, so a change the handler makes reaches the caller; for
    /// example, a handler that sets Key to 0 returns 0.
    /// </summary>
    public void OnKeyPress(ref short Key) {
      if ((this.m_OnKeyPressDelegate != null)) {
        this.m_OnKeyPressDelegate(ref Key);
      }
    }
    
    /// <summary>
    /// Being internal, only this assembly can create a sink; every field starts empty, so no event
    /// is forwarded until a delegate is assigned.
    /// </summary>
    internal IvcUpdaterEvents_SinkHelper() {
      this.m_dwCookie = 0;
      this.m_OnClickDelegate = null;
      this.m_OnKeyPressDelegate = null;
    }
  }
  
  /// <summary>
  /// A ComImport interface maps its members to native slots in declaration order, so reordering or
  /// inserting members would make calls land on the wrong native function.
  /// </summary>
  [H.ComImport()]
  [H.Guid("D56003D6-FB3E-4653-8A17-430A9CA836AF")]
  [H.TypeLibType(H.TypeLibTypeFlags.FHidden | H.TypeLibTypeFlags.FDual | H.TypeLibTypeFlags.FDispatchable)]
  public interface IvcUpdater {
    
    /// <summary>
    /// DispId -512 is the standard stock Font property; get_Font, let_Font and set_Font are its
    /// read, by-value write and by-reference write, all on the same DispId.
    /// </summary>
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(-512)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    [return: H.MarshalAs(H.UnmanagedType.Interface)]
    [return: H.ComAliasName("stdole.IFontDisp")]
    stdole.IFontDisp get_Font();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(-512)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    void let_Font([H.In()] [H.MarshalAs(H.UnmanagedType.Interface)] [H.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(-512)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    void set_Font([H.In()] [H.MarshalAs(H.UnmanagedType.Interface)] [H.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(9)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    int DrawTextBiDiModeFlagsReadingOnly();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(10)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    void InitiateAction();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(11)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    bool IsRightToLeft();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(14)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    bool UseRightToLeftReading();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(15)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    bool UseRightToLeftScrollBar();
    
    /// <summary>
    /// CheckUpdate and DoUpdate are the only members of this interface not marked hidden, so
    /// type-library browsers show only these two.
    /// </summary>
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(24)]
    bool CheckUpdate();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(25)]
    bool DoUpdate();
  }
  
  /// <summary>
  /// A dispatch-only interface, so the control calls these methods by DispId (1 and 8) through
  /// IDispatch rather than by slot order; PreserveSig keeps a returned HRESULT from being turned
  /// into an exception.
  /// </summary>
  [H.ComImport()]
  [H.Guid("D1CBB684-CA2C-4DB7-A10F-3D561D0CDB8A")]
  [H.TypeLibType(H.TypeLibTypeFlags.FDispatchable)]
  [H.InterfaceType(H.ComInterfaceType.InterfaceIsIDispatch)]
  public interface IvcUpdaterEvents {
    
    [C.MethodImpl(C.MethodImplOptions.PreserveSig | C.MethodImplOptions.InternalCall)]
    [H.DispId(1)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    void OnClick();
    
    [C.MethodImpl(C.MethodImplOptions.PreserveSig | C.MethodImplOptions.InternalCall)]
    [H.DispId(8)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    void OnKeyPress([H.In()] [H.Out()] ref short Key);
  }
  
  /// <summary>
  /// These delegates match the event method signatures one for one, and ComVisible(false) keeps
  /// them out of anything exported to COM.
  /// </summary>
  [H.ComVisible(false)]
  public delegate void IvcUpdaterEvents_OnClickEventHandler();
  [H.ComVisible(false)]
  public delegate void IvcUpdaterEvents_OnKeyPressEventHandler([H.In()] [H.Out()] ref short Key);

  /// <summary>
  /// Members take values by declaration order, 0 and 1 here and 0 to 2 in TxMouseButton, so
  /// reordering them changes the numbers passed to native code.
  /// </summary>
  [H.Guid("55F16404-96E7-425D-9FE9-6CCFD0E71FB0")]
  public enum TxDragMode {
    
    [H.TypeLibVar(H.TypeLibVarFlags.FHidden)]
    dmManual,
    
    [H.TypeLibVar(H.TypeLibVarFlags.FHidden)]
    dmAutomatic,
  }
  
  [H.Guid("D9A29491-1DF9-40DB-B035-5679CD62CC51")]
  public enum TxMouseButton {
    
    [H.TypeLibVar(H.TypeLibVarFlags.FHidden)]
    mbLeft,
    
    [H.TypeLibVar(H.TypeLibVarFlags.FHidden)]
    mbRight,
    
    [H.TypeLibVar(H.TypeLibVarFlags.FHidden)]
    mbMiddle,
  }
  
  /// <summary>
  /// The extern members have no managed code: creating this class creates the native object under
  /// this GUID, and calls are routed to it. The double null ends the list of event source
  /// interfaces.
  /// </summary>
  [H.ComImport()]
  [H.Guid("A671CBC3-9AEB-48DB-A321-92F94E5FF902")]
  [H.ClassInterface(H.ClassInterfaceType.None)]
  [H.ComSourceInterfaces("vcUpdaterXControl1.IvcUpdaterEvents\0\0")]
  [H.TypeLibType(H.TypeLibTypeFlags.FCanCreate | H.TypeLibTypeFlags.FControl)]
  public class vcUpdaterClass
      : vcUpdaterXControl1.IvcUpdater, vcUpdaterXControl1.vcUpdater, vcUpdaterXControl1.IvcUpdaterEvents_Event {
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(-512)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    [return: H.MarshalAs(H.UnmanagedType.Interface)]
    [return: H.ComAliasName("stdole.IFontDisp")]
    public virtual extern stdole.IFontDisp get_Font();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(-512)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    public virtual extern void let_Font([H.In()] [H.MarshalAs(H.UnmanagedType.Interface)] [H.ComAliasName("stdole.IFontDisp")] stdole.IFontDisp Value);
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(-512)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    public virtual extern void set_Font([H.In()] [H.MarshalAs(H.UnmanagedType.Interface)] [H.ComAliasName("stdole.IFontDisp")] ref stdole.IFontDisp Value);
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(9)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    public virtual extern int DrawTextBiDiModeFlagsReadingOnly();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(10)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    public virtual extern void InitiateAction();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(11)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    public virtual extern bool IsRightToLeft();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(14)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    public virtual extern bool UseRightToLeftReading();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(15)]
    [H.TypeLibFunc(H.TypeLibFuncFlags.FHidden)]
    public virtual extern bool UseRightToLeftScrollBar();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(24)]
    public virtual extern bool CheckUpdate();
    
    [C.MethodImpl(C.MethodImplOptions.InternalCall)]
    [H.DispId(25)]
    public virtual extern bool DoUpdate();
    
    /// <summary>
    /// Adding or removing a handler on these extern events goes to the event provider named on
    /// IvcUpdaterEvents_Event rather than to a managed field.
    /// </summary>
    public virtual extern event vcUpdaterXControl1.IvcUpdaterEvents_OnClickEventHandler OnClick;
    
    public virtual extern event vcUpdaterXControl1.IvcUpdaterEvents_OnKeyPressEventHandler OnKeyPress;
  }
  
  /// <summary>
  /// Coclass interface: `new vcUpdater()` creates a vcUpdaterClass.
  /// </summary>
  [H.ComImport()]
  [H.Guid("D56003D6-FB3E-4653-8A17-430A9CA836AF")]
  [H.CoClass(typeof(vcUpdaterXControl1.vcUpdaterClass))]
  public interface vcUpdater
      : vcUpdaterXControl1.IvcUpdater, vcUpdaterXControl1.IvcUpdaterEvents_Event {
  }
  
  /// <summary>
  /// Each add and remove of these events goes to IvcUpdaterEvents_EventProvider, created on the
  /// control.
  /// </summary>
  [H.ComEventInterface(typeof(vcUpdaterXControl1.IvcUpdaterEvents), typeof(vcUpdaterXControl1.IvcUpdaterEvents_EventProvider))]
  [H.ComVisible(false)]
  public interface IvcUpdaterEvents_Event {
    
    /// <summary>
    /// Each event here has the same name as a method of IvcUpdaterEvents, and that method is the
    /// one whose calls reach the handlers.
    /// </summary>
    event vcUpdaterXControl1.IvcUpdaterEvents_OnClickEventHandler OnClick;
    
    event vcUpdaterXControl1.IvcUpdaterEvents_OnKeyPressEventHandler OnKeyPress;
  }
}
