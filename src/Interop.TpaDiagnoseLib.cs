/*
 * Declares the COM interop types for a dispatch-only component whose one method, Workspace, takes
 * an int and a BSTR path, along with its event-connection plumbing. Because the TpaDiagnose
 * interface carries a CoClass attribute, creating it creates TpaDiagnoseClass. The event provider
 * wraps a connection point container: Init looks up a connection point by interface id and starts
 * a list of sink helpers, and Teardown unadvises each helper's cookie and then releases the
 * connection point. Teardown runs from Dispose, or from the finalizer when Dispose is never
 * called.
 */
#pragma warning disable CS1591

namespace Interop.TpaDiagnoseLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Event sink helper supporting sink interface '_DTpaDiagnoseEvents'.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DTpaDiagnoseEvents_SinkHelper : _DTpaDiagnoseEvents {
        
        /// <summary>
        /// Dwcookie variable
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The constructor is internal, so only this assembly can create helpers. The cookie starts
        /// at zero, and Teardown passes whatever value it holds to Unadvise.
        /// </summary>
        internal _DTpaDiagnoseEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }
    }
    
    /// <summary>
    /// Event source helper class supporting sink interface '_DTpaDiagnoseEvents'.
    /// </summary>
    internal sealed class _DTpaDiagnoseEvents_EventProvider : _DTpaDiagnoseEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set from the constructor argument; Init asks it for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds the helpers whose cookies Teardown unadvises; it stays null until Init runs.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            System.Guid sinkIid = new System.Guid(new byte[] {
                    99,
                    212,
                    163,
                    221,
                    238,
                    113,
                    235,
                    75,
                    148,
                    169,
                    254,
                    134,
                    11,
                    134,
                    9,
                    238});
            // The out argument fills m_ConnectionPoint. A failing HRESULT from the container
            // surfaces as a COMException, because this ComTypes method is not PreserveSig.
            m_ConnectionPointContainer.FindConnectionPoint(ref sinkIid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public _DTpaDiagnoseEvents_EventProvider(object container) {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        ~_DTpaDiagnoseEvents_EventProvider() {
            this.Teardown();
        }

        private void Teardown() {
            // With no connection point there is nothing to unadvise or release.
            if (m_ConnectionPoint != null) {
                foreach (_DTpaDiagnoseEvents_SinkHelper sink in m_aEventSinkHelpers) {
                    // Each cookie identifies one advise made on this connection point.
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
                // Drops the runtime callable wrapper's reference to the connection point.
                Marshal.ReleaseComObject(m_ConnectionPoint);
            }
        }
        
        public void Dispose() {
            this.Teardown();
            // Teardown has already run, so the finalizer is skipped to avoid a second Unadvise and
            // release.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// TpaDiagnoseClass Coclass wrapper class
    /// </summary>
    [ComImport()]
    [Guid("C6AAFCF4-468B-42E0-86BC-67D3EE9EFC05")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Interop.TpaDiagnoseLib._DTpaDiagnoseEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class TpaDiagnoseClass : _DTpaDiagnose, TpaDiagnose, _DTpaDiagnoseEvents_Event {
        
        /// <summary>
        /// Dispatch id 1 matches Workspace on _DTpaDiagnose, so calls through the class and through
        /// the interface reach the same member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Workspace(int addrModule, [MarshalAs(UnmanagedType.BStr)] string pathTpaIni);
    }
    
    /// <summary>
    /// _DTpaDiagnose Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("E4DABBC8-6703-4918-BE90-BD454F94C097")]
    public interface _DTpaDiagnose {
        
        /// <summary>
        /// The interface is dispatch-only, so the int and the BSTR string reach the component
        /// through IDispatch under dispatch id 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Workspace(int addrModule, [MarshalAs(UnmanagedType.BStr)] string pathTpaIni);
    }
    
    /// <summary>
    /// _DTpaDiagnoseEvents Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("DDA3D463-71EE-4BEB-94A9-FE860B8609EE")]
    public interface _DTpaDiagnoseEvents {
    }
    
    /// <summary>
    /// _DTpaDiagnoseEvents_Event Interface
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_DTpaDiagnoseEvents), typeof(_DTpaDiagnoseEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DTpaDiagnoseEvents_Event {
    }
    
    /// <summary>
    /// TpaDiagnose Interface
    /// </summary>
    [ComImport()]
    [Guid("E4DABBC8-6703-4918-BE90-BD454F94C097")]
    [CoClass(typeof(TpaDiagnoseClass))]
    public interface TpaDiagnose : _DTpaDiagnose, _DTpaDiagnoseEvents_Event {
    }
}
#pragma warning restore CS1591
