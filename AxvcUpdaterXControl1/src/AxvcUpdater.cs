namespace AxvcUpdaterXControl1
{

    using System.Windows.Forms;
    using vcUpdaterXControl1;


    /// <summary>
    ///Windows Forms wrapper of the vcUpdaterXControl1 control: AxHost creates the control, then
    ///         calls AttachInterfaces and CreateSink, and the control's events come back as this
    ///         wrapper's events
    ///</summary>
    [AxHost.Clsid("{a671cbc3-9aeb-48db-a321-92f94e5ff902}")]
    public class AxvcUpdater : AxHost
    {
        private IvcUpdater ocx;

        private AxvcUpdaterEventMulticaster eventMulticaster;

        private AxHost.ConnectionPointCookie cookie;

        public AxvcUpdater() : base("a671cbc3-9aeb-48db-a321-92f94e5ff902")
        {
        }

        public new event System.EventHandler OnClick;

        public new event IvcUpdaterEvents_OnKeyPressEventHandler OnKeyPress;

        protected override void CreateSink()
        {
            this.eventMulticaster = new AxvcUpdaterEventMulticaster(this);
            this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(IvcUpdaterEvents));
        }

        protected override void DetachSink()
        {
            this.cookie.Disconnect();
        }

        protected override void AttachInterfaces()
        {
            this.ocx = (IvcUpdater)this.GetOcx();
        }

        internal void RaiseOnOnClick(object sender, System.EventArgs e)
        {
            if (this.OnClick != null)
            {
                this.OnClick(sender, e);
            }
        }

        internal void RaiseOnOnKeyPress(object sender, IvcUpdaterEvents_OnKeyPressEvent e)
        {
            if (this.OnKeyPress != null)
            {
                this.OnKeyPress(sender, e);
            }
        }
    }

    public delegate void IvcUpdaterEvents_OnKeyPressEventHandler(object sender, IvcUpdaterEvents_OnKeyPressEvent e);

    /// <summary>
    ///Arguments of the wrapper's OnKeyPress event; a handler may change key, and the multicaster
    ///         hands the new value back to the control
    ///</summary>
    public class IvcUpdaterEvents_OnKeyPressEvent
    {
        public short key;

        public IvcUpdaterEvents_OnKeyPressEvent(short key)
        {
            this.key = key;
        }
    }
}
