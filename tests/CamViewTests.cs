/*
 * Checks the CamView event plumbing without the real control. The first test feeds events straight
 * into an AxCamViewOCXEventMulticaster and watches the wrapper's .NET events. The second gives
 * ICamViewOCXEvents_EventProvider a fake connection point that records every advised sink, so the
 * test can fire events on those sinks and see which handler each one reaches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using AxCamView;
using CamView;
using Xunit;

namespace PriveBex.Tests
{
    public class CamViewTests
    {
        [Fact]
        public void MulticasterRaisesTheWrapperEventsAndWritesTheKeyBack()
        {
            var control = new AxCamViewOCX();
            object keySender = null;
            short keySeen = 0;
            control.OnKeyPress += (sender, e) =>
            {
                keySender = sender;
                keySeen = e.key;
                e.key = (short)'B';
            };
            ICamViewOCXEvents_OnAutoSignEvent sign = null;
            control.OnAutoSign += (sender, e) => sign = e;
            var multicaster = new AxCamViewOCXEventMulticaster(control);

            short key = (short)'a';
            // The handler saw 'a' and set 'B', so key must come back as 'B' through the ref
            // argument.
            multicaster.OnKeyPress(ref key);
            multicaster.OnAutoSign(12.5, 30.25, 2);

            Assert.Same(control, keySender);
            Assert.Equal((short)'a', keySeen);
            Assert.Equal((short)'B', key);
            Assert.Equal(new object[] { 12.5, 30.25, 2 }, new object[] { sign.xPos, sign.yPos, sign.certIdx });
        }

        /// <summary>
        /// The control's side of the connection: it keeps each advised sink under its cookie.
        /// </summary>
        private class FakeConnectionPoint : IConnectionPointContainer, IConnectionPoint
        {
            public Dictionary<int, ICamViewOCXEvents> Sinks = new Dictionary<int, ICamViewOCXEvents>();
            private int lastCookie;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                // Fails the test if the provider asks for any interface other than
                // ICamViewOCXEvents.
                Assert.Equal(typeof(ICamViewOCXEvents).GUID, riid);
                ppCP = this;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                // Cookies start at 1 and rise by one per Advise, so each sink helper gets its own
                // key in Sinks.
                pdwCookie = ++lastCookie;
                Sinks[pdwCookie] = (ICamViewOCXEvents)pUnkSink;
            }

            public void Unadvise(int dwCookie)
            {
                // Fails on an unknown or already removed cookie, which catches a double or wrong
                // Unadvise.
                Assert.True(Sinks.Remove(dwCookie));
            }

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void ProviderAdvisesAHelperPerHandlerAndRoutesEachEventToItsOwn()
        {
            var point = new FakeConnectionPoint();
            ICamViewOCXEvents_Event events = new ICamViewOCXEvents_EventProvider(point);
            var clicks = 0;
            short keySeen = 0;
            ICamViewOCXEvents_OnClickEventHandler onClick = () => clicks++;
            CamView.ICamViewOCXEvents_OnKeyPressEventHandler onKey = (ref short key) => { keySeen = key; key = 42; };
            events.OnClick += onClick;
            events.OnKeyPress += onKey;
            // One sink per handler: the two handlers advised two helpers.
            Assert.Equal(2, point.Sinks.Count);

            short pressed = 7;
            foreach (var sink in point.Sinks.Values.ToList())
            {
                // Every sink gets the key press, yet only the helper holding onKey reacts, setting
                // keySeen to 7 and pressed to 42; the click counter stays 0.
                sink.OnKeyPress(ref pressed);
            }
            Assert.Equal(0, clicks);
            Assert.Equal(7, keySeen);
            Assert.Equal(42, pressed);

            events.OnClick -= onClick;
            // Removing onClick unadvised its helper, so one sink is left, and it holds the key
            // handler.
            var remaining = (ICamViewOCXEvents_SinkHelper)point.Sinks.Values.Single();
            Assert.Same(onKey, remaining.m_OnKeyPressDelegate);
            // That helper has no click delegate, so raising OnClick on it leaves clicks at 0.
            remaining.OnClick();
            Assert.Equal(0, clicks);
        }
    }
}
