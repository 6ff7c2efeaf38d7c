using System;

using System.Data;

using Bralerio.Shared.DataAccess;

// Custom Using ...
using IBridge = Bralerio.AppServices.IBridge;
using IBridgeJalmeVia = Bralerio.AppServices.IBridge.JalmeVia;

using BLVMGold = Bralerio.AppServices.BusinessLogic.JalmeVia;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia
{
    ///<summary>
    ///Bridge Layer for Bralerio.AppServices.Interface.JalmeVia.Master.BankMaster
    ///</summary>
    public class BankMasterNewBridge : IBridgeJalmeVia.IDEMasterDetailBridge
    
    {
        DataRow bankBranchNewRow = null;
        DataLib dataLibrary = null;

        public BankMasterNewBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IDEMasterDetailBridge Members

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            throw new NotSupportedException();
        }

        public DataSet GetDetailData(object bankID)
        {
            BLVMGold.BankMasterBL bankbranchBL = null;
            try
            {
                bankbranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                return bankbranchBL.GetDetailData(bankID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankbranchBL = null;
            }
           
        }

        public DataSet GetDetailData()
        {
            BLVMGold.BankMasterBL bankbranchBL = null;
            try
            {
                bankbranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                return bankbranchBL.GetDetailData();
            }
            catch
            {
                throw;
            }
            finally
            {
                bankbranchBL = null;
            }
        }

        public DataRow GetMasterRow()
        {
            DataTable bankbranchTable = null;
            BLVMGold.BankMasterBL bankbranchBL = null;
            try
            {
                if (bankBranchNewRow == null)
                {
                    bankbranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                    bankBranchNewRow = bankbranchBL.GetMasterRow(null);
                }
                else
                {
                    bankbranchTable = bankBranchNewRow.Table;
                    bankBranchNewRow = bankbranchTable.NewRow();
                }
                return bankBranchNewRow;
            }
            catch
            {
                throw;
            }
            finally
            {
                bankbranchBL = null;
            }
        }

        public DataRow GetMasterRow(object bankID)
        {
            BLVMGold.BankMasterBL bankbranchBL = null;
            try
            {
                bankbranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                return bankbranchBL.GetMasterRow(bankID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankbranchBL = null;
            }
           
        }

        public bool SaveMasterDetail(DataRow bankRow, DataSet bankBranchData)
        {
            BLVMGold.BankMasterBL bankbranchBL = null;
            try
            {
                bankbranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                return bankbranchBL.SaveMasterDetail(bankRow, bankBranchData);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankbranchBL = null;
            }
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            BLVMGold.BankMasterBL bankbranchBL = null;
            try
            {
                bankbranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                return bankbranchBL.GetMasterKeyData(sortColumn);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankbranchBL = null;
            }
        }

        public bool DeleteMasterDetail(object bankID)
        {
            BLVMGold.BankMasterBL bankbranchBL = null;
            try
            {
                bankbranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                return bankbranchBL.DeleteMasterDetail(bankID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankbranchBL = null;
            }
        }

        #endregion
    }
}
