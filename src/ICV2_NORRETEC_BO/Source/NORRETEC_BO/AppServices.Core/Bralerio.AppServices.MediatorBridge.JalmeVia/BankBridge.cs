/*
 * Connects the bank master-detail interface to BankBL by building a new BankBL over the stored
 * DataLib for each call and returning its result directly. The instance remembers one thing
 * between calls: the blank bank row from the parameterless GetMasterRow. Only the first such call
 * goes to BankBL; later calls create rows from that row's table. CheckDuplicate is not supported,
 * and every other failure comes back from BankBL unchanged.
 */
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
    ///Bridge Layer for the bank master
    ///</summary>
    public class BankBridge : IBridgeJalmeVia.IDEMasterDetailBridge
    {
        /// <summary>
        /// Holds the most recent blank bank row. Because it is per-instance, reusing the same
        /// bridge is what lets later blank rows skip the business layer.
        /// </summary>
        DataRow bankNewRow = null;
        /// <summary>
        /// The data-access library shared by each BankBL this bridge creates. It is set only in the
        /// constructor.
        /// </summary>
        DataLib dataLibrary = null;

        public BankBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IDEMasterDetailBridge Members

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            // Unconditionally throws NotSupportedException, whatever the inventory ID and
            // reference number are.
            throw new NotSupportedException();
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            BLVMGold.BankBL bankBL = null;
            try
            {
                bankBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankBL(dataLibrary);
                return bankBL.GetMasterKeyData(sortColumn);
            }
            catch
            {
                // Rethrows without wrapping, so the caller receives the BankBL exception type and
                // stack.
                throw;
            }
            finally
            {
                bankBL = null;
            }
        }

        public DataRow GetMasterRow(object bankID)
        {
            BLVMGold.BankBL bankBL = null;
            try
            {
                bankBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankBL(dataLibrary);
                return bankBL.GetMasterRow(bankID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankBL = null;
            }
        }

        public DataRow GetMasterRow()
        {
            DataTable bankTable = null;
            BLVMGold.BankBL bankBL = null;
            try
            {
                // The first call asks BankBL for a row with a null bank ID. Every later call calls
                // NewRow on that row's DataTable instead. The new row has the same schema and
                // column defaults but is not yet added to the table.
                if (bankNewRow == null)
                {
                    bankBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankBL(dataLibrary);
                    bankNewRow = bankBL.GetMasterRow(null);
                }
                else
                {
                    bankTable = bankNewRow.Table;
                    // The new row replaces the cached one, but both share one table, so the schema
                    // source stays the same for every later call.
                    bankNewRow = bankTable.NewRow();
                }
                return bankNewRow;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs after both return and throw. It only drops the local BankBL reference.
                bankBL = null;
            }
        }

        public DataSet GetDetailData(object bankID)
        {
           
            BLVMGold.BankBL bankBL = null;
            try
            {
                bankBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankBL(dataLibrary);
                return bankBL.GetDetailData(bankID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankBL = null;
            }
        }

        public DataSet GetDetailData()
        {
           
            BLVMGold.BankBL bankBL = null;
            try
            {
                bankBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankBL(dataLibrary);
                return bankBL.GetDetailData();
            }
            catch
            {
                throw;
            }
            finally
            {
                bankBL = null;
            }
        }

        public bool SaveMasterDetail(DataRow bankRow, DataSet bankBranchData)
        {
            BLVMGold.BankBL bankBL = null;
            try
            {
                bankBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankBL(dataLibrary);
                // Passes the bank row and branch DataSet together to BankBL and returns its
                // boolean result as it is.
                return bankBL.SaveMasterDetail(bankRow, bankBranchData);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankBL = null;
            }
        }

        public bool DeleteMasterDetail(object bankID)
        {
            BLVMGold.BankBL bankBL = null;
            try
            {
                bankBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankBL(dataLibrary);
                return bankBL.DeleteMasterDetail(bankID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankBL = null;
            }
        }

        #endregion
    }
}
