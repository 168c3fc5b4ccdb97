// Stand-in for the ERP platform (LANDERA.Controls, LANDERA.Controls.LookUpControl): the newer build of the
// ID/Code/Name look-up editor. It is the HK.Controls editor (screens pass it where that one is expected) with
// its own LookUpClose event and arguments.
namespace LANDERA.Controls.LookUpControl
{
    /// <summary>Holds the LookUpClosed delegate of the LANDERA editor.</summary>
    public class UCLookUpBase : System.Windows.Forms.UserControl
    {
        public delegate void LookUpClosed(object sender, LookUpEventArgs e);
    }
}

namespace LANDERA.Controls
{
    /// <summary>Arguments of LookUpClose.</summary>
    public class LookUpEventArgs : HK.Controls.LookUpEventArgs { }

    /// <summary>ID/Code/Name look-up editor.</summary>
    public class PopupLookUpEdit : HK.Controls.PopupLookUpEdit
    {
        public new event LookUpControl.UCLookUpBase.LookUpClosed LookUpClose;

        protected override void OnLookUpClose(HK.Controls.LookUpEventArgs e)
        {
            LookUpEventArgs args = new LookUpEventArgs();
            base.OnLookUpClose(args);
            if (LookUpClose != null) LookUpClose(this, args);
        }
    }
}
