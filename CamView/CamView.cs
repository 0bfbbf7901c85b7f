namespace CamView {

    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    /// <summary>
    /// Receives calls from the control through the event interface and forwards each one to a
    /// managed delegate. The provider creates one helper per subscribed handler and sets only that
    /// handler's field, so every other field of a given helper stays null.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ICamViewOCXEvents_SinkHelper : ICamViewOCXEvents {

        /// <summary>
        /// Public so the provider can set and compare it directly. Each field is null unless this
        /// helper was created for that event.
        /// </summary>
        public ICamViewOCXEvents_OnActivateEventHandler m_OnActivateDelegate;

        public ICamViewOCXEvents_OnClickEventHandler m_OnClickDelegate;

        public ICamViewOCXEvents_OnCreateEventHandler m_OnCreateDelegate;

        public ICamViewOCXEvents_OnDblClickEventHandler m_OnDblClickDelegate;

        public ICamViewOCXEvents_OnDestroyEventHandler m_OnDestroyDelegate;

        public ICamViewOCXEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;

        public ICamViewOCXEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;

        public ICamViewOCXEvents_OnMouseEnterEventHandler m_OnMouseEnterDelegate;

        public ICamViewOCXEvents_OnMouseLeaveEventHandler m_OnMouseLeaveDelegate;

        public ICamViewOCXEvents_OnPaintEventHandler m_OnPaintDelegate;

        public ICamViewOCXEvents_OnAutoSignEventHandler m_OnAutoSignDelegate;

        /// <summary>
        /// Connection token returned by Advise. Unadvise needs this exact value to detach this
        /// helper, so it must not change after subscription.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Every advised helper receives every event from the control. Each method therefore checks
        /// its own delegate and drops events the helper was not created for.
        /// </summary>
        public void OnActivate() {
            if ((this.m_OnActivateDelegate != null)) {
                this.m_OnActivateDelegate();
            }
        }

        public void OnClick() {
            if ((this.m_OnClickDelegate != null)) {
                this.m_OnClickDelegate();
            }
        }

        public void OnCreate() {
            if ((this.m_OnCreateDelegate != null)) {
                this.m_OnCreateDelegate();
            }
        }

        public void OnDblClick() {
            if ((this.m_OnDblClickDelegate != null)) {
                this.m_OnDblClickDelegate();
            }
        }

        public void OnDestroy() {
            if ((this.m_OnDestroyDelegate != null)) {
                this.m_OnDestroyDelegate();
            }
        }

        public void OnDeactivate() {
            if ((this.m_OnDeactivateDelegate != null)) {
                this.m_OnDeactivateDelegate();
            }
        }

        /// <summary>
        /// The argument is passed by reference, so a value the handler assigns to it is what the
        /// caller sees once this returns.
        /// </summary>
        public void OnKeyPress(ref short a) {
            if ((this.m_OnKeyPressDelegate != null)) {
                this.m_OnKeyPressDelegate(ref a);
            }
        }

        public void OnMouseEnter() {
            if ((this.m_OnMouseEnterDelegate != null)) {
                this.m_OnMouseEnterDelegate();
            }
        }

        public void OnMouseLeave() {
            if ((this.m_OnMouseLeaveDelegate != null)) {
                this.m_OnMouseLeaveDelegate();
            }
        }

        public void OnPaint() {
            if ((this.m_OnPaintDelegate != null)) {
                this.m_OnPaintDelegate();
            }
        }

        /// <summary>
        /// The three values are handed to the handler unchanged and in the same order.
        /// </summary>
        public void OnAutoSign(double a, double b, int c) {
            if ((this.m_OnAutoSignDelegate != null)) {
                this.m_OnAutoSignDelegate(a, b, c);
            }
        }

        /// <summary>
        /// Starts with no delegate and a zero cookie. The provider stores the cookie from Advise
        /// first and then the delegate.
        /// </summary>
        internal ICamViewOCXEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnActivateDelegate = null;
            this.m_OnClickDelegate = null;
            this.m_OnCreateDelegate = null;
            this.m_OnDblClickDelegate = null;
            this.m_OnDestroyDelegate = null;
            this.m_OnDeactivateDelegate = null;
            this.m_OnKeyPressDelegate = null;
            this.m_OnMouseEnterDelegate = null;
            this.m_OnMouseLeaveDelegate = null;
            this.m_OnPaintDelegate = null;
            this.m_OnAutoSignDelegate = null;
        }
    }

    internal sealed partial class ICamViewOCXEvents_EventProvider : ICamViewOCXEvents_Event, IDisposable {

        /// <summary>
        /// Supplied by the constructor and used only in Init, to look up the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Sink helpers currently advised, in subscription order. Init creates it and the last
        /// removal sets it back to null together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until the first handler is added, and null again after the last one is removed. The
        /// add methods test it to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the provider lock, from an add method, whenever no connection point is held.
        /// </summary>
        private void Init() {
            IConnectionPoint tmp = null;
            // Interface id requested from the container. The sixteen bytes are used exactly as
            // given.
            System.Guid g = new System.Guid(new byte[] {
                    147,
                    20,
                    200,
                    225,
                    248,
                    108,
                    220,
                    70,
                    185,
                    3,
                    200,
                    74,
                    97,
                    23,
                    239,
                    144});
            // If this throws, the list is never created and both fields stay null, so the next add
            // tries the lookup again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            this.m_ConnectionPoint = tmp;
            // A fresh list each time, so helpers from a released connection point are never mixed
            // with new ones.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper, even for a handler already added. A handler added twice
        /// therefore receives each event twice and must be removed twice.
        /// </summary>
        public void add_OnActivate(ICamViewOCXEvents_OnActivateEventHandler a) {
            // The lock keeps add and remove from interleaving, so the list and the connection
            // point never disagree. Event delivery does not take this lock.
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before the list is touched. If it throws, nothing is recorded and
                // no cookie is left to unadvise.
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                // Set after Advise, so an event arriving in between finds a null delegate and is
                // dropped rather than failing.
                sh.m_OnActivateDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Detaches the first helper whose OnActivate delegate equals the handler. A handler never
        /// added, or a call after every handler is gone, changes nothing.
        /// </summary>
        public void remove_OnActivate(ICamViewOCXEvents_OnActivateEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count taken before removal, so a value of 1 means the helper being removed
                    // is the last one.
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Delegate equality compares target and method, so a new delegate wrapping
                        // the same method on the same object still matches.
                        if ((((sh.m_OnActivateDelegate != null) 
                                    && sh.m_OnActivateDelegate.Equals(a)) == true)) {
                            // The loop breaks right after this removal, so the shifted indices are
                            // never read.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie stored at subscription selects this helper only, and the
                            // other helpers stay connected.
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            // Drops the runtime's reference on the connection point. After this,
                            // the next add calls Init and looks it up again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // With the list null, later removes return at once until an add
                            // rebuilds it.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnClickDelegate.
        /// </summary>
        public void add_OnClick(ICamViewOCXEvents_OnClickEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnClickDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only helpers whose OnClick delegate equals the handler match, so a handler subscribed to
        /// another event is never detached here.
        /// </summary>
        public void remove_OnClick(ICamViewOCXEvents_OnClickEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnClickDelegate != null) 
                                    && sh.m_OnClickDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnCreateDelegate.
        /// </summary>
        public void add_OnCreate(ICamViewOCXEvents_OnCreateEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnCreateDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Removes one OnCreate subscription per call, and releases the connection point when it
        /// was the last helper of any event.
        /// </summary>
        public void remove_OnCreate(ICamViewOCXEvents_OnCreateEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnCreateDelegate != null) 
                                    && sh.m_OnCreateDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnDblClickDelegate.
        /// </summary>
        public void add_OnDblClick(ICamViewOCXEvents_OnDblClickEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnDblClickDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Removes one OnDblClick subscription per call. The release happens only when no helper
        /// for any event remains.
        /// </summary>
        public void remove_OnDblClick(ICamViewOCXEvents_OnDblClickEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnDblClickDelegate != null) 
                                    && sh.m_OnDblClickDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnDestroyDelegate.
        /// </summary>
        public void add_OnDestroy(ICamViewOCXEvents_OnDestroyEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnDestroyDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Removes one OnDestroy subscription per call. Helpers for other events keep the
        /// connection point alive.
        /// </summary>
        public void remove_OnDestroy(ICamViewOCXEvents_OnDestroyEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnDestroyDelegate != null) 
                                    && sh.m_OnDestroyDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnDeactivateDelegate.
        /// </summary>
        public void add_OnDeactivate(ICamViewOCXEvents_OnDeactivateEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnDeactivateDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Removes one OnDeactivate subscription per call, and releases the connection point only
        /// if it was the last helper.
        /// </summary>
        public void remove_OnDeactivate(ICamViewOCXEvents_OnDeactivateEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnDeactivateDelegate != null) 
                                    && sh.m_OnDeactivateDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnKeyPressDelegate.
        /// </summary>
        public void add_OnKeyPress(ICamViewOCXEvents_OnKeyPressEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnKeyPressDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Removes one OnKeyPress subscription per call. A handler added twice needs two calls.
        /// </summary>
        public void remove_OnKeyPress(ICamViewOCXEvents_OnKeyPressEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnKeyPressDelegate != null) 
                                    && sh.m_OnKeyPressDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnMouseEnterDelegate.
        /// </summary>
        public void add_OnMouseEnter(ICamViewOCXEvents_OnMouseEnterEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnMouseEnterDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Removes one OnMouseEnter subscription per call, and releases the connection point only
        /// if it was the last helper.
        /// </summary>
        public void remove_OnMouseEnter(ICamViewOCXEvents_OnMouseEnterEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnMouseEnterDelegate != null) 
                                    && sh.m_OnMouseEnterDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnMouseLeaveDelegate.
        /// </summary>
        public void add_OnMouseLeave(ICamViewOCXEvents_OnMouseLeaveEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnMouseLeaveDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Removes one OnMouseLeave subscription per call, and releases the connection point only
        /// if it was the last helper.
        /// </summary>
        public void remove_OnMouseLeave(ICamViewOCXEvents_OnMouseLeaveEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnMouseLeaveDelegate != null) 
                                    && sh.m_OnMouseLeaveDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnPaintDelegate.
        /// </summary>
        public void add_OnPaint(ICamViewOCXEvents_OnPaintEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnPaintDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Removes one OnPaint subscription per call, and releases the connection point only if it
        /// was the last helper.
        /// </summary>
        public void remove_OnPaint(ICamViewOCXEvents_OnPaintEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnPaintDelegate != null) 
                                    && sh.m_OnPaintDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_OnActivate, with the handler stored in m_OnAutoSignDelegate.
        /// </summary>
        public void add_OnAutoSign(ICamViewOCXEvents_OnAutoSignEventHandler a) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                ICamViewOCXEvents_SinkHelper sh = new ICamViewOCXEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnAutoSignDelegate = a;
                this.m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Removes one OnAutoSign subscription per call, and releases the connection point only if
        /// it was the last helper.
        /// </summary>
        public void remove_OnAutoSign(ICamViewOCXEvents_OnAutoSignEventHandler a) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        ICamViewOCXEvents_SinkHelper sh = ((ICamViewOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((sh.m_OnAutoSignDelegate != null) 
                                    && sh.m_OnAutoSignDelegate.Equals(a)) == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                            // This code deviates slightly from the COM version in
                            // that this code will release the connection point
                            // if the last sink is removed. This cleanup is necessary
                            // in managed code otherwise the connection point will
                            // keep a reference on the event provider
                            // and it will never get released.
                            if ((cnt > 1)) {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object does not support
        /// IConnectionPointContainer. No connection point is looked up until the first add.
        /// </summary>
        public ICamViewOCXEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// GC.SuppressFinalize after the explicit call keeps the runtime from running finalization
        /// a second time for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
