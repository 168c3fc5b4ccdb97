/*
 * Plain data holders with public fields for pick orders and sowing-position lookups. A pick master
 * pairs a box and batch with a list of SKU/quantity details, and a sowing record pairs a header
 * with barcode lines that carry quantity and prices. A response type holds status and message
 * fields. String fields start empty and lists start empty, so a new instance has no null strings
 * or lists apart from the sowing header.
 */
using System.Collections.Generic;
using CommonCls;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;

namespace FrmWMS.Entity
{
    public class BKPickDetail
    {
        public float qty;
        public string sku = "";
        public BKPickDetail() { }
        /// <summary>
        /// The barcode argument is stored as sku, and the int quantity widens into the float field.
        /// </summary>
        public BKPickDetail(string Barcode, int Qty)
        {
            this.sku = Barcode;
            this.qty = Qty;
        }
    }

    public class LDBarcodeQty
    {
        public float qty;
        public string barcode = "";

        public float retailPrice = 0;
        public float businessPrice = 0;

        public LDBarcodeQty() { }

        /// <summary>
        /// Only barcode and quantity are set, so both prices stay at zero unless assigned later.
        /// </summary>
        public LDBarcodeQty(string Barcode, int Qty)
        {
            this.barcode = Barcode;
            this.qty = Qty;
        }
    }


    public class BKPickMaster
    {
        public string box_id = "";
        public string batch = "";
        public List<BKPickDetail> details = new List<BKPickDetail>();
        public BKPickMaster() { }
    }

    //播种信息查询接口--根据播种位查询周转箱中商品信息
    public class LDSowingInfo
    {
        /// <summary>
        /// Unlike details, header starts null and must be assigned before its fields are read.
        /// </summary>
        public LDSowingInfoHeader header;
        public List<LDBarcodeQty> details = new List<LDBarcodeQty>();
        public LDSowingInfo() { }
    }

    public class LDSowingInfoHeader
    {
        public string fromWarehouseCode = "";
        public string waveNumber = "";
        public string toWarehouseCode = "";
        public string toBusinessUnitCode = "";
        public string shopId = "";
        public string seedingPosition = "";
        public string customFieldValue01 = "";
        public string sourceOrderCode = "";
        public LDSowingInfoHeader() { }
    }

    public class LDSowingInfoResponse
    {
        public string clientIp = "";
        public string errorCode = "";
        /// <summary>
        /// Stays 0 until a value is assigned, so 0 means no status was set.
        /// </summary>
        public int httpStatus = 0;
        public string message = "";
        public LDSowingInfoResponse() { }
    }

}
