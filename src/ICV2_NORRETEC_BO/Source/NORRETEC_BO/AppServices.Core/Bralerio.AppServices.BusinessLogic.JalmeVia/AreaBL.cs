/*
 * Reads, saves and deletes areas with their sub areas, passing each call to one MasterDetailTables
 * keyed by areaid with subarea as its only detail table.
 */
using System.Data;

using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the area master, table area, and its sub areas, table subarea
    ///</summary>
    public class AreaBL
    {
        MasterDetailTables areaTables = null;

        public AreaBL(DataLib dataLib)
        {
            areaTables = new MasterDetailTables(dataLib, "area", "areaid", "areacode", "areaname", "subarea");
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            return areaTables.GetMasterKeyData(sortColumn);
        }

        public DataRow GetMasterRow(object areaID)
        {
            // A null areaID gives a new, unsaved area row; an unknown one gives null.
            return areaTables.GetMasterRow(areaID);
        }

        public DataSet GetDetailData()
        {
            return areaTables.GetDetailData(null);
        }

        public DataSet GetDetailData(object areaID)
        {
            return areaTables.GetDetailData(areaID);
        }

        public bool SaveMasterDetail(DataRow areaRow, DataSet subAreaData)
        {
            // If the area row was never added to its table it is added first; once saved, its
            // areaid is copied into each added sub area row.
            return areaTables.SaveMasterDetail(areaRow, subAreaData);
        }

        public bool DeleteMasterDetail(object areaID)
        {
            return areaTables.DeleteMasterDetail(areaID);
        }
    }
}
