/*
 * Hosts a COM disc-burning control in Windows Forms through AxHost and exposes its interface as
 * ordinary .NET properties, methods and events. Every member reads the shared ocx field and throws
 * AxHost.InvalidActiveXStateException while that field is null; otherwise it forwards the call and
 * returns the control's result unchanged. On Mono the constructor fills ocx with an
 * MCDBurnerStandIn object straight away. Elsewhere AxHost calls AttachInterfaces to set ocx once
 * it has created the COM object, and calls CreateSink to bind the control's events to an
 * AxMCDBurnerEventMulticaster. The internal RaiseOnOnEraseDone and RaiseOnOnWriteDone methods hand
 * those events to the handlers stored by the event accessors, and DetachSink releases the binding
 * that CreateSink made.
 */
namespace AxMCDBURNERCONLib
{
    
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    using AxHost = System.Windows.Forms.AxHost;
    
    /// <summary>
    /// The CLSID in this attribute and the string passed to the base constructor name the same COM
    /// class, so if either is changed the other must be changed to match. DefaultEvent makes
    /// OnEraseDone the event a designer wires up by default. DesignTimeVisible keeps the control
    /// visible to designers.
    /// </summary>
    [DesignTimeVisible(true)]
    [DefaultEvent("OnEraseDone")]
    [AxHost.Clsid("{5db9c0b5-1105-48f3-9790-5f1bb8b11b28}")]
    public class AxMCDBurner : AxHost
    {
        
        /// <summary>
        /// The strongly typed interface that every member forwards to. It is null until
        /// AttachInterfaces succeeds or the Mono branch of the constructor fills it. Each member
        /// checks it first, so a call made too early throws InvalidActiveXStateException instead of
        /// NullReferenceException.
        /// </summary>
        private MCDBURNERCONLib._DMCDBurner ocx;
        /// <summary>
        /// Receives the control's events. It is created in the constructor on Mono, and again in
        /// CreateSink, where the new instance replaces any earlier one.
        /// </summary>
        private AxMCDBurnerEventMulticaster eventMulticaster;
        /// <summary>
        /// The connection made by CreateSink and released by DetachSink. It stays null if
        /// CreateSink never ran or threw before assigning it; DetachSink's Disconnect call then
        /// throws, and that exception is swallowed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Delegate chain for OnEraseDone subscribers, null while none is attached. Only the
        /// synchronized add and remove accessors change it, and RaiseOnOnEraseDone reads it.
        /// </summary>
        private _DMCDBurnerEvents_OnEraseDoneEventHandler OnEraseDoneEvent;
        
        /// <summary>
        /// Delegate chain for OnWriteDone subscribers. It is kept apart from the erase chain, so a
        /// handler for one event is never called for the other.
        /// </summary>
        private _DMCDBurnerEvents_OnWriteDoneEventHandler OnWriteDoneEvent;
        
        /// <summary>
        /// The class id string goes to AxHost, which uses it to create the COM object on platforms
        /// that host ActiveX. This constructor does not create that object itself, so outside Mono
        /// ocx stays null until AxHost calls AttachInterfaces.
        /// </summary>
        public AxMCDBurner() : 
                base("5DB9C0B5-1105-48f3-9790-5F1BB8B11B28")
        {
            // Registers AboutBox as the method AxHost calls for its about-box request. AboutBox
            // checks ocx itself, so asking for the box before the control is attached throws
            // rather than silently doing nothing.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
            // Mono hosts no ActiveX (AxHost never creates the control nor calls AttachInterfaces): the managed
            // stand-in (stubs/Burner) takes the control's place and reports its events to the multicaster.
            if (Type.GetType("Mono.Runtime") != null) ocx = new MCDBURNERCONLib.MCDBurnerStandIn(eventMulticaster = new AxMCDBurnerEventMulticaster(this));
        }
        
