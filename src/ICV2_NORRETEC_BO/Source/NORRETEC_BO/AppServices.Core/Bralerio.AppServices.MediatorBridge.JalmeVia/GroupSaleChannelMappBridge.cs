/*
 * Connects the extended master-detail interface for group sale-channel mappings to
 * GroupSaleChannelMappBL, but only for detail reads, saves, and deletes. Those three create a new
 * business object over the stored DataLib per call and return its result unchanged. All
 * master-row, key-list, lookup, and parameterless detail calls return null without any data
 * access. CheckDuplicate throws NotSupportedException.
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
    ///Bridge Layer for Bralerio.AppServices.Interface.JalmeVia.Master.GroupSaleChannelMapp
    ///</summary>
    public class GroupSaleChannelMappBridge : IBridgeJalmeVia.IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// The DataLib passed to every GroupSaleChannelMappBL this bridge creates. This class keeps
        /// no other state.
        /// </summary>
        DataLib dataLibrary = null;

        public GroupSaleChannelMappBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IDEMasterDetailBridge Members

        public DataSet GetLookUpViewData(Bralerio.Shared.DBParameters parameters)
        {
            // Returns null for any parameters, so callers must not expect lookup data from this
            // bridge.
            return null;
        }

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            throw new NotSupportedException();
        }

        public DataSet GetDetailData()
        {
            // Returns null without calling the business layer. Detail data is only available
            // through the overload that takes a group ID.
            return null;
        }

        public DataSet GetDetailData(object groupID)
        {
            BLVMGold.GroupSaleChannelMappBL groupSaleChannelMappBL = null;
            try
            {
                groupSaleChannelMappBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupSaleChannelMappBL(dataLibrary);
                return groupSaleChannelMappBL.GetDetailData(groupID);
            }
            catch
            {
                throw;
            }
            finally
            {
                groupSaleChannelMappBL = null;
            }
        }

        public DataRow GetMasterRow()
        {
            // Returns null, so no blank master row can be created through this bridge.
            return null;
        }

        public DataRow GetMasterRow(object groupID)
        {
            // Returns null for every group ID without reading data.
            return null;
        }

        public bool SaveMasterDetail(DataRow groupRow, DataSet groupSaleChannelMappData)
        {
            BLVMGold.GroupSaleChannelMappBL groupSaleChannelMappBL = null;
            try
            {
                groupSaleChannelMappBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupSaleChannelMappBL(dataLibrary);
                // Passes the group row and mapping DataSet to GroupSaleChannelMappBL and returns
                // its boolean result unchanged.
                return groupSaleChannelMappBL.SaveMasterDetail(groupRow, groupSaleChannelMappData);
            }
            catch
            {
                throw;
            }
            finally
            {
                groupSaleChannelMappBL = null;
            }
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            // Returns null regardless of the sort column, so callers must handle a missing key
            // list.
            return null;
        }

        public bool DeleteMasterDetail(object groupID)
        {
            BLVMGold.GroupSaleChannelMappBL groupSaleChannelMappBL = null;
            try
            {
                groupSaleChannelMappBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupSaleChannelMappBL(dataLibrary);
                // Deletes the mappings for the given group ID through the business layer and
                // returns its flag as is.
                return groupSaleChannelMappBL.DeleteMasterDetail(groupID);
            }
            catch
            {
                throw;
            }
            finally
            {
                groupSaleChannelMappBL = null;
            }
        }
        #endregion
    }
}
