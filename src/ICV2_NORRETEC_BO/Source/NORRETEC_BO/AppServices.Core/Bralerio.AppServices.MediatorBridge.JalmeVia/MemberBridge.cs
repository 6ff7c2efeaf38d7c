/*
 * Connects the extended master-detail interface for members to MemberBL. Each call creates a new
 * MemberBL over the DataLib given to the constructor and returns its result unchanged. All of
 * these calls pass through, including the lookup-view query. The parameterless GetMasterRow is the
 * one stateful method: its first call fetches a blank row from MemberBL, and later calls create
 * new rows from that row's table. CheckDuplicate always throws NotSupportedException, and every
 * other exception reaches the caller with its original stack.
 */
using System;

using System.Data;

using Bralerio.Shared.DataAccess;

// Custom Using ...
using IBridge = Bralerio.AppServices.IBridge;
using IBridgeJalmeVia = Bralerio.AppServices.IBridge.JalmeVia;

using BLVMGold = Bralerio.AppServices.BusinessLogic.JalmeVia;
using Bralerio.Shared.Report;


namespace Bralerio.AppServices.MediatorBridge.JalmeVia
{
    /// <summary>
    /// Bridge Layer for Bralerio.AppServices.Interface.JalmeVia.Master.Member.
    /// </summary>
    public class MemberBridge : IBridgeJalmeVia.IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// Holds the blank member row from GetMasterRow(). Its Table supplies the schema for each
        /// later blank row; it is null until MemberBL first returns a row.
        /// </summary>
        DataRow memberNewRow = null;
        /// <summary>
        /// The data-access library shared by each MemberBL. It is stored once at construction.
        /// </summary>
        DataLib dataLibrary = null;

        public MemberBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IDEMasterDetailBridge Members

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            // Throws NotSupportedException whatever arguments are given.
            throw new NotSupportedException();
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            BLVMGold.MemberBL memberBL = null;
            try
            {
                memberBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.MemberBL(dataLibrary);
                // The sort column reaches MemberBL unchanged. The returned key table comes
                // straight from it.
                return memberBL.GetMasterKeyData(sortColumn);
            }
            catch
            {
                throw;
            }
            finally
            {
                memberBL = null;
            }
        }

        public DataRow GetMasterRow(object memberID)
        {
            BLVMGold.MemberBL memberBL = null;
            try
            {
                memberBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.MemberBL(dataLibrary);
                return memberBL.GetMasterRow(memberID);
            }
            catch
            {
                throw;
            }
            finally
            {
                memberBL = null;
            }
        }

        public DataRow GetMasterRow()
        {
            BLVMGold.MemberBL memberBL = null;
            DataTable memberTable = null;
            try
            {
                // Example: for a new bridge the field is null, so MemberBL.GetMasterRow(null)
                // supplies and caches the row. On the next call MemberBL is skipped and NewRow on
                // the cached row's table gives a detached row with the same columns and default
                // values.
                if (memberNewRow == null)
                {
                    memberBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.MemberBL(dataLibrary);
                    memberNewRow = memberBL.GetMasterRow(null);
                }
                else
                {
                    memberTable = memberNewRow.Table;
                    // The new row replaces the cached one but keeps its table, so the schema never
                    // changes after the first call.
                    memberNewRow = memberTable.NewRow();
                }
                return memberNewRow;
            }
            catch
            {
                throw;
            }
            finally
            {
                memberBL = null;
            }
        }

        public DataSet GetDetailData(object memberID)
        {
            BLVMGold.MemberBL memberBL = null;
            try
            {
                memberBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.MemberBL(dataLibrary);
                return memberBL.GetDetailData(memberID);
            }
            catch
            {
                throw;
            }
            finally
            {
                memberBL = null;
            }
        }

        public DataSet GetDetailData()
        {
            BLVMGold.MemberBL memberBL = null;
            try
            {
                memberBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.MemberBL(dataLibrary);
                // Calls MemberBL's parameterless GetDetailData directly instead of passing a null
                // member ID.
                return memberBL.GetDetailData();
            }
            catch
            {
                throw;
            }
            finally
            {
                memberBL = null;
            }
        }

        public bool SaveMasterDetail(DataRow memberRow, DataSet groupMembersData)
        {
            BLVMGold.MemberBL memberBL = null;
            try
            {
                memberBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.MemberBL(dataLibrary);
                // Forwards the member row and group-membership DataSet to MemberBL in one call and
                // returns the boolean it reports.
                return memberBL.SaveMasterDetail(memberRow, groupMembersData);
            }
            catch
            {
                throw;
            }
            finally
            {
                memberBL = null;
            }
        }

        public bool DeleteMasterDetail(object memberID)
        {
            BLVMGold.MemberBL memberBL = null;
            try
            {
                memberBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.MemberBL(dataLibrary);
                // Leaves deletion of the member and its details to MemberBL and returns its
                // outcome unchanged.
                return memberBL.DeleteMasterDetail(memberID);
            }
            catch
            {
                throw;
            }
            finally
            {
                memberBL = null;
            }
        }

        #endregion

        #region IDEMasterDetailBridgeExtended Members

        public DataSet GetLookUpViewData(Bralerio.Shared.DBParameters parameters)
        {
            BLVMGold.MemberBL memberBL = null;
            try
            {
                memberBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.MemberBL(dataLibrary);
                // Passes the DBParameters to MemberBL unchanged, so filtering is decided by the
                // business layer.
                return memberBL.GetLookUpViewData(parameters);
            }
            catch
            {
                throw;
            }
            finally
            {
                memberBL = null;
            }
        }

        #endregion
    }
}
