/*
 * Reads and records version numbers through two FacExpandBase instances built with the same
 * arguments, one of them with an extra 1. GetLocalVersion calls operation "1" on objUpdate, while
 * the server-version, update-check and insert methods call objUpdateWcf. InsertVersion chains
 * both: it sends the server result into local operation "3".
 */
using System;
using FacBillExpand;
using System.Data;

namespace FrmWMS.MaterialScan
{
    public class WMS_Update
    {
        private FacExpandBase objUpdate;
        private FacExpandBase objUpdateWcf;

        public WMS_Update()
        {
            objUpdate = new FacExpandBase("WMS_SyncData", "WMS_Update", "LgcSyncWMS");
            // The trailing 1 is the only difference from objUpdate.
            objUpdateWcf = new FacExpandBase("WMS_SyncData", "WMS_Update", "LgcSyncWMS", 1);
        }

        /// <summary>
        /// 本地获取版本号
        /// </summary>
        public DataSet GetLocalVersion()
        {
            DataSet result = new DataSet();
            return objUpdate.ExecEspecialOperate2("1", result);
        }

        /// <summary>
        /// 获取服务器版本号
        /// </summary>
        public DataSet GetServerVersin()
        {
            DataSet result = new DataSet();
            DataSet data = new DataSet();
            result = objUpdateWcf.ExecEspecialOperate2("2", data);

            return result;
        }

        /// <summary>
        /// 通过Ws判断是否需要升级
        /// </summary>
        public string GetIsUpdate(DataSet ds)
        {
            string result = "false";
            try
            {
                // Any exception is swallowed, so callers receive "false" on failure.
                result = objUpdateWcf.ExecEspecialOperate("1", ds);
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// 本地插入最新的版本号
        /// </summary>
        public string InsertVersion()
        {
            string result = "false";
            DataSet data = new DataSet();
            // This is the same call GetServerVersin makes; its DataSet becomes the input of local
            // operation "3".
            DataSet data_Result = objUpdateWcf.ExecEspecialOperate2("2", data);
            result = objUpdate.ExecEspecialOperate("3", data_Result);
            return result;
        }
    }
}
