// Stand-in for the two parts of Windows COM that Mono lacks on Linux: creating a component by its
// coclass, and binding a [ComEventInterface] event interface to the event provider it names.
namespace Stubs
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public static class ComRuntime
    {
        /// <summary>
        /// Stands for `new ftp2()` and `new vcUpdater()`: the coclass's runtime-callable wrapper over
        /// the stand-in server, so that every call goes through COM interop to the server.
        /// </summary>
        public static object Create(object server, Type coclass)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(server);
            try
            {
                return Marshal.GetTypedObjectForIUnknown(unknown, coclass);
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        /// <summary>
        /// What the CLR does for `+=` on a component's event: creates, on the server, the provider
        /// that the event interface's ComEventInterface attribute names; handlers are then added to
        /// and removed from it.
        /// </summary>
        public static T Events<T>(object server)
        {
            var binding = (ComEventInterfaceAttribute)typeof(T).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            return (T)Activator.CreateInstance(binding.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { server }, null);
        }
    }
}
