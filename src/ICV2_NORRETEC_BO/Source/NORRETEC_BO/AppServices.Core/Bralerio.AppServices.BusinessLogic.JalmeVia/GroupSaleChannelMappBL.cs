using System.Data;

using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the sales channels of a group, table groupsalechannelmapp; the group itself is kept by GroupBL
    ///</summary>
    public class GroupSaleChannelMappBL
    {
        MasterDetailTables groupSaleChannelMappTables = null;

        public GroupSaleChannelMappBL(DataLib dataLib)
        {
            groupSaleChannelMappTables = new MasterDetailTables(dataLib, null, "groupid", null, null, "groupsalechannelmapp");
        }

        public DataSet GetDetailData(object groupID)
        {
            return groupSaleChannelMappTables.GetDetailData(groupID);
        }

        public bool SaveMasterDetail(DataRow groupRow, DataSet groupSaleChannelMappData)
        {
            return groupSaleChannelMappTables.SaveMasterDetail(groupRow, groupSaleChannelMappData);
        }

        public bool DeleteMasterDetail(object groupID)
        {
            return groupSaleChannelMappTables.DeleteMasterDetail(groupID);
        }
    }
}
