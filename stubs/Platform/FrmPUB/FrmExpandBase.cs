// Stand-in for the ERP platform (FrmPUB): base of the platform's extension dialogs (FrmBase as it is).
namespace FrmPUB
{
    /// <summary>Base of extension dialogs.</summary>
    public class FrmExpandBase : FrmBase { }
}
