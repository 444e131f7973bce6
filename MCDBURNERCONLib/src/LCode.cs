namespace MCDBURNERCONLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  ///_DMCDBurnerEvents
  ///</summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("71507F4B-154E-4B54-8383-EBB8B2ABF789")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  public interface _DMCDBurnerEvents
  {
    
    /// <summary>
    /// DispId values are the dispatch identifiers the COM source invokes by number; renumbering or
    /// reordering them would route erase and write notices to the wrong handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void OnEraseDone(bool Failed);
    
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void OnWriteDone(bool Failed);
  }
  
  /// <summary>
  /// Event interface of the coclass. It stays empty: _DMCDBurnerEvents_EventProvider adds and removes
  /// handlers with plain add_/remove_ methods, and the wrapper gets its events through its own sink.
  /// </summary>
  [ComVisible(false)]
  public interface _DMCDBurnerEvents_Event
  {
  }
  
  /// <summary>
  /// Handler delegates mirror each event method's signature; ComVisible(false) keeps them out of
  /// the exported type library.
  /// </summary>
  [ComVisible(false)]
  public delegate void _DMCDBurnerEvents_OnEraseDoneEventHandler(bool Failed);
  
  [ComVisible(false)]
  public delegate void _DMCDBurnerEvents_OnWriteDoneEventHandler(bool Failed);
}
