/*
 * Reads, saves, deletes and looks up members with the customer group rows they belong to, through
 * one MasterDetailTables keyed by memberid with customergroupmember as its detail table.
 */
using System.Data;

using Bralerio.Shared;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the member master, table member, and the customer groups it is in, table customergroupmember
    ///</summary>
    public class MemberBL
    {
        MasterDetailTables memberTables = null;

        public MemberBL(DataLib dataLib)
        {
            memberTables = new MasterDetailTables(dataLib, "member", "memberid", "membercode", "membername", "customergroupmember");
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            return memberTables.GetMasterKeyData(sortColumn);
        }

        public DataRow GetMasterRow(object memberID)
        {
            return memberTables.GetMasterRow(memberID);
        }

        public DataSet GetDetailData()
        {
            return memberTables.GetDetailData(null);
        }

        public DataSet GetDetailData(object memberID)
        {
            // Picks the customergroupmember rows by memberid, the rows CustomerGroupBL picks by
            // customergroupid.
            return memberTables.GetDetailData(memberID);
        }

        public bool SaveMasterDetail(DataRow memberRow, DataSet groupMembersData)
        {
            return memberTables.SaveMasterDetail(memberRow, groupMembersData);
        }

        public bool DeleteMasterDetail(object memberID)
        {
            // Deleting a member also deletes all its customergroupmember rows, so it leaves every
            // group it was in.
            return memberTables.DeleteMasterDetail(memberID);
        }

        public DataSet GetLookUpViewData(DBParameters parameters)
        {
            // A null parameters value is replaced by a new DBParameters before filtering memberid,
            // membercode and membername.
            return memberTables.GetLookUpViewData(parameters);
        }
    }
}
