/*
 * Connects the extended master-detail interface for organization branch contacts to
 * OrganizationBranchContactBL. Unlike other bridges, the object arguments of the detail and
 * master-row reads are ProcessParameters, which are cast and stored in a field before being
 * forwarded. Each call creates a new business object over the stored DataLib and returns its
 * result unchanged. The parameterless GetMasterRow caches a blank row, so only its first call
 * reaches the business layer. Lookups return null and duplicate checks throw
 * NotSupportedException.
 */
using System;

using System.Data;

using Bralerio.Shared.DataAccess;

// Custom Using ...
using IBridge = Bralerio.AppServices.IBridge;
using IBridgeJalmeVia = Bralerio.AppServices.IBridge.JalmeVia;

using BLVMGold = Bralerio.AppServices.BusinessLogic.JalmeVia;
using Bralerio.Shared.Report;
using Bralerio.Shared;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia
{
    ///<summary>
	///Bridge Layer for Bralerio.AppServices.Interface.JalmeVia.Master.OrganizationContact
	///</summary>
    public class OrganizationBranchContactBridge : IBridgeJalmeVia.IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// Holds the blank contact row from GetMasterRow(). Its table supplies the schema for every
        /// later blank row once the business layer returns the first one.
        /// </summary>
        DataRow organizationBranchContactNewRow = null;
        /// <summary>
        /// The DataLib handed to every OrganizationBranchContactBL. It is set only in the
        /// constructor.
        /// </summary>
        DataLib dataLibrary = null;
        /// <summary>
        /// Holds the last ProcessParameters passed to either detail or master-row read. Each such
        /// call overwrites it. DeleteMasterDetail does not update it.
        /// </summary>
        ProcessParameters param = null;


        public OrganizationBranchContactBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IDEMasterDetailBridge Members

        public DataSet GetDetailData()
        {
            BLVMGold.OrganizationBranchContactBL organizationBranchContactBL = null;
            try
            {
                organizationBranchContactBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchContactBL(dataLibrary);
                return organizationBranchContactBL.GetDetailData();
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchContactBL = null;
            }
        }

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            // Throws NotSupportedException for every input.
            throw new NotSupportedException();
        }

        public DataSet GetDetailData(object parameters)
        {
            BLVMGold.OrganizationBranchContactBL organizationBranchContactBL = null;
            try
            {
                // The argument must be a ProcessParameters. Any other type makes the cast throw
                // InvalidCastException before a business object is created, and the stored field
                // is left as it was.
                param = (ProcessParameters)parameters;
                organizationBranchContactBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchContactBL(dataLibrary);
                return organizationBranchContactBL.GetDetailData(param);
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchContactBL = null;
            }
        }

        public DataRow GetMasterRow()
        {
            BLVMGold.OrganizationBranchContactBL organizationBranchContactBL = null;
            DataTable organizationBranchContactTable = null;
            try
            {
                if (organizationBranchContactNewRow == null)
                {
                    organizationBranchContactBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchContactBL(dataLibrary);
                    // Example: the first call asks OrganizationBranchContactBL for a row with null
                    // parameters and caches it. A second call calls NewRow on that row's table
                    // instead, giving a detached row with the same columns and default values.
                    organizationBranchContactNewRow = organizationBranchContactBL.GetMasterRow(null);
                }
                else
                {
                    organizationBranchContactTable = organizationBranchContactNewRow.Table;
                    // The new row replaces the cached one but shares its table, so the schema
                    // stays fixed after the first call.
                    organizationBranchContactNewRow = organizationBranchContactTable.NewRow();
                }
                return organizationBranchContactNewRow;
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchContactBL = null;
            }
        }

        public DataRow GetMasterRow(object parameters)
        {
            BLVMGold.OrganizationBranchContactBL organizationBranchContactBL = null;
            try
            {
                // Uses the same cast as the detail read. A wrong argument type throws
                // InvalidCastException, and a successful cast overwrites the stored parameters.
                param = (ProcessParameters)parameters;
                organizationBranchContactBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchContactBL(dataLibrary);
                return organizationBranchContactBL.GetMasterRow(param);
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchContactBL = null;
            }
        }

        public bool SaveMasterDetail(DataRow organizationBranchContactRow, DataSet organizationBranchContactTelephoneData)
        {
            BLVMGold.OrganizationBranchContactBL organizationBranchContactBL = null;
            try
            {
                organizationBranchContactBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchContactBL(dataLibrary);
                // Forwards the contact row and telephone DataSet in one call and returns the
                // boolean result unchanged.
                return organizationBranchContactBL.SaveMasterDetail(organizationBranchContactRow, organizationBranchContactTelephoneData);
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchContactBL = null;
            }
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            BLVMGold.OrganizationBranchContactBL organizationBranchContactBL = null;
            try
            {
                organizationBranchContactBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchContactBL(dataLibrary);
                // The sort column reaches the business layer unchanged. The key table is returned
                // as it is.
                return organizationBranchContactBL.GetMasterKeyData(sortColumn);
            }
            catch
            {

                throw;
            }
            finally
            {
                organizationBranchContactBL = null;
            }
        }

        public bool DeleteMasterDetail(object parameters)
        {
            BLVMGold.OrganizationBranchContactBL organizationBranchContactBL = null;
            try
            {
                organizationBranchContactBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.OrganizationBranchContactBL(dataLibrary);
                // Unlike the reads, this passes the argument uncast, so the business layer decides
                // what object it accepts.
                return organizationBranchContactBL.DeleteMasterDetail(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                organizationBranchContactBL = null;
            }
        }

        #endregion

        #region IDEMasterDetailBridgeExtended Members

        public DataSet GetLookUpViewData(Bralerio.Shared.DBParameters parameters)
        {
            // Returns null for any parameters. No lookup data is available through this bridge.
            return null;
        }

        #endregion
    }
}
