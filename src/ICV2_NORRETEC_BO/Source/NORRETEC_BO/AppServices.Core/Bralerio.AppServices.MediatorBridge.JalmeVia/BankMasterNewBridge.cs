/*
 * Connects the bank master-detail interface to BankMasterBL, the business class used here for bank
 * master rows and their branch details. Every supported call creates its own BankMasterBL over the
 * DataLib given at construction and returns that object's result unchanged. The parameterless
 * GetMasterRow keeps the blank row between calls: only the first call reaches BankMasterBL, and
 * later calls build rows from the cached row's table. CheckDuplicate always throws
 * NotSupportedException.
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
    ///Bridge Layer for Bralerio.AppServices.Interface.JalmeVia.Master.BankMaster
    ///</summary>
    public class BankMasterNewBridge : IBridgeJalmeVia.IDEMasterDetailBridge
    
    {
        /// <summary>
        /// Holds the blank bank row from GetMasterRow(). It stays null until that method gets a
        /// non-null row from BankMasterBL.
        /// </summary>
        DataRow bankNewRow = null;
        /// <summary>
        /// The data-access library handed to each BankMasterBL. It is set once in the constructor
        /// and never replaced.
        /// </summary>
        DataLib dataLibrary = null;

        public BankMasterNewBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }
        #region IDEMasterDetailBridge Members

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            // Always throws NotSupportedException, so callers must not use this bridge for
            // duplicate checks.
            throw new NotSupportedException();
        }

        public DataSet GetDetailData(object bankID)
        {
            BLVMGold.BankMasterBL bankMasterBL = null;
            try
            {
                bankMasterBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                return bankMasterBL.GetDetailData(bankID);
            }
            catch
            {
                // A bare throw passes the BankMasterBL exception up unchanged, keeping its stack
                // trace.
                throw;
            }
            finally
            {
                // Clears the local reference on both the success and the exception paths. No other
                // cleanup happens here.
                bankMasterBL = null;
            }
           
        }

        public DataSet GetDetailData()
        {
            BLVMGold.BankMasterBL bankMasterBL = null;
            try
            {
                bankMasterBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                return bankMasterBL.GetDetailData();
            }
            catch
            {
                throw;
            }
            finally
            {
                bankMasterBL = null;
            }
        }

        public DataRow GetMasterRow()
        {
            DataTable bankTable = null;
            BLVMGold.BankMasterBL bankMasterBL = null;
            try
            {
                // Example: a new bridge has a null field, so BankMasterBL.GetMasterRow(null)
                // supplies the row, which is cached. A second call calls NewRow on that row's
                // table and returns a fresh detached row with the same columns and default values.
                if (bankNewRow == null)
                {
                    bankMasterBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                    bankNewRow = bankMasterBL.GetMasterRow(null);
                }
                else
                {
                    bankTable = bankNewRow.Table;
                    // Each later row replaces the cached one. All of them come from the same
                    // DataTable, so they keep the first row's schema.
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
                bankMasterBL = null;
            }
        }

        public DataRow GetMasterRow(object bankID)
        {
            BLVMGold.BankMasterBL bankMasterBL = null;
            try
            {
                bankMasterBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                return bankMasterBL.GetMasterRow(bankID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankMasterBL = null;
            }
           
        }

        public bool SaveMasterDetail(DataRow bankRow, DataSet bankBranchData)
        {
            BLVMGold.BankMasterBL bankMasterBL = null;
            try
            {
                bankMasterBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                // Passes the bank row and its branch DataSet to BankMasterBL in one call and
                // returns the resulting flag unchanged.
                return bankMasterBL.SaveMasterDetail(bankRow, bankBranchData);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankMasterBL = null;
            }
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            BLVMGold.BankMasterBL bankMasterBL = null;
            try
            {
                bankMasterBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                // The sort column string goes to BankMasterBL as received. This bridge does not
                // check it.
                return bankMasterBL.GetMasterKeyData(sortColumn);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankMasterBL = null;
            }
        }

        public bool DeleteMasterDetail(object bankID)
        {
            BLVMGold.BankMasterBL bankMasterBL = null;
            try
            {
                bankMasterBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.BankMasterBL(dataLibrary);
                // Deletion of the bank and its details is left to BankMasterBL; this method only
                // returns its boolean outcome.
                return bankMasterBL.DeleteMasterDetail(bankID);
            }
            catch
            {
                throw;
            }
            finally
            {
                bankMasterBL = null;
            }
        }

        #endregion
    }
}
