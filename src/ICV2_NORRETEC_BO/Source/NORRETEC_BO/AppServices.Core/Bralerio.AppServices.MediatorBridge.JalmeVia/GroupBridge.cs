/*
 * Connects the extended master-detail interface for groups to GroupBL, including the lookup-view
 * query that some sibling bridges leave unimplemented. Each call builds a new GroupBL on the
 * shared DataLib and returns its answer unchanged. The parameterless GetMasterRow caches the blank
 * row: only its first call reaches GroupBL, and later calls create rows from that row's table.
 * CheckDuplicate is the only operation rejected outright.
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
    /// <summary>
    /// GroupBridge holds the DataLib and one cached blank row. Every business operation is carried
    /// out by a GroupBL created per call.
    /// </summary>
    public class GroupBridge : IBridgeJalmeVia.IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// Holds the blank group row from GetMasterRow(). It is null until the first non-null row
        /// comes back from GroupBL.
        /// </summary>
        DataRow groupNewRow = null;
        /// <summary>
        /// Passed to each GroupBL this bridge creates. It is assigned only by the constructor.
        /// </summary>
        DataLib dataLibrary = null;

        public GroupBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IDEMasterDetailBridge Members

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            // Throws NotSupportedException for every input.
            throw new NotSupportedException();
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            BLVMGold.GroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupBL(dataLibrary);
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

        public DataRow GetMasterRow(object groupID)
        {
            BLVMGold.GroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupBL(dataLibrary);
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

        public DataRow GetMasterRow()
        {
            DataTable groupTable = null;
            BLVMGold.GroupBL groupBL = null;
            try
            {
                // Example: the first call gets GroupBL.GetMasterRow(null) and caches the row. A
                // second call calls NewRow on the cached row's table, giving a new detached row
                // with the same columns and default values, without creating a GroupBL.
                if (groupNewRow == null)
                {
                    groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupBL(dataLibrary);
                    groupNewRow = groupBL.GetMasterRow(null);
                }
                else
                {
                    groupTable = groupNewRow.Table;
                    // Each new row replaces the cached one. They all share one table, so the
                    // schema source stays the same.
                    groupNewRow = groupTable.NewRow();
                }
                return groupNewRow;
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

        public DataSet GetDetailData(object groupID)
        {

            BLVMGold.GroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupBL(dataLibrary);
                return groupBL.GetDetailData(groupID);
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

        public DataSet GetDetailData()
        {

            BLVMGold.GroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupBL(dataLibrary);
                // Calls GroupBL's own parameterless GetDetailData instead of passing a null ID.
                return groupBL.GetDetailData();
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

        public bool SaveMasterDetail(DataRow groupRow, DataSet groupSaleChannelMappData)
        {
            BLVMGold.GroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupBL(dataLibrary);
                // The group row and the sale-channel mapping DataSet are saved by GroupBL in one
                // call. This method returns the boolean result it reports.
                return groupBL.SaveMasterDetail(groupRow, groupSaleChannelMappData);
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
            BLVMGold.GroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupBL(dataLibrary);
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

        /// <summary>
        /// Lies outside the region but still delegates: the DBParameters go to GroupBL unchanged,
        /// and its DataSet is returned as is.
        /// </summary>
        public DataSet GetLookUpViewData(Bralerio.Shared.DBParameters parameters)
        {
            BLVMGold.GroupBL groupBL = null;
            try
            {
                groupBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.GroupBL(dataLibrary);
                return groupBL.GetLookUpViewData(parameters);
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
    }
}
