/*
 * Reads, saves and deletes relationship managers with the branch rows filed under each, handing
 * every call to one MasterDetailTables keyed by relationshipmanagerid, with
 * relationshipmanagerbranch as its one detail table.
 */
using System.Data;

using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the relationship manager master, table relationshipmanager, and the organization branches it serves, table relationshipmanagerbranch
    ///</summary>
    public class RelationshipManagerBL
    {
        MasterDetailTables relationshipManagerTables = null;

        public RelationshipManagerBL(DataLib dataLib)
        {
            // managercode and managername only name the columns GetMasterKeyData lists besides the
            // key.
            relationshipManagerTables = new MasterDetailTables(dataLib, "relationshipmanager", "relationshipmanagerid", "managercode", "managername", "relationshipmanagerbranch");
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            return relationshipManagerTables.GetMasterKeyData(sortColumn);
        }

        /// <summary>
        /// A null key gives a new, unsaved row to fill in.
        /// </summary>
        public DataRow GetMasterRow(object relationshipManagerID)
        {
            return relationshipManagerTables.GetMasterRow(relationshipManagerID);
        }

        /// <summary>
        /// Empty branch tables with the columns of relationshipmanagerbranch, ready for new rows.
        /// </summary>
        public DataSet GetDetailData()
        {
            return relationshipManagerTables.GetDetailData(null);
        }

        public DataSet GetDetailData(object relationshipManagerID)
        {
            return relationshipManagerTables.GetDetailData(relationshipManagerID);
        }

        public bool SaveMasterDetail(DataRow relationshipManagerRow, DataSet relationshipManagerData)
        {
            // Saved in one transaction; added branch rows get the manager's key first.
            return relationshipManagerTables.SaveMasterDetail(relationshipManagerRow, relationshipManagerData);
        }

        public bool DeleteMasterDetail(object relationshipManagerID)
        {
            return relationshipManagerTables.DeleteMasterDetail(relationshipManagerID);
        }
    }
}
