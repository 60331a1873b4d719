namespace Tests
{
    using Stubs;
    using vcUpdaterXControl1;
    using Xunit;

    public class UpdaterTests
    {
        [Fact]
        public void DoUpdateAppliesTheWaitingUpdateOnce()
        {
            vcUpdater updater = (vcUpdater)ComRuntime.Create(new UpdaterServer(true), typeof(vcUpdaterClass));

            // The array is filled left to right, so the calls run in that order. CheckUpdate gives
            // true, DoUpdate gives true and clears the flag, and the second CheckUpdate gives
            // false.
            Assert.Equal(new[] { true, true, false }, new[] { updater.CheckUpdate(), updater.DoUpdate(), updater.CheckUpdate() });
        }

        [Fact]
        public void EventsReachTheirHandlersUntilRemoved()
        {
            UpdaterServer server = new UpdaterServer(false);
            IvcUpdaterEvents_Event events = ComRuntime.Events<IvcUpdaterEvents_Event>(server);
            int clicks = 0;
            IvcUpdaterEvents_OnClickEventHandler click = () => clicks++;
            // This handler sets key to 65 whatever came in. Once it is removed, KeyPress returns
            // its input, 13, unchanged.
            IvcUpdaterEvents_OnKeyPressEventHandler keyPress = (ref short key) => key = 65;
            events.OnClick += click;
            events.OnKeyPress += keyPress;

            server.Click();
            Assert.Equal(1, clicks);
            Assert.Equal(65, server.KeyPress(13));

            // Removal needs the same delegate instances that were added, which is why click and
            // keyPress are kept in variables rather than written inline.
            events.OnClick -= click;
            events.OnKeyPress -= keyPress;
            server.Click();
            Assert.Equal(1, clicks);
            Assert.Equal(13, server.KeyPress(13));
        }
    }
}
