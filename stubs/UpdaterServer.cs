// Stand-in for the update control of vcUpdaterXControl1, a native Windows ActiveX control that can't
// be had here. Click and KeyPress stand for the user's input on the control.
namespace Stubs
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using vcUpdaterXControl1;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class UpdaterServer : IvcUpdater, IConnectionPointContainer
    {
        private readonly ConnectionPoint events = new ConnectionPoint(typeof(IvcUpdaterEvents).GUID);
        private bool updateWaiting;
        private stdole.IFontDisp font;

        public UpdaterServer(bool updateWaiting)
        {
            this.updateWaiting = updateWaiting;
        }

        public bool CheckUpdate()
        {
            return updateWaiting;
        }

        /// <summary>
        /// Applies the waiting update; false when none waits.
        /// </summary>
        public bool DoUpdate()
        {
            bool applied = updateWaiting;
            updateWaiting = false;
            return applied;
        }

        public void Click()
        {
            foreach (IvcUpdaterEvents sink in events.Sinks<IvcUpdaterEvents>())
            {
                sink.OnClick();
            }
        }

        /// <summary>
        /// Returns the key as the handlers left it.
        /// </summary>
        public short KeyPress(short key)
        {
            foreach (IvcUpdaterEvents sink in events.Sinks<IvcUpdaterEvents>())
            {
                sink.OnKeyPress(ref key);
            }
            return key;
        }

        public stdole.IFontDisp get_Font()
        {
            return font;
        }

        public void let_Font(stdole.IFontDisp Value)
        {
            font = Value;
        }

        public void set_Font(ref stdole.IFontDisp Value)
        {
            font = Value;
        }

        public int DrawTextBiDiModeFlagsReadingOnly()
        {
            return 0;
        }

        public void InitiateAction()
        {
        }

        public bool IsRightToLeft()
        {
            return false;
        }

        public bool UseRightToLeftReading()
        {
            return false;
        }

        public bool UseRightToLeftScrollBar()
        {
            return false;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = events.Find(riid);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
