/*
 * Reads, saves and deletes branch contacts with their telephone rows through one
 * MasterDetailTables keyed by contactid, where organizationbranchid fills the code slot of the key
 * list.
 */
using System.Data;

using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the contact master, table organizationbranchcontact, and its telephones, table organizationbranchcontacttelephone.
    ///A contact is named by ProcessParameters holding its OrganizationBranchID and ContactID
    ///</summary>
    public class OrganizationBranchContactBL
    {
        MasterDetailTables contactTables = null;

        public OrganizationBranchContactBL(DataLib dataLib)
        {
            contactTables = new MasterDetailTables(dataLib, "organizationbranchcontact", "contactid", "organizationbranchid", "contactname", "organizationbranchcontacttelephone");
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            return contactTables.GetMasterKeyData(sortColumn);
        }

        public DataRow GetMasterRow(ProcessParameters parameters)
        {
            // Each parameter becomes an equality on the column its name gives in lower case, so
            // OrganizationBranchID and ContactID must both match; null parameters give a new row.
            return contactTables.FindMasterRow(parameters);
        }

        public DataSet GetDetailData()
        {
            return contactTables.GetDetailData(null);
        }

        public DataSet GetDetailData(ProcessParameters parameters)
        {
            // Only ContactID picks the telephones; null parameters give empty telephone tables.
            return contactTables.GetDetailData(parameters == null ? null : parameters["ContactID"]);
        }

        public bool SaveMasterDetail(DataRow contactRow, DataSet contactTelephoneData)
        {
            return contactTables.SaveMasterDetail(contactRow, contactTelephoneData);
        }

        public bool DeleteMasterDetail(object parameters)
        {
            ProcessParameters contact = (ProcessParameters)parameters;
            // The contact must match both IDs before anything is deleted, so a ContactID under
            // another branch returns false.
            return contactTables.FindMasterRow(contact) != null && contactTables.DeleteMasterDetail(contact["ContactID"]);
        }
    }
}
