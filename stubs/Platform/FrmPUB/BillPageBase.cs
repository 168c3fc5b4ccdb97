// Stand-in for the ERP platform (FrmPUB): the bill pages' objBase, the page-side view of the bill (its
// registry values and the save and delete of objBill).
using System.Data;
using FacBill;

namespace FrmPUB
{
    /// <summary>The bill of a bill page as the page's own code reaches it.</summary>
    public class BillPageBase
    {
        private readonly Fac_Bill_Base bill;

        public BillPageBase(Fac_Bill_Base bill) { this.bill = bill; }

        public DataTable MastTable { get { return bill.MastTable; } }
        /// <summary>Registry row of the bill's master (column TableName, …).</summary>
        public DataTable MastInfoTable { get { return bill.MastInfoTable; } }
        public string MastTableName { get { return bill.MastTableName; } }
        public string BillNoFieldName { get { return bill.BillNoFieldName; } }
        /// <summary>Column of the bill's operator ("" when the table has none).</summary>
        public string BillOperatorField { get { return bill.MastTable.Columns.Contains("Operator") ? "Operator" : ""; } }
        /// <summary>"1" new, "2" changed, "0" saved.</summary>
        public string BillState { get { return bill.BillState; } }

        /// <summary>Saves the bill: "0", "-1" (refused by the check) or the error.</summary>
        public string SaveBill() { return bill.SaveBill(); }

        /// <summary>Deletes the saved bill: "0" or the error.</summary>
        public string DeleteBill() { return bill.DeleteBill(); }
    }
}