        /// <summary>
        /// Hidden serialization stops the designer from writing this value into generated form
        /// code, so loading a form never assigns it to a control that may not be attached yet.
        /// DispId 1 must match this member's dispatch id in the COM interface.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual string AuthorizationKey
        {
            get
            {
                // ocx is null before AttachInterfaces runs, and it stays null if the cast there
                // failed. The exception names the property and says whether a get or a set was
                // attempted, which shows the caller which access came too early.
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AuthorizationKey", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Nothing is cached in the wrapper: every read goes to the control, so the result
                // is whatever the control reports at that moment.
                return ocx.AuthorizationKey;
            }
            set
            {
                // Setters check ocx as well, so assigning before the control is attached throws
                // with PropertySet. The value is not stored for later, because this wrapper keeps
                // no pending values.
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AuthorizationKey", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value, null included, is passed on with no check in this wrapper; any
                // validation happens in the control.
                ocx.AuthorizationKey = value;
            }
        }
        
        /// <summary>
        /// AuthorizationName and AuthorizationKey are forwarded independently, and nothing here
        /// enforces an order in which they must be set.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual string AuthorizationName
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AuthorizationName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AuthorizationName;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AuthorizationName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AuthorizationName = value;
            }
        }
        
        /// <summary>
        /// Forwarded as a 32-bit int in both directions with no range check, so a negative value
        /// reaches the control exactly as given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual int BlocksWritten
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BlocksWritten", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BlocksWritten;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BlocksWritten", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BlocksWritten = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual string BootImage
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BootImage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BootImage;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BootImage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BootImage = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual bool BurnProof
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BurnProof", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.BurnProof;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BurnProof", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.BurnProof = value;
            }
        }
        
        /// <summary>
        /// CachePosition and CacheSize are separate int members. Nothing here checks that the
        /// position lies within the size, so that relation is left to the caller and the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual int CachePosition
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CachePosition", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CachePosition;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CachePosition", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CachePosition = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual int CacheSize
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CacheSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.CacheSize;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CacheSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CacheSize = value;
            }
        }
        
        /// <summary>
        /// Like the cache pair, DeviceBufferPosition and DeviceBufferSize are forwarded
        /// independently, with no relation between them enforced by the wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual int DeviceBufferPosition
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceBufferPosition", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DeviceBufferPosition;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceBufferPosition", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DeviceBufferPosition = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual int DeviceBufferSize
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceBufferSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DeviceBufferSize;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceBufferSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DeviceBufferSize = value;
            }
        }
        
        /// <summary>
        /// Typed short, so values above 32767 cannot pass through this property. The setter
        /// forwards whatever the caller assigns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual short DeviceCount
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DeviceCount;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DeviceCount = value;
            }
        }
        
        /// <summary>
        /// DeviceMaxReadSpeed and DeviceMaxWriteSpeed are short values forwarded to their own
        /// interface members. The wrapper does not compare them with ReadSpeed, WriteSpeed or
        /// MaxWriteSpeed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual short DeviceMaxReadSpeed
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceMaxReadSpeed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DeviceMaxReadSpeed;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceMaxReadSpeed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DeviceMaxReadSpeed = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual short DeviceMaxWriteSpeed
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceMaxWriteSpeed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DeviceMaxWriteSpeed;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DeviceMaxWriteSpeed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DeviceMaxWriteSpeed = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual bool UDFBridge
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UDFBridge", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.UDFBridge;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UDFBridge", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.UDFBridge = value;
            }
        }
        
        /// <summary>
        /// Returns the control's short value as is. This wrapper defines no named constants for its
        /// values, so callers must compare raw numbers.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual short DiscIs
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DiscIs", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.DiscIs;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DiscIs", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.DiscIs = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual bool Erasable
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Erasable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Erasable;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Erasable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Erasable = value;
            }
        }
        
        /// <summary>
        /// ErrorNumber is a plain int passed through both ways. Nothing in the wrapper resets it or
        /// ties it to the bool results returned by the methods below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual int ErrorNumber
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ErrorNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ErrorNumber;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ErrorNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ErrorNumber = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual string ErrorString
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ErrorString", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ErrorString;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ErrorString", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ErrorString = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public virtual bool FinalizeDisc
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FinalizeDisc", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FinalizeDisc;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FinalizeDisc", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FinalizeDisc = value;
            }
        }
        
        /// <summary>
        /// FreeBlocksOnDisc and TotalBlocksOnDisc are both plain ints here. The wrapper does not
        /// require free to be at most total, so any such check must happen in the caller or the
        /// control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual int FreeBlocksOnDisc
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FreeBlocksOnDisc", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FreeBlocksOnDisc;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FreeBlocksOnDisc", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FreeBlocksOnDisc = value;
            }
        }
        
        /// <summary>
        /// Forwards to its own interface member, separate from ErrorString. The wrapper neither
        /// relates nor synchronizes the two strings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public virtual string ErrorStringW
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ErrorStringW", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ErrorStringW;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ErrorStringW", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ErrorStringW = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public virtual int ImageSize
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ImageSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ImageSize;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ImageSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ImageSize = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(22)]
        public virtual bool JolietFileSystem
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("JolietFileSystem", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.JolietFileSystem;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("JolietFileSystem", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.JolietFileSystem = value;
            }
        }
        
        /// <summary>
        /// The only property with just a getter, so it is read-only from .NET and an assignment to
        /// it does not compile.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public virtual string MCDBVersion
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MCDBVersion", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MCDBVersion;
            }
        }
        
        /// <summary>
        /// MaxWriteSpeed is a separate member from DeviceMaxWriteSpeed and WriteSpeed. Each of the
        /// three is forwarded on its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(24)]
        public virtual short MaxWriteSpeed
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MaxWriteSpeed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MaxWriteSpeed;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MaxWriteSpeed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MaxWriteSpeed = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
        public virtual bool PerformOPC
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PerformOPC", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PerformOPC;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PerformOPC", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PerformOPC = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(26)]
        public virtual bool PostGap
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PostGap", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PostGap;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PostGap", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PostGap = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(27)]
        public virtual bool ReplaceFile
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReplaceFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ReplaceFile;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReplaceFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ReplaceFile = value;
            }
        }
        
        /// <summary>
        /// Typed short like the other counts, and forwarded unchanged in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual short SessionsOnDisc
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SessionsOnDisc", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SessionsOnDisc;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SessionsOnDisc", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SessionsOnDisc = value;
            }
        }
        
        /// <summary>
        /// Exposed as CtlState but forwards to the interface's State member, so the .NET name and
        /// the COM name differ for the same value. Code that looks for a State property on this
        /// class will not find it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(29)]
        public virtual int CtlState
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlState", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.State;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlState", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.State = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(30)]
        public virtual bool TestWrite
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TestWrite", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TestWrite;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TestWrite", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TestWrite = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(31)]
        public virtual int TotalBlocksOnDisc
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TotalBlocksOnDisc", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.TotalBlocksOnDisc;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TotalBlocksOnDisc", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.TotalBlocksOnDisc = value;
            }
        }
        
        /// <summary>
        /// The VolumeID property reaches the control through its own member, separate from the
        /// GetVolumeIDW and SetVolumeIDW methods further down.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(32)]
        public virtual string VolumeID
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VolumeID;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VolumeID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VolumeID = value;
            }
        }
        
        /// <summary>
        /// ReadSpeed and the readSpeed argument of SetDeviceSpeed reach the control through
        /// separate interface members; the wrapper keeps no link between them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(33)]
        public virtual short ReadSpeed
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReadSpeed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ReadSpeed;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ReadSpeed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ReadSpeed = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(34)]
        public virtual bool Writable
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Writable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Writable;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Writable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Writable = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(35)]
        public virtual short WriteSpeed
        {
            get
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("WriteSpeed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.WriteSpeed;
            }
            set
            {
                if ((ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("WriteSpeed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.WriteSpeed = value;
            }
        }
        
        /// <summary>
        /// Add and remove are marked Synchronized, so each runs under a lock on this instance and
        /// two threads subscribing at once cannot lose a handler.
        /// </summary>
        public event _DMCDBurnerEvents_OnEraseDoneEventHandler OnEraseDone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine with a null field returns value itself. Adding the same handler
                // twice makes it run twice: subscribing h twice and then raising the event calls h
                // two times.
                this.OnEraseDoneEvent = ((_DMCDBurnerEvents_OnEraseDoneEventHandler)(System.Delegate.Combine(this.OnEraseDoneEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching occurrence and returns the chain
                // unchanged if value was never added. Removing the only handler sets the field
                // back to null, which the raise method checks for.
                this.OnEraseDoneEvent = ((_DMCDBurnerEvents_OnEraseDoneEventHandler)(System.Delegate.Remove(this.OnEraseDoneEvent, value)));
            }
        }
        
        /// <summary>
        /// Same locking and combine/remove behaviour as OnEraseDone, but over its own delegate
        /// field.
        /// </summary>
        public event _DMCDBurnerEvents_OnWriteDoneEventHandler OnWriteDone
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.OnWriteDoneEvent = ((_DMCDBurnerEvents_OnWriteDoneEventHandler)(System.Delegate.Combine(this.OnWriteDoneEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.OnWriteDoneEvent = ((_DMCDBurnerEvents_OnWriteDoneEventHandler)(System.Delegate.Remove(this.OnWriteDoneEvent, value)));
            }
        }
        
        /// <summary>
        /// Stop writing process.
        /// </summary>
        public virtual void AbortBurn()
        {
            // Returns nothing, so this wrapper gives the caller no direct result for the request;
            // it only forwards the call.
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AbortBurn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AbortBurn();
        }
        
        /// <summary>
        /// Generates an ISO image.
        /// </summary>
        public virtual bool BuildISOImage(string iSOFileName)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BuildISOImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The control's bool result comes back unchanged. The wrapper does not turn false into
            // an exception, so callers must check the value.
            bool _retval = ocx.BuildISOImage(iSOFileName);
            return _retval;
        }
        
        public virtual bool Burn()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Burn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.Burn();
            return _retval;
        }
        
        public virtual bool BurnISOImage(string fileName)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("BurnISOImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.BurnISOImage(fileName);
            return _retval;
        }
        
        public virtual void ClearAll()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ClearAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ClearAll();
        }
        
        public virtual bool CreateDir(string dest_path, string dir_name)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CreateDir", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.CreateDir(dest_path, dir_name);
            return _retval;
        }
        
        /// <summary>
        /// Both strings are passed by reference straight through, so if the control writes to them
        /// the caller's variables change too. Callers must therefore pass assignable variables, not
        /// literals.
        /// </summary>
        public virtual bool CreateDirW(ref string destPath, ref string dirName)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CreateDirW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.CreateDirW(ref destPath, ref dirName);
            return _retval;
        }
        
        /// <summary>
        /// cID is forwarded as given; the wrapper defines no constants for it and does no range
        /// check.
        /// </summary>
        public virtual bool DeviceCan(short cID)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeviceCan", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.DeviceCan(cID);
            return _retval;
        }
        
        public virtual bool DeviceIsBurner()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeviceIsBurner", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.DeviceIsBurner();
            return _retval;
        }
        
        /// <summary>
        /// Takes an id argument, so it is exposed as a get_ method; C# has no named properties that
        /// take parameters.
        /// </summary>
        public virtual string get_DeviceName(short id)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_DeviceName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = ocx.get_DeviceName(id);
            return _retval;
        }
        
        public virtual bool EjectMedium()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EjectMedium", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.EjectMedium();
            return _retval;
        }
        
        /// <summary>
        /// Erases the read-write CD or DVD that is currently in the active recording device.
        /// </summary>
        public virtual bool EraseDisc(bool quick)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("EraseDisc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.EraseDisc(quick);
            return _retval;
        }
        
        /// <summary>
        /// Returns the control's int result unchanged. Unlike the bool-returning methods, what the
        /// number means is defined only by the control.
        /// </summary>
        public virtual int ImportSession(short sessionNo, string dest_dir)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ImportSession", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = ocx.ImportSession(sessionNo, dest_dir);
            return _retval;
        }
        
        /// <summary>
        /// dest_dir is a ref string, so any value the control writes into it replaces the caller's
        /// variable when the call returns.
        /// </summary>
        public virtual int ImportSessionW(short sessionNo, ref string dest_dir)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ImportSessionW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = ocx.ImportSessionW(sessionNo, ref dest_dir);
            return _retval;
        }
        
        /// <summary>
        /// recursive and savePath are passed by value. file_specs is forwarded as a string and is
        /// not parsed or split here.
        /// </summary>
        public virtual bool InsertDir(string dest_path, string file_path, string file_specs, bool recursive, bool savePath)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InsertDir", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.InsertDir(dest_path, file_path, file_specs, recursive, savePath);
            return _retval;
        }
        
        /// <summary>
        /// All three strings are ref parameters, so the caller must supply variables, and each of
        /// them may come back changed by the control.
        /// </summary>
        public virtual bool InsertDirW(ref string dest_path, ref string file_path, ref string file_specs, bool recursive, bool savePath)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InsertDirW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.InsertDirW(ref dest_path, ref file_path, ref file_specs, recursive, savePath);
            return _retval;
        }
        
        public virtual bool InsertFile(string dest_path, string file_name)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InsertFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.InsertFile(dest_path, file_name);
            return _retval;
        }
        
        public virtual bool InsertFileW(ref string dest_path, ref string file_name)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InsertFileW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.InsertFileW(ref dest_path, ref file_name);
            return _retval;
        }
        
        /// <summary>
        /// Both on-disc names are forwarded exactly as passed; the wrapper derives neither of them
        /// from file_name.
        /// </summary>
        public virtual bool InsertFileWithName(string dest_path, string file_name, string longNameOnDisc, string shortNameOnDisc)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InsertFileWithName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.InsertFileWithName(dest_path, file_name, longNameOnDisc, shortNameOnDisc);
            return _retval;
        }
        
        public virtual bool InsertFileWithNameW(ref string dest_path, ref string file_name, ref string longNameOnDisc, ref string shortNameOnDisc)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InsertFileWithNameW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.InsertFileWithNameW(ref dest_path, ref file_name, ref longNameOnDisc, ref shortNameOnDisc);
            return _retval;
        }

        public virtual bool LoadMedium()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LoadMedium", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.LoadMedium();
            return _retval;
        }
        
        public virtual bool LockMedium()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("LockMedium", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.LockMedium();
            return _retval;
        }
        
        /// <summary>
        /// Returns an int rather than a bool; the wrapper passes it back without interpreting it.
        /// </summary>
        public virtual int Prepare()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Prepare", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retval = ocx.Prepare();
            return _retval;
        }
        
        /// <summary>
        /// id is forwarded unchecked; nothing here compares it with DeviceCount before the call.
        /// </summary>
        public virtual bool SelectDevice(short id)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SelectDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.SelectDevice(id);
            return _retval;
        }
        
        public virtual bool TestUnitReady()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TestUnitReady", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.TestUnitReady();
            return _retval;
        }
        
        public virtual bool UnlockMedium()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("UnlockMedium", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool _retval = ocx.UnlockMedium();
            return _retval;
        }
        
        /// <summary>
        /// GetVolumeIDW and SetVolumeIDW form a method pair next to the VolumeID property, and each
        /// of them calls its own interface member.
        /// </summary>
        public virtual string GetVolumeIDW()
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetVolumeIDW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retval = ocx.GetVolumeIDW();
            return _retval;
        }
        
        /// <summary>
        /// volumeID is passed by reference, so a change the control makes to it is seen by the
        /// caller after the call.
        /// </summary>
        public virtual void SetVolumeIDW(ref string volumeID)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetVolumeIDW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetVolumeIDW(ref volumeID);
        }
        
        /// <summary>
        /// Sends both speeds in one call. Neither argument is checked against the DeviceMax speed
        /// properties here.
        /// </summary>
        public virtual void SetDeviceSpeed(short readSpeed, short writeSpeed)
        {
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetDeviceSpeed", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetDeviceSpeed(readSpeed, writeSpeed);
        }

        /// <summary>
        /// Opens the box that displays information about the control.
        /// </summary>
        public virtual void AboutBox()
        {
            // Also reached through the delegate registered in the constructor, so AxHost's
            // about-box request fails the same way while ocx is null.
            if ((ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        
        /// <summary>
        /// Connects eventMulticaster to the control's _DMCDBurnerEvents connection point. The
        /// multicaster has to exist before the cookie is made, because the cookie hands it to the
        /// control as the receiver of events.
        /// </summary>
        protected override void CreateSink()
        {
            // Create the event binder for this control. If you are
            // connecting to multiple connection points/events, then
            // repeat the next two lines of code for each event set.
            // Be sure to keep track of the cookies that are returned.
            // You need these values to unbind from each event set.
            try {
                eventMulticaster = new AxMCDBurnerEventMulticaster(this);
                // ConnectionPointCookie finds the control's connection point for that event
                // interface and registers the multicaster with it. If this throws (for example
                // because ocx is null), the exception is discarded, cookie keeps its previous
                // value, and no events reach the handlers.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(MCDBURNERCONLib._DMCDBurnerEvents));
            }
            catch (Exception ) {
            }
        }
        
        /// <summary>
        /// Releases the connection made in CreateSink. Any exception is swallowed, including the
        /// one thrown when cookie is still null, so teardown never fails at this point.
        /// </summary>
        protected override void DetachSink()
        {
            // Unbind from all event sets that were bound in the
            // CreateSink method. If there are multiple sets, call
            // the Disconnect method so you free each cookie's memory.
            try {
                cookie.Disconnect();
            }
            catch (Exception ) {
            }
        }
        
        /// <summary>
        /// On Mono AxHost.CreateHandle throws NotSupportedException; the stand-in needs no window.
        /// </summary>
        protected override void CreateHandle()
        {
            // Outside Mono, ocx comes only from AttachInterfaces, so it is never an
            // MCDBurnerStandIn and the base handle creation runs as usual. On Mono the constructor
            // has already set ocx to that type, so the base call is skipped.
            if (!(ocx is MCDBURNERCONLib.MCDBurnerStandIn)) base.CreateHandle();
        }
        
        protected override void AttachInterfaces()
        {
            // Cast the ocx member variable to its strongly-typed
            // interface from the interop assembly.
            try {
                // GetOcx returns the COM object AxHost created. If the cast to _DMCDBurner fails,
                // the exception is discarded, ocx stays null, and every member then throws
                // InvalidActiveXStateException.
                ocx = ((MCDBURNERCONLib._DMCDBurner)(this.GetOcx()));
            }
            catch (Exception ) {
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can raise OnEraseDone. sender and e reach each
        /// subscribed handler unchanged, in the order the handlers were added.
        /// </summary>
        internal void RaiseOnOnEraseDone(object sender, _DMCDBurnerEvents_OnEraseDoneEvent e)
        {
            // Null means no handler is subscribed; without this check, invoking the field would
            // throw NullReferenceException.
            if ((this.OnEraseDoneEvent != null)) {
                this.OnEraseDoneEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same as the erase path but reads the write-done chain, so raising one event never calls
        /// the other event's handlers.
        /// </summary>
        internal void RaiseOnOnWriteDone(object sender, _DMCDBurnerEvents_OnWriteDoneEvent e)
        {
            if ((this.OnWriteDoneEvent != null)) {
                this.OnWriteDoneEvent(sender, e);
            }
        }
    }
}
