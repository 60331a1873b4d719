// Stand-in for the FTP component of vcftp2, a native Windows COM server that can't be had here. It
// opens no connection: each command reports to the advised sinks what it was given.
namespace Stubs
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using vcftp2;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class Ftp2Server : Iftp2, IConnectionPointContainer
    {
        private const int TransferSteps = 3;

        private readonly ConnectionPoint events = new ConnectionPoint(typeof(Iftp2Events).GUID);

        public void Connect(string IP, string UserName, string Password)
        {
            Command("Connect " + IP + " " + UserName);
        }

        public void Quit()
        {
            Command("Quit");
        }

        public void Get()
        {
            Transfer("Get");
        }

        public void Put()
        {
            Transfer("Put");
        }

        public void Dir()
        {
            Transfer("Dir");
        }

        public void Dele()
        {
            Command("Dele");
        }

        public void Quote()
        {
            Command("Quote");
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = events.Find(riid);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        private void Command(string text)
        {
            Msg(text);
            Done(0);
        }

        /// <summary>
        /// Reports each step with OnProgress until the transfer ends or a listener sets Abort, and
        /// ends with OnRequestDone carrying the Abort value.
        /// </summary>
        private void Transfer(string text)
        {
            Msg(text);
            int abort = 0;
            for (int step = 1; step <= TransferSteps && abort == 0; step++)
            {
                foreach (Iftp2Events sink in events.Sinks<Iftp2Events>())
                {
                    sink.OnProgress(step, ref abort);
                }
            }
            Done(abort);
        }

        private void Msg(string text)
        {
            foreach (Iftp2Events sink in events.Sinks<Iftp2Events>())
            {
                sink.OnMsg(text);
            }
        }

        private void Done(int errorcode)
        {
            foreach (Iftp2Events sink in events.Sinks<Iftp2Events>())
            {
                sink.OnRequestDone(errorcode);
            }
        }
    }
}
