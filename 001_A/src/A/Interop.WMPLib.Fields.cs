namespace A {
    using WMPLib;
    
    
    public sealed partial class ZG {
        
        /// <summary>
        /// The connection cookie of this sink (0 while not connected).
        /// </summary>
        public int t;
        
        public IWMPButtonCtrlEvents_onclickEventHandler A;
    }
    
    public sealed partial class BH {
        
        /// <summary>
        /// The connection cookie of this sink (0 while not connected).
        /// </summary>
        public int aa;
        
        public IWMPVideoCtrlEvents_onvideostartEventHandler A;
        
        public IWMPVideoCtrlEvents_onvideoendEventHandler z;
    }
    
    public sealed partial class DH {
        
        /// <summary>
        /// The connection cookie of this sink (0 while not connected).
        /// </summary>
        public int ag;
        
        public IWMPSliderCtrlEvents_ondragbeginEventHandler A;
        
        public IWMPSliderCtrlEvents_ondragendEventHandler ae;
        
        public IWMPSliderCtrlEvents_onpositionchangeEventHandler af;
    }
}
