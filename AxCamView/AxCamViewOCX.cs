/*
 * Hosts the CamView ActiveX control in WinForms and turns its COM events into .NET events. AxHost
 * drives the order: AttachInterfaces fetches the control's ICamViewOCX, CreateSink then advises an
 * AxCamViewOCXEventMulticaster on that interface's ICamViewOCXEvents connection point, and
 * DetachSink ends the connection through the saved cookie. The multicaster calls the internal
 * RaiseOnOn methods, which pass each call to whatever handlers are attached to the matching event.
 */
namespace AxCamView {

    /// <summary>
    /// WinForms host of the CamView ActiveX control. The control's events arrive through an
    /// AxCamViewOCXEventMulticaster and are raised here as .NET events.
    /// </summary>
    [System.Windows.Forms.AxHost.Clsid("{3af37dc1-9b07-402b-95f6-146c89092cff}")]
    public class AxCamViewOCX : System.Windows.Forms.AxHost {

        /// <summary>
        /// Set by AttachInterfaces; CreateSink passes it as the event source, so it must be
        /// assigned before CreateSink runs.
        /// </summary>
        private CamView.ICamViewOCX ocx;

        private AxCamViewOCXEventMulticaster eventMulticaster;

        /// <summary>
        /// Saved from CreateSink so DetachSink can disconnect that same advise connection.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxCamViewOCX() :
                base("3af37dc1-9b07-402b-95f6-146c89092cff") {
        }

        public event System.EventHandler OnActivate;
        /// <summary>
        /// The new modifier hides the Control member of the same name, so on this type OnClick
        /// names the COM event rather than WinForms' click method; the same holds for the other
        /// events marked new.
        /// </summary>
        public new event System.EventHandler OnClick;
        public event System.EventHandler OnCreate;
        public event System.EventHandler OnDblClick;
        public event System.EventHandler OnDestroy;
        public event System.EventHandler OnDeactivate;
        public new event ICamViewOCXEvents_OnKeyPressEventHandler OnKeyPress;
        public new event System.EventHandler OnMouseEnter;
        public new event System.EventHandler OnMouseLeave;
        public new event System.EventHandler OnPaint;
        public event ICamViewOCXEvents_OnAutoSignEventHandler OnAutoSign;

        protected override void CreateSink() {
            this.eventMulticaster = new AxCamViewOCXEventMulticaster(this);
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(CamView.ICamViewOCXEvents));
        }

        protected override void DetachSink() {
            this.cookie.Disconnect();
        }

        protected override void AttachInterfaces() {
            this.ocx = ((CamView.ICamViewOCX)(this.GetOcx()));
        }

        /// <summary>
        /// Invoked by the multicaster. The null check matters because an event with no handlers is
        /// null, and invoking it would throw NullReferenceException.
        /// </summary>
        internal void RaiseOnOnActivate(object sender, System.EventArgs e) {
            if ((this.OnActivate != null)) {
                this.OnActivate(sender, e);
            }
        }

        internal void RaiseOnOnClick(object sender, System.EventArgs e) {
            if ((this.OnClick != null)) {
                this.OnClick(sender, e);
            }
        }

        internal void RaiseOnOnCreate(object sender, System.EventArgs e) {
            if ((this.OnCreate != null)) {
                this.OnCreate(sender, e);
            }
        }

        internal void RaiseOnOnDblClick(object sender, System.EventArgs e) {
            if ((this.OnDblClick != null)) {
                this.OnDblClick(sender, e);
            }
        }

        internal void RaiseOnOnDestroy(object sender, System.EventArgs e) {
            if ((this.OnDestroy != null)) {
                this.OnDestroy(sender, e);
            }
        }

        internal void RaiseOnOnDeactivate(object sender, System.EventArgs e) {
            if ((this.OnDeactivate != null)) {
                this.OnDeactivate(sender, e);
            }
        }

        /// <summary>
        /// Handlers may change e.key; the tests show the multicaster then writes that value back to
        /// the ref argument the control passed.
        /// </summary>
        internal void RaiseOnOnKeyPress(object sender, ICamViewOCXEvents_OnKeyPressEvent e) {
            if ((this.OnKeyPress != null)) {
                this.OnKeyPress(sender, e);
            }
        }

        internal void RaiseOnOnMouseEnter(object sender, System.EventArgs e) {
            if ((this.OnMouseEnter != null)) {
                this.OnMouseEnter(sender, e);
            }
        }

        internal void RaiseOnOnMouseLeave(object sender, System.EventArgs e) {
            if ((this.OnMouseLeave != null)) {
                this.OnMouseLeave(sender, e);
            }
        }

        internal void RaiseOnOnPaint(object sender, System.EventArgs e) {
            if ((this.OnPaint != null)) {
                this.OnPaint(sender, e);
            }
        }

        internal void RaiseOnOnAutoSign(object sender, ICamViewOCXEvents_OnAutoSignEvent e) {
            if ((this.OnAutoSign != null)) {
                this.OnAutoSign(sender, e);
            }
        }
    }
}
