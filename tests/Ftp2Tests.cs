namespace Tests
{
    using System;
    using System.Collections.Generic;
    using Stubs;
    using vcftp2;
    using Xunit;

    public class Ftp2Tests : IDisposable
    {
        private readonly Ftp2Server server = new Ftp2Server();
        private readonly ftp2 ftp;
        private readonly Iftp2Events_Event events;
        private readonly List<string> heard = new List<string>();

        public Ftp2Tests()
        {
            ftp = (ftp2)ComRuntime.Create(server, typeof(ftp2Class));
            events = ComRuntime.Events<Iftp2Events_Event>(server);
        }

        // Under Mono a provider collected with sinks still advised would abort the run.
        public void Dispose() => ((IDisposable)events).Dispose();

        private void Msg(string text) => heard.Add(text);

        private void Done(int errorcode) => heard.Add("done " + errorcode);

        /// <summary>
        /// This handler leaves abort at 0, so a transfer runs all three of its steps.
        /// </summary>
        private void Progress(int count, ref int abort) => heard.Add("step " + count);

        [Fact]
        public void CommandsReportTheirEventsThroughTheHandlers()
        {
            events.OnMsg += Msg;
            events.OnProgress += Progress;
            events.OnRequestDone += Done;

            ftp.Connect("127.0.0.1", "user", "secret");
            ftp.Dir();

            // A command gives its message and then done 0. A transfer gives its message, then
            // steps 1 to 3, then done 0. Connect reports the address and user name, not the
            // password.
            Assert.Equal(new[] { "Connect 127.0.0.1 user", "done 0", "Dir", "step 1", "step 2", "step 3", "done 0" }, heard);
        }

        [Fact]
        public void ProgressHandlerThatSetsAbortStopsTheTransfer()
        {
            // Setting abort to 5 ends the server's loop after step 1, and OnRequestDone carries
            // that 5 as its errorcode.
            events.OnProgress += (int count, ref int abort) => { heard.Add("step " + count); abort = 5; };
            events.OnRequestDone += Done;

            ftp.Get();

            Assert.Equal(new[] { "step 1", "done 5" }, heard);
        }

        [Fact]
        public void LastRemoveReleasesTheConnectionAndTheNextAddConnectsAgain()
        {
            events.OnMsg += Msg;
            events.OnRequestDone += Done;
            events.OnRequestDone -= Done;
            events.OnMsg -= Msg;
            // Once every handler is removed, nothing hears Quit. The next add must connect again
            // for the second Quit to be heard.
            ftp.Quit();
            Assert.Empty(heard);

            events.OnMsg += Msg;
            ftp.Quit();
            Assert.Equal(new[] { "Quit" }, heard);
        }

        [Fact]
        public void RemoveTakesOnlyAHandlerThatWasAddedAndOneAddAtATime()
        {
            events.OnMsg += Msg;
            events.OnMsg += Msg;
            events.OnRequestDone -= Done;
            // Msg was added twice, and one removal takes only one copy, so Dele is still heard
            // once. Removing Done, which was never added, changes nothing and does not throw.
            events.OnMsg -= Msg;
            ftp.Dele();

            Assert.Equal(new[] { "Dele" }, heard);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            events.OnMsg += Msg;
            events.OnRequestDone += Done;

            ((IDisposable)events).Dispose();
            // After Dispose no sink is advised, so Quote reaches no handler even though two were
            // added.
            ftp.Quote();

            Assert.Empty(heard);
        }
    }
}
