/*
 * Turns callbacks arriving through the CamView.ICamViewOCXEvents interface into events on an
 * AxCamViewOCX. Each multicaster method packs its arguments into an event object, a plain
 * EventArgs when there are none, and passes it to the parent's matching RaiseOn method with the
 * parent as sender. Key presses make a round trip so handlers can change the key.
 */
namespace AxCamView {

    public class ICamViewOCXEvents_OnKeyPressEvent {
        /// <summary>
        /// Handlers may overwrite this, and OnKeyPress copies the final value back to its caller.
        /// </summary>
        public short key;

        public ICamViewOCXEvents_OnKeyPressEvent(short key) {
            this.key = key;
        }
    }

    public class ICamViewOCXEvents_OnAutoSignEvent {
        public double xPos;
        public double yPos;
        public int certIdx;

        public ICamViewOCXEvents_OnAutoSignEvent(double xPos, double yPos, int certIdx) {
            this.xPos = xPos;
            this.yPos = yPos;
            this.certIdx = certIdx;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so the class is
    /// reached only through the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCamViewOCXEventMulticaster : CamView.ICamViewOCXEvents {

        /// <summary>
        /// Control that receives every forwarded event; it is set once, in the constructor.
        /// </summary>
        private AxCamViewOCX parent;

        public AxCamViewOCXEventMulticaster(AxCamViewOCX parent) {
            this.parent = parent;
        }
        public virtual void OnActivate() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnActivate(parent, e);
        }
        public virtual void OnClick() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnClick(parent, e);
        }
        public virtual void OnCreate() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnCreate(parent, e);
        }
        public virtual void OnDblClick() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDblClick(parent, e);
        }
        public virtual void OnDestroy() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDestroy(parent, e);
        }
        public virtual void OnDeactivate() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnDeactivate(parent, e);
        }
        public virtual void OnKeyPress(ref short key) {
            ICamViewOCXEvents_OnKeyPressEvent e = new ICamViewOCXEvents_OnKeyPressEvent(key);
            parent.RaiseOnOnKeyPress(parent, e);
            // Writes back whatever value the handlers left, so a handler that sets e.key to 0
            // makes the caller see 0.
            key = e.key;
        }
        public virtual void OnMouseEnter() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnMouseEnter(parent, e);
        }
        public virtual void OnMouseLeave() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnMouseLeave(parent, e);
        }
        public virtual void OnPaint() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPaint(parent, e);
        }
        /// <summary>
        /// Unlike OnKeyPress, nothing is copied back, so handler changes to these fields stay
        /// local.
        /// </summary>
        public virtual void OnAutoSign(double xPos, double yPos, int certIdx) {
            ICamViewOCXEvents_OnAutoSignEvent e = new ICamViewOCXEvents_OnAutoSignEvent(xPos, yPos, certIdx);
            parent.RaiseOnOnAutoSign(parent, e);
        }
    }
}
