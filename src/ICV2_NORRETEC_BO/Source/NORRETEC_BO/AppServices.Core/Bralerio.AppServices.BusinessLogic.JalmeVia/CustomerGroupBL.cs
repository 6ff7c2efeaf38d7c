/*
 * Reads, saves and deletes customer groups with their member rows through one MasterDetailTables
 * keyed by customergroupid with customergroupmember as its detail table; MemberBL reaches the same
 * customergroupmember rows by memberid.
 */
using System.Data;

using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the customer group master, table customergroup, and its members, table customergroupmember
    ///</summary>
    public class CustomerGroupBL
    {
        MasterDetailTables customerGroupTables = null;

        public CustomerGroupBL(DataLib dataLib)
        {
            customerGroupTables = new MasterDetailTables(dataLib, "customergroup", "customergroupid", "groupcode", "groupname", "customergroupmember");
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            return customerGroupTables.GetMasterKeyData(sortColumn);
        }

        public DataRow GetMasterRow()
        {
            return customerGroupTables.GetMasterRow(null);
        }

        public DataRow GetMasterRow(object customerGroupID)
        {
            return customerGroupTables.GetMasterRow(customerGroupID);
        }

        /// <summary>
        /// For the empty member tables of a new group, pass null here.
        /// </summary>
        public DataSet GetDetailData(object customerGroupID)
        {
            return customerGroupTables.GetDetailData(customerGroupID);
        }

        public bool SaveMasterDetail(DataRow customerGroupRow, DataSet groupMembersData)
        {
            // Added member rows get this group's customergroupid; rows already saved keep theirs.
            return customerGroupTables.SaveMasterDetail(customerGroupRow, groupMembersData);
        }

        public bool DeleteMasterDetail(object customerGroupID)
        {
            // Also deletes every customergroupmember row of the group.
            return customerGroupTables.DeleteMasterDetail(customerGroupID);
        }
    }
}
