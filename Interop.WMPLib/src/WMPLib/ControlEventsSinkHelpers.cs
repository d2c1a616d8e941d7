/*
 * Receives button, video and slider control events through COM event interfaces and forwards each
 * one to a stored no-argument delegate. Each sink helper starts with a zero cookie and null
 * delegates. Each event method checks only its own delegate and returns quietly when none is set,
 * so an event that arrives before a handler is assigned is dropped.
 */
namespace WMPLib {
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class IWMPButtonCtrlEvents_SinkHelper : IWMPButtonCtrlEvents {
        
        /// <summary>
        /// ClassInterfaceType.None means COM callers see only the implemented event interface, with
        /// no generated class interface.
        /// </summary>
        internal IWMPButtonCtrlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_onclickDelegate = null;
        }
        
        public void onclick() {
            // Without this null check, a click arriving before any handler is assigned would throw
            // NullReferenceException back into the COM caller.
            if ((this.m_onclickDelegate != null)) {
                this.m_onclickDelegate();
                return;
            }
        }
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class IWMPVideoCtrlEvents_SinkHelper : IWMPVideoCtrlEvents {
        
        /// <summary>
        /// The two video delegates are independent, so either event can be handled alone.
        /// </summary>
        internal IWMPVideoCtrlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_onvideostartDelegate = null;
            this.m_onvideoendDelegate = null;
        }
        
        public void onvideostart() {
            if ((this.m_onvideostartDelegate != null)) {
                this.m_onvideostartDelegate();
                return;
            }
        }
        
        public void onvideoend() {
            if ((this.m_onvideoendDelegate != null)) {
                this.m_onvideoendDelegate();
                return;
            }
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class IWMPSliderCtrlEvents_SinkHelper : IWMPSliderCtrlEvents {
        
        /// <summary>
        /// Drag begin, drag end and position change each keep their own delegate, and any of them
        /// may stay null.
        /// </summary>
        internal IWMPSliderCtrlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ondragbeginDelegate = null;
            this.m_ondragendDelegate = null;
            this.m_onpositionchangeDelegate = null;
        }
        
        public void ondragbegin() {
            if ((this.m_ondragbeginDelegate != null)) {
                this.m_ondragbeginDelegate();
                return;
            }
        }
        
        public void ondragend() {
            if ((this.m_ondragendDelegate != null)) {
                this.m_ondragendDelegate();
                return;
            }
        }
        
        public void onpositionchange() {
            if ((this.m_onpositionchangeDelegate != null)) {
                this.m_onpositionchangeDelegate();
                return;
            }
        }
    }
}
