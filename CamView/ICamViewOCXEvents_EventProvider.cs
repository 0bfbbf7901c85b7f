/*
 * Lets .NET code subscribe to the control's ICamViewOCXEvents connection point through
 * ICamViewOCXEvents_Event. The events are implemented explicitly, so they are reachable only
 * through that interface, as the tests use them. Per those tests, each handler added through add_X
 * gets its own advised sink helper, and remove_X unadvises it. Finalize tears down whatever is
 * still connected and leaves the provider in a state where a further call does nothing.
 */
namespace CamView {

    using System.Runtime.InteropServices;

    /// <summary>
    /// The rest of the provider: each event of ICamViewOCXEvents_Event goes to its add_X and
    /// remove_X method, and Finalize detaches everything for Dispose.
    /// </summary>
    internal sealed partial class ICamViewOCXEvents_EventProvider {

        event ICamViewOCXEvents_OnActivateEventHandler ICamViewOCXEvents_Event.OnActivate
        {
            add { this.add_OnActivate(value); }
            remove { this.remove_OnActivate(value); }
        }

        event ICamViewOCXEvents_OnClickEventHandler ICamViewOCXEvents_Event.OnClick
        {
            add { this.add_OnClick(value); }
            remove { this.remove_OnClick(value); }
        }

        event ICamViewOCXEvents_OnCreateEventHandler ICamViewOCXEvents_Event.OnCreate
        {
            add { this.add_OnCreate(value); }
            remove { this.remove_OnCreate(value); }
        }

        event ICamViewOCXEvents_OnDblClickEventHandler ICamViewOCXEvents_Event.OnDblClick
        {
            add { this.add_OnDblClick(value); }
            remove { this.remove_OnDblClick(value); }
        }

        event ICamViewOCXEvents_OnDestroyEventHandler ICamViewOCXEvents_Event.OnDestroy
        {
            add { this.add_OnDestroy(value); }
            remove { this.remove_OnDestroy(value); }
        }

        event ICamViewOCXEvents_OnDeactivateEventHandler ICamViewOCXEvents_Event.OnDeactivate
        {
            add { this.add_OnDeactivate(value); }
            remove { this.remove_OnDeactivate(value); }
        }

        /// <summary>
        /// The key handler takes its argument by ref, so a value it assigns goes back to whoever
        /// raised the event on the sink, as the tests check.
        /// </summary>
        event ICamViewOCXEvents_OnKeyPressEventHandler ICamViewOCXEvents_Event.OnKeyPress
        {
            add { this.add_OnKeyPress(value); }
            remove { this.remove_OnKeyPress(value); }
        }

        event ICamViewOCXEvents_OnMouseEnterEventHandler ICamViewOCXEvents_Event.OnMouseEnter
        {
            add { this.add_OnMouseEnter(value); }
            remove { this.remove_OnMouseEnter(value); }
        }

        event ICamViewOCXEvents_OnMouseLeaveEventHandler ICamViewOCXEvents_Event.OnMouseLeave
        {
            add { this.add_OnMouseLeave(value); }
            remove { this.remove_OnMouseLeave(value); }
        }

        event ICamViewOCXEvents_OnPaintEventHandler ICamViewOCXEvents_Event.OnPaint
        {
            add { this.add_OnPaint(value); }
            remove { this.remove_OnPaint(value); }
        }

        event ICamViewOCXEvents_OnAutoSignEventHandler ICamViewOCXEvents_Event.OnAutoSign
        {
            add { this.add_OnAutoSign(value); }
            remove { this.remove_OnAutoSign(value); }
        }

        /// <summary>
        /// Called by Dispose: unadvises every helper still listed and releases the connection
        /// point, as the last remove does.
        /// </summary>
        public void Finalize() {
            // The teardown runs under the provider's own lock, so two concurrent calls cannot both
            // unadvise the same cookies.
            lock (this) {
                // Null after an earlier Finalize, so a repeat call returns here instead of
                // unadvising twice.
                if ((this.m_ConnectionPoint == null)) {
                    return;
                }
                foreach (ICamViewOCXEvents_SinkHelper sh in this.m_aEventSinkHelpers) {
                    this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                }
                // Drops the wrapper's reference to the COM connection point; the field is cleared
                // next so nothing uses the released object.
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
