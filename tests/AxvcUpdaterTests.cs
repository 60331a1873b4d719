namespace Tests
{
    using System;
    using System.Runtime.InteropServices.ComTypes;
    using AxvcUpdaterXControl1;
    using Stubs;
    using vcUpdaterXControl1;
    using Xunit;

    public class AxvcUpdaterTests
    {
        [Fact]
        public void ControlEventsReachTheWrapperAndAChangedKeyGoesBack()
        {
            UpdaterServer server = new UpdaterServer(false);
            AxvcUpdater wrapper = new AxvcUpdater();
            object sender = null;
            wrapper.OnClick += (s, e) => sender = s;
            wrapper.OnKeyPress += (s, e) => e.key++;
            // What CreateSink's ConnectionPointCookie does on Windows; it throws under Mono.
            Guid iid = typeof(IvcUpdaterEvents).GUID;
            IConnectionPoint connectionPoint;
            ((IConnectionPointContainer)server).FindConnectionPoint(ref iid, out connectionPoint);
            int cookie;
            // The multicaster is advised directly on the connection point the server hands out, so
            // the server's events reach the wrapper without AxHost creating the control.
            connectionPoint.Advise(new AxvcUpdaterEventMulticaster(wrapper), out cookie);

            server.Click();

            Assert.Same(wrapper, sender);
            // The wrapper's handler adds one to key, so 65 can only come back as 66 if the changed
            // key is written back through the control's ref argument.
            Assert.Equal(66, server.KeyPress(65));
        }
    }
}
