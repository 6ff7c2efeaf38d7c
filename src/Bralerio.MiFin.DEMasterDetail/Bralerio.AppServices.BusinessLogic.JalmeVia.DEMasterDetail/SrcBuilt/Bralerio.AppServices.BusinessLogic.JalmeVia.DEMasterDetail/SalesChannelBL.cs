/*
 * Reads, saves, deletes and looks up sales channels with their telephone rows, passing each call
 * to one MasterDetailTables keyed by saleschannelid with saleschanneltelephone as its detail
 * table.
 */
using System.Data;

using Bralerio.Shared;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the sales channel master, table saleschannel, and its telephones, table saleschanneltelephone
    ///</summary>
    public class SalesChannelBL
    {
        MasterDetailTables salesChannelTables = null;

        public SalesChannelBL(DataLib dataLib)
        {
            salesChannelTables = new MasterDetailTables(dataLib, "saleschannel", "saleschannelid", "saleschannelcode", "saleschannelname", "saleschanneltelephone");
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            return salesChannelTables.GetMasterKeyData(sortColumn);
        }

        /// <summary>
        /// A new, unsaved channel row, the same as GetMasterRow(null).
        /// </summary>
        public DataRow GetMasterRow()
        {
            return salesChannelTables.GetMasterRow(null);
        }

        public DataRow GetMasterRow(object salesChannelID)
        {
            return salesChannelTables.GetMasterRow(salesChannelID);
        }

        public DataSet GetDetailData()
        {
            return salesChannelTables.GetDetailData(null);
        }

        public DataSet GetDetailData(object salesChannelID)
        {
            return salesChannelTables.GetDetailData(salesChannelID);
        }

        public bool SaveMasterDetail(DataRow salesChannelRow, DataSet salesChannelTelephoneData)
        {
            // Added telephone rows take the channel's key, new or old, inside the same transaction
            // as the channel.
            return salesChannelTables.SaveMasterDetail(salesChannelRow, salesChannelTelephoneData);
        }

        public bool DeleteMasterDetail(object salesChannelID)
        {
            // Telephones go first, then the channel; true only when the channel's own delete
            // removed a row.
            return salesChannelTables.DeleteMasterDetail(salesChannelID);
        }

        /// <summary>
        /// Only saleschannelid, saleschannelcode and saleschannelname come back, filtered by the
        /// parameters; null ones are replaced by a new DBParameters.
        /// </summary>
        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            return salesChannelTables.GetLookUpViewData(parameters);
        }
    }
}
