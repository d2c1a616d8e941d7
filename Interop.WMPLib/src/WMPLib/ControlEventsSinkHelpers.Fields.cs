namespace WMPLib {
    
    
    public sealed partial class IWMPButtonCtrlEvents_SinkHelper {
        
        /// <summary>
        /// The connection cookie of this sink (0 while not connected).
        /// </summary>
        public int m_dwCookie;
        
        public IWMPButtonCtrlEvents_onclickEventHandler m_onclickDelegate;
    }
    
    public sealed partial class IWMPVideoCtrlEvents_SinkHelper {
        
        /// <summary>
        /// The connection cookie of this sink (0 while not connected).
        /// </summary>
        public int m_dwCookie;
        
        public IWMPVideoCtrlEvents_onvideostartEventHandler m_onvideostartDelegate;
        
        public IWMPVideoCtrlEvents_onvideoendEventHandler m_onvideoendDelegate;
    }
    
    public sealed partial class IWMPSliderCtrlEvents_SinkHelper {
        
        /// <summary>
        /// The connection cookie of this sink (0 while not connected).
        /// </summary>
        public int m_dwCookie;
        
        public IWMPSliderCtrlEvents_ondragbeginEventHandler m_ondragbeginDelegate;
        
        public IWMPSliderCtrlEvents_ondragendEventHandler m_ondragendDelegate;
        
        public IWMPSliderCtrlEvents_onpositionchangeEventHandler m_onpositionchangeDelegate;
    }
}
