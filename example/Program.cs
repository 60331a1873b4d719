// Uses the two components as a program would, on the stand-ins of stubs/.
namespace Example
{
    using System;
    using Stubs;
    using vcftp2;
    using vcUpdaterXControl1;

    public static class Program
    {
        public static int Main(string[] args)
        {
            // Three arguments are needed: address, user name and password. Exit code 2 marks a
            // usage error.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example.exe IP USERNAME PASSWORD");
                return 2;
            }

            Ftp2Server ftpServer = new Ftp2Server();
            ftp2 ftp = (ftp2)ComRuntime.Create(ftpServer, typeof(ftp2Class));
            Iftp2Events_Event ftpEvents = ComRuntime.Events<Iftp2Events_Event>(ftpServer);
            ftpEvents.OnMsg += text => Console.WriteLine("OnMsg: " + text);
            // abort stays 0, so Dir and Get each report all their steps.
            ftpEvents.OnProgress += (int count, ref int abort) => Console.WriteLine("OnProgress: " + count);
            ftpEvents.OnRequestDone += errorcode => Console.WriteLine("OnRequestDone: " + errorcode);
            ftp.Connect(args[0], args[1], args[2]);
            ftp.Dir();
            ftp.Get();
            ftp.Quit();

            UpdaterServer updaterServer = new UpdaterServer(true);
            vcUpdater updater = (vcUpdater)ComRuntime.Create(updaterServer, typeof(vcUpdaterClass));
            Console.WriteLine("CheckUpdate: " + updater.CheckUpdate());
            Console.WriteLine("DoUpdate: " + updater.DoUpdate());
            Console.WriteLine("CheckUpdate: " + updater.CheckUpdate());
            // With this handler advised, KeyPress hands back the upper-case key: 'y' comes back as
            // 'Y'.
            ComRuntime.Events<IvcUpdaterEvents_Event>(updaterServer).OnKeyPress += (ref short key) => key = (short)char.ToUpper((char)key);
            Console.WriteLine("OnKeyPress hands back: " + (char)updaterServer.KeyPress((short)'y'));
            return 0;
        }
    }
}
