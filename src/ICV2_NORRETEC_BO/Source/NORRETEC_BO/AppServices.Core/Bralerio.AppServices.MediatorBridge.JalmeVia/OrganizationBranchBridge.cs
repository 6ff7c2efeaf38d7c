/*
 * Connects the extended master-detail interface for organization branches to OrganizationBranchBL.
 * Detail reads, master rows, key lists, saves, and deletes each create a new OrganizationBranchBL
 * over the stored DataLib and return its result unchanged. The parameterless GetMasterRow caches a
 * blank row: only its first call goes to the business layer, and later calls build rows from that
 * row's table. GetLookUpViewData returns null and CheckDuplicate throws NotSupportedException.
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
	///Bridge Layer for Bralerio.AppServices.Interface.JalmeVia.Master.OrganizationBranch
	///</summary>
    public class OrganizationBranchBridge : IBridgeJalmeVia.IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// Holds the blank branch row handed out by GetMasterRow(). It is null until
        /// OrganizationBranchBL first supplies a row.
        /// </summary>
        DataRow organizationBranchNewRow = null;
        /// <summary>
        /// The DataLib passed to every OrganizationBranchBL this bridge creates. Only the
        /// constructor assigns it.
        /// </summary>
        DataLib dataLibrary = null;

        public OrganizationBranchBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IDEMasterDetailBridge Members

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            // Always throws NotSupportedException, so duplicate checks must be done elsewhere.
            throw new NotSupportedException();
        }

        public DataSet GetDetailData()
        {
            BLVMGold.OrganizationBranchBL organizationBranchBL = null;
            try
            {
                organizationBranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchBL(dataLibrary);
                // Uses the business layer's parameterless GetDetailData. No branch ID is involved.
                return organizationBranchBL.GetDetailData();
            }
            catch
            {
                // Rethrows unchanged, so callers see the OrganizationBranchBL exception and its
                // stack.
                throw;
            }
            finally
            {
                organizationBranchBL = null;
            }
        }

        public DataSet GetDetailData(object organizationBranchID)
        {
            BLVMGold.OrganizationBranchBL organizationBranchBL = null;
            try
            {
                organizationBranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchBL(dataLibrary);
                return organizationBranchBL.GetDetailData(organizationBranchID);
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchBL = null;
            }
        }

        public DataRow GetMasterRow()
        {
            BLVMGold.OrganizationBranchBL organizationBranchBL = null;
            DataTable organizationBranchTable = null;
            try
            {
                // Example: the first call finds the field null and caches
                // OrganizationBranchBL.GetMasterRow(null). A second call calls NewRow on that
                // row's table instead, returning a detached row with the same columns and default
                // values.
                if (organizationBranchNewRow == null)
                {
                    organizationBranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchBL(dataLibrary);
                    organizationBranchNewRow = organizationBranchBL.GetMasterRow(null);
                }
                else
                {
                    organizationBranchTable = organizationBranchNewRow.Table;
                    // The new row becomes the cached one. Since it belongs to the same table,
                    // later calls keep the first row's schema.
                    organizationBranchNewRow = organizationBranchTable.NewRow();
                }
                return organizationBranchNewRow;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Clears only the local reference, on both the return and the throw paths.
                organizationBranchBL = null;
            }
        }

        public DataRow GetMasterRow(object organizationBranchID)
        {
            BLVMGold.OrganizationBranchBL organizationBranchBL = null;
            try
            {
                organizationBranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchBL(dataLibrary);
                return organizationBranchBL.GetMasterRow(organizationBranchID);
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchBL = null;
            }
        }

        public bool SaveMasterDetail(DataRow organizationBranchRow, DataSet organizationBranchContactData)
        {
            BLVMGold.OrganizationBranchBL organizationBranchBL = null;
            try
            {
                organizationBranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchBL(dataLibrary);
                // Forwards the branch row and its contact DataSet together and returns the boolean
                // OrganizationBranchBL reports.
                return organizationBranchBL.SaveMasterDetail(organizationBranchRow, organizationBranchContactData);
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchBL = null;
            }
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            BLVMGold.OrganizationBranchBL organizationBranchBL = null;
            try
            {
                organizationBranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchBL(dataLibrary);
                // The sort column goes to the business layer as received. The key table returned
                // is not changed.
                return organizationBranchBL.GetMasterKeyData(sortColumn);
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchBL = null;
            }
        }

        public bool DeleteMasterDetail(object organizationBranchID)
        {
            BLVMGold.OrganizationBranchBL organizationBranchBL = null;
            try
            {
                organizationBranchBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchBL(dataLibrary);
                // Deletion of the branch and its details is handled by OrganizationBranchBL; this
                // method returns its result directly.
                return organizationBranchBL.DeleteMasterDetail(organizationBranchID);
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchBL = null;
            }
        }

        #endregion


        #region IDEMasterDetailBridgeExtended Members

        public DataSet GetLookUpViewData(Bralerio.Shared.DBParameters parameters)
        {
            // Returns null for any parameters without reaching the business layer.
            return null;
        }

        #endregion
    }
}
