namespace AxvcUpdaterXControl1
{

    using System.Runtime.InteropServices;
    using vcUpdaterXControl1;


    /// <summary>
    ///Support class for the AxvcUpdater class. This class implements the managed event
    ///         multicaster for the vcUpdaterXControl1.IvcUpdaterEvents dispatch interface
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxvcUpdaterEventMulticaster : vcUpdaterXControl1.IvcUpdaterEvents
    {
        private AxvcUpdater parent;

        public AxvcUpdaterEventMulticaster(AxvcUpdater parent)
        {
            this.parent = parent;
        }

        public virtual void OnClick()
        {
            System.EventArgs e = new System.EventArgs();
            // The wrapper, not this multicaster, is passed as the sender.
            parent.RaiseOnOnClick(parent, e);
        }

        public virtual void OnKeyPress(ref short key)
        {
            IvcUpdaterEvents_OnKeyPressEvent e = new IvcUpdaterEvents_OnKeyPressEvent(key);
            parent.RaiseOnOnKeyPress(parent, e);
            // Copies the handler's value back through the ref parameter so a key changed by the
            // form reaches the control; without this line the change is lost.
            key = e.key;
        }
    }
}
