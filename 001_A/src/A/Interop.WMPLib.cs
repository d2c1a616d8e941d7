namespace A {
    using System.Runtime.InteropServices;
    using WMPLib;
    
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class ZG : IWMPButtonCtrlEvents {
        
        /// <summary>
        /// Fields start empty, so every event is ignored until a handler is assigned.
        /// </summary>
        internal ZG() {
            this.t = 0;
            this.A = null;
        }
        
        /// <summary>
        /// Runs on the COM event thread; a click with no handler assigned is silently dropped
        /// rather than raising a null reference back into the player.
        /// </summary>
        public void onclick() {
            if ((this.A != null)) {
                this.A();
                return;
            }
        }
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed partial class BH : IWMPVideoCtrlEvents {
        
        internal BH() {
            this.aa = 0;
            this.A = null;
            this.z = null;
        }
        
        /// <summary>
        /// Start and end have separate handlers; assigning one does not make the other fire.
        /// </summary>
        public void onvideostart() {
            if ((this.A != null)) {
                this.A();
                return;
            }
        }
        
        public void onvideoend() {
            if ((this.z != null)) {
                this.z();
                return;
            }
        }
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class DH : IWMPSliderCtrlEvents {
        
        internal DH() {
            this.ag = 0;
            this.A = null;
            this.ae = null;
            this.af = null;
        }
        
        /// <summary>
        /// Each slider event checks only its own handler, so drag begin, drag end and position
        /// change can be wired independently.
        /// </summary>
        public void ondragbegin() {
            if ((this.A != null)) {
                this.A();
                return;
            }
        }
        
        public void ondragend() {
            if ((this.ae != null)) {
                this.ae();
                return;
            }
        }
        
        public void onpositionchange() {
            if ((this.af != null)) {
                this.af();
                return;
            }
        }
    }
}
