using System.Data;

using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the brandings of a sales channel, table saleschannelbranding; the sales channel itself is kept by SalesChannelBL
    ///</summary>
    public class SalesChannelBrandingBL
    {
        MasterDetailTables salesChannelBrandingTables = null;

        public SalesChannelBrandingBL(DataLib dataLib)
        {
            salesChannelBrandingTables = new MasterDetailTables(dataLib, null, "saleschannelid", null, null, "saleschannelbranding");
        }

        public DataSet GetDetailData(object salesChannelID)
        {
            return salesChannelBrandingTables.GetDetailData(salesChannelID);
        }

        public bool SaveMasterDetail(DataRow salesChannelRow, DataSet salesChannelBrandingData)
        {
            return salesChannelBrandingTables.SaveMasterDetail(salesChannelRow, salesChannelBrandingData);
        }
    }
}
