/*
 * Reads, saves, deletes and looks up groups, table groups, with their sales channel rows in
 * groupsalechannelmapp, through one MasterDetailTables keyed by groupid.
 */
using System.Data;

using Bralerio.Shared;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the group master, table groups, and its sales channels, table groupsalechannelmapp
    ///</summary>
    public class GroupBL
    {
        MasterDetailTables groupTables = null;

        public GroupBL(DataLib dataLib)
        {
            groupTables = new MasterDetailTables(dataLib, "groups", "groupid", "groupcode", "groupname", "groupsalechannelmapp");
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            // Sorting happens in memory on the fetched groupid, groupcode and groupname columns,
            // after the database's own order by groupid.
            return groupTables.GetMasterKeyData(sortColumn);
        }

        public DataRow GetMasterRow(object groupID)
        {
            return groupTables.GetMasterRow(groupID);
        }

        public DataSet GetDetailData()
        {
            return groupTables.GetDetailData(null);
        }

        public DataSet GetDetailData(object groupID)
        {
            return groupTables.GetDetailData(groupID);
        }

        public bool SaveMasterDetail(DataRow groupRow, DataSet groupSaleChannelMappData)
        {
            // GroupSaleChannelMappBL saves the same groupsalechannelmapp rows without a group
            // table; here the group row is saved first so its groupid can go into the added rows.
            return groupTables.SaveMasterDetail(groupRow, groupSaleChannelMappData);
        }

        public bool DeleteMasterDetail(object groupID)
        {
            return groupTables.DeleteMasterDetail(groupID);
        }

        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            return groupTables.GetLookUpViewData(parameters);
        }
    }
}
