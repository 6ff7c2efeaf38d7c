/*
 * Connects the extended master-detail interface for customer groups to CustomerGroupBL. Each
 * method creates a new CustomerGroupBL over the stored DataLib, forwards the call, and returns the
 * result unchanged. Unlike the bridges that cache a blank row, this class keeps no row between
 * calls, so every GetMasterRow() goes to the business layer. GetLookUpViewData returns null and
 * CheckDuplicate throws NotSupportedException.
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
	///Bridge Layer for Bralerio.AppServices.Interface.JalmeVia.Master.Group
	///</summary>
    public class CustomerGroupBridge : IBridgeJalmeVia.IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// The DataLib given to every CustomerGroupBL this bridge creates. It is the only state
        /// this class holds.
        /// </summary>
        DataLib dataLibrary = null;

        public CustomerGroupBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IDEMasterDetailBridge Members

        public DataSet GetLookUpViewData(Bralerio.Shared.DBParameters parameters)
        {
            
            // Returns null for any parameters without reaching the business layer, so callers must
            // handle a null lookup set.
            return null;
        }

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            // Always throws NotSupportedException, so duplicate checks are not available through
            // this bridge.
            throw new NotSupportedException();
        }

        public DataSet GetDetailData(object groupID)
        {
            BLVMGold.CustomerGroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.CustomerGroupBL(dataLibrary);
                return groupBL.GetDetailData(groupID);
            }
            catch
            {
                // Rethrows the CustomerGroupBL exception unchanged, keeping the original stack.
                throw;
            }
            finally
            {
                groupBL = null;
            }
        }

        public DataSet GetDetailData()
        {
            BLVMGold.CustomerGroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.CustomerGroupBL(dataLibrary);
                // The parameterless form passes a null group ID to the one-argument business
                // method, so CustomerGroupBL decides what data a missing ID returns.
                return groupBL.GetDetailData(null);
            }
            catch
            {
                throw;
            }
            finally
            {
                groupBL = null;
            }
        }

        public DataRow GetMasterRow()
        {            
            BLVMGold.CustomerGroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.CustomerGroupBL(dataLibrary);
                // Calls CustomerGroupBL's parameterless GetMasterRow on every call. Nothing is
                // cached, so two calls may return rows from different tables.
                return groupBL.GetMasterRow();                
            }
            catch
            {
                throw;
            }
            finally
            {
                groupBL = null;
            }
        }

        public DataRow GetMasterRow(object groupID)
        {
            BLVMGold.CustomerGroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.CustomerGroupBL(dataLibrary);
                return groupBL.GetMasterRow(groupID);
            }
            catch
            {
                throw;
            }
            finally
            {
                groupBL = null;
            }
        }

        public bool SaveMasterDetail(DataRow customerGroupRow, DataSet groupMembersData)
        {
            BLVMGold.CustomerGroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.CustomerGroupBL(dataLibrary);
                // Forwards the group row and members DataSet together to CustomerGroupBL and
                // returns its boolean result unchanged.
                return groupBL.SaveMasterDetail(customerGroupRow, groupMembersData);
            }
            catch
            {
                throw;
            }
            finally
            {
                groupBL = null;
            }
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            BLVMGold.CustomerGroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.CustomerGroupBL(dataLibrary);
                return groupBL.GetMasterKeyData(sortColumn);
            }
            catch
            {
                throw;
            }
            finally
            {
                groupBL = null;
            }
        }

        public bool DeleteMasterDetail(object groupID)
        {
            BLVMGold.CustomerGroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.CustomerGroupBL(dataLibrary);
                return groupBL.DeleteMasterDetail(groupID);
            }
            catch
            {
                throw;
            }
            finally
            {
                groupBL = null;
            }
        }

        #endregion
    }
}
