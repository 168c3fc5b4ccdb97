// Stand-in for the application server's Wms_ScanPublic operations (receiving): receiving scan saves,
// received-box deletion, receipt confirmation into the ERP receipt, box label and print data.
using System;
using System.Data;

namespace AppServer.LgcWMS
{
    public partial class Wms_ScanPublic
    {
        public DataSet spWMS_UpdateReceiptDetail(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet spWMS_UpdateReceiptDetail2(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet spWMS_UpdateStyleRecDetail(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet WMS_DeleteStyleRecDetail(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet Rec_GetBoxDetail4Storer(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet Rec_DeleteBoxDetail4Storer(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet WMS_GetPrintBoxLabelData(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet WMS_GetMaterialPrintData(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet WMS_GetPickTaskRecData(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet WMS_MaterialRecConfirm(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet WMS_MaterialRecConfirmWCF(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet WMS_MaterialRecConfirmStatus(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet DeleteSourceBillFromWave(string[] parameters, DataSet data) { throw new NotImplementedException(); }
        public DataSet WMS_ModifyBoxCodeError(string[] parameters, DataSet data) { throw new NotImplementedException(); }
    }
}
