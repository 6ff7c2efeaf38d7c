/*
 * Reads, saves and deletes banks with their branch rows through one MasterDetailTables keyed by
 * bankid; BankMasterBL adds nothing to it.
 */
using System.Data;

using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the bank master, table bank, and its branches, table bankbranch
    ///</summary>
    public class BankBL
    {
        MasterDetailTables bankTables = null;

        public BankBL(DataLib dataLib)
        {
            bankTables = new MasterDetailTables(dataLib, "bank", "bankid", "bankcode", "bankname", "bankbranch");
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            // Lists bankid, bankcode and bankname of every bank, sorted by sortColumn as a
            // DataView sort string, such as "bankname DESC".
            return bankTables.GetMasterKeyData(sortColumn);
        }

        public DataRow GetMasterRow(object bankID)
        {
            return bankTables.GetMasterRow(bankID);
        }

        public DataSet GetDetailData()
        {
            return bankTables.GetDetailData(null);
        }

        public DataSet GetDetailData(object bankID)
        {
            return bankTables.GetDetailData(bankID);
        }

        public bool SaveMasterDetail(DataRow bankRow, DataSet bankBranchData)
        {
            return bankTables.SaveMasterDetail(bankRow, bankBranchData);
        }

        public bool DeleteMasterDetail(object bankID)
        {
            // Deletes the bankbranch rows of that bankid, then the bank, in one transaction; a
            // missing bank returns false.
            return bankTables.DeleteMasterDetail(bankID);
        }
    }
}
