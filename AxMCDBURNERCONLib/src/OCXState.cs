/*
 * Turns the burner's erase and write completion callbacks into .NET events. The multicaster
 * implements the event interface, wraps each callback's failure flag in an event object and hands
 * it to the parent control's raise methods. It relies on the parent it is given at construction.
 */
namespace AxMCDBURNERCONLib {
    
    public class _DMCDBurnerEvents_OnEraseDoneEvent
    {
        public bool failed ;
        public _DMCDBurnerEvents_OnEraseDoneEvent(bool failed)
        {
            this.failed = failed;
        }
    }
    
    public delegate void _DMCDBurnerEvents_OnEraseDoneEventHandler(object sender, _DMCDBurnerEvents_OnEraseDoneEvent e);
    
    public class _DMCDBurnerEvents_OnWriteDoneEvent
    {
        public bool failed ;
        public _DMCDBurnerEvents_OnWriteDoneEvent(bool failed)
        {
            this.failed = failed;
        }
    }
    
    public delegate void _DMCDBurnerEvents_OnWriteDoneEventHandler(object sender, _DMCDBurnerEvents_OnWriteDoneEvent e);
    
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented event interface, not a generated
    /// class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxMCDBurnerEventMulticaster : MCDBURNERCONLib._DMCDBurnerEvents
    {
        
        /// <summary>
        /// Must not be null; both callbacks dereference it.
        /// </summary>
        private AxMCDBurner parent;
        
        public AxMCDBurnerEventMulticaster(AxMCDBurner parent)
        {
            this.parent = parent;
        }

        public virtual void OnEraseDone(bool failed)
        {
            _DMCDBurnerEvents_OnEraseDoneEvent e = new _DMCDBurnerEvents_OnEraseDoneEvent(failed);
            // The parent, not the multicaster, is passed as sender, so handlers see the control
            // that owns the event.
            parent.RaiseOnOnEraseDone(parent, e);
        }
        

        public virtual void OnWriteDone(bool failed)
        {
            _DMCDBurnerEvents_OnWriteDoneEvent e = new _DMCDBurnerEvents_OnWriteDoneEvent(failed);
            parent.RaiseOnOnWriteDone(parent, e);
        }
    }
}
