/*
 * Reads, saves and deletes organization branches with their contact rows through one
 * MasterDetailTables keyed by organizationbranchid with organizationbranchcontact as its detail
 * table.
 */
using System.Data;

using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the organization branch master, table organizationbranch, and its contacts, table organizationbranchcontact
    ///</summary>
    public class OrganizationBranchBL
    {
        MasterDetailTables organizationBranchTables = null;

        public OrganizationBranchBL(DataLib dataLib)
        {
            organizationBranchTables = new MasterDetailTables(dataLib, "organizationbranch", "organizationbranchid", "branchcode", "branchname", "organizationbranchcontact");
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            return organizationBranchTables.GetMasterKeyData(sortColumn);
        }

        public DataRow GetMasterRow(object organizationBranchID)
        {
            return organizationBranchTables.GetMasterRow(organizationBranchID);
        }

        public DataSet GetDetailData()
        {
            return organizationBranchTables.GetDetailData(null);
        }

        public DataSet GetDetailData(object organizationBranchID)
        {
            // Contacts are picked by organizationbranchid; OrganizationBranchContactBL keeps each
            // of them as its own master, keyed by contactid.
            return organizationBranchTables.GetDetailData(organizationBranchID);
        }

        public bool SaveMasterDetail(DataRow organizationBranchRow, DataSet organizationBranchContactData)
        {
            // Added contact rows get the branch's organizationbranchid; their telephones are not
            // saved here.
            return organizationBranchTables.SaveMasterDetail(organizationBranchRow, organizationBranchContactData);
        }

        public bool DeleteMasterDetail(object organizationBranchID)
        {
            // The contacts go first and the branch last, so the result tells only whether the
            // branch row itself was deleted.
            return organizationBranchTables.DeleteMasterDetail(organizationBranchID);
        }
    }
}
