/*
 * Checks the rules the bridges' jobs rest on: updates and detail deletes on a reopened master,
 * rollback when a detail row fails, sorting of key data, narrowing of look-ups, masters that don't
 * exist, and mapping rows saved with no master row. The helpers Unique, AddDetailRows and
 * NewMaster come from BridgeTests by a static import.
 */
using System.Data;
using System.Linq;

using Bralerio.AppServices.MediatorBridge.JalmeVia;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Npgsql;
using Xunit;

using static Bralerio.Bridges.Tests.BridgeTests;

namespace Bralerio.Bridges.Tests
{
    ///<summary>
    ///The rules that the bridges' jobs rest on
    ///</summary>
    public class MasterDetailRuleTests
    {
        readonly DataLib dataLib = new DataLib();

        [Fact]
        public void SavingAnOpenedMasterUpdatesItAndDeletesTheDetailRowsRemoved()
        {
            AreaBridge areaBridge = new AreaBridge(dataLib);
            object areaID = NewMaster(areaBridge, "areaid", "areaname");
            DataSet subAreaData = areaBridge.GetDetailData(areaID);
            AddDetailRows(subAreaData.Tables[0], "subareaname", "Harbour", "Old Town");
            // The master row passed is reopened and unchanged, so this save only inserts the two
            // sub-areas.
            areaBridge.SaveMasterDetail(areaBridge.GetMasterRow(areaID), subAreaData);

            DataRow areaRow = areaBridge.GetMasterRow(areaID);
            // Rows read back are unchanged; setting a column marks the area row modified, so the
            // next save updates it.
            areaRow["areaname"] = "Renamed";
            subAreaData = areaBridge.GetDetailData(areaID);
            // Marks the first sub-area, Harbour, as deleted, so the save removes it and leaves Old
            // Town alone.
            subAreaData.Tables[0].Rows[0].Delete();
            Assert.True(areaBridge.SaveMasterDetail(areaRow, subAreaData));

            Assert.Equal("Renamed", areaBridge.GetMasterRow(areaID)["areaname"]);
            Assert.Equal("Old Town", areaBridge.GetDetailData(areaID).Tables[0].Rows.Cast<DataRow>().Single()["subareaname"]);
        }

        [Fact]
        public void ADetailRowBreakingNotNullThrowsAndLeavesTheNewMasterUnsaved()
        {
            BankBridge bankBridge = new BankBridge(dataLib);
            DataRow bankRow = bankBridge.GetMasterRow();
            bankRow["bankname"] = Unique("bankname");
            DataSet branchData = bankBridge.GetDetailData();
            // The null branch name breaks a NOT NULL column, so the second detail insert fails.
            AddDetailRows(branchData.Tables[0], "branchname", "Main Street", null);

            // The bank row is inserted before the failing branch within the same transaction,
            // which commits only when the save returns.
            Assert.Throws<PostgresException>(() => bankBridge.SaveMasterDetail(bankRow, branchData));
            // Checked by the unique name: after the rollback no bank carries it.
            Assert.DoesNotContain(bankRow["bankname"], bankBridge.GetMasterKeyData("bankname").AsEnumerable().Select(keyRow => keyRow["bankname"]));
        }

        [Fact]
        public void KeyDataIsSortedByTheColumnAsked()
        {
            AreaBridge areaBridge = new AreaBridge(dataLib);
            string name = Unique("area");
            // Saved as B then A, so a result that merely followed insertion order would fail the
            // first check.
            foreach (string code in new[] { "B", "A" })
            {
                DataRow areaRow = areaBridge.GetMasterRow();
                areaRow["areacode"] = code;
                areaRow["areaname"] = name;
                areaBridge.SaveMasterDetail(areaRow, areaBridge.GetDetailData());
            }

            // The shared unique name picks these two areas out of all the key data.
            Assert.Equal(new object[] { "A", "B" }, areaBridge.GetMasterKeyData("areacode").AsEnumerable()
                .Where(keyRow => name.Equals(keyRow["areaname"])).Select(keyRow => keyRow["areacode"]));
            // The sort text goes to the view as given, so a direction such as DESC works too.
            Assert.Equal(new object[] { "B", "A" }, areaBridge.GetMasterKeyData("areacode DESC").AsEnumerable()
                .Where(keyRow => name.Equals(keyRow["areaname"])).Select(keyRow => keyRow["areacode"]));
        }

        [Fact]
        public void LookUpIsNarrowedByEachParameterAndGivesAllWithoutOne()
        {
            GroupBridge groupBridge = new GroupBridge(dataLib);
            object groupID = NewMaster(groupBridge, "groupid", "groupname");
            object otherGroupID = NewMaster(groupBridge, "groupid", "groupname");
            object groupName = groupBridge.GetMasterRow(groupID)["groupname"];

            // The group name is unique, so exactly one row matches.
            DataTable lookUpData = groupBridge.GetLookUpViewData(new DBParameters { { "groupname", groupName } }).Tables[0];
            Assert.Equal(groupID, lookUpData.Rows.Cast<DataRow>().Single()["groupid"]);
            // Every parameter must match: the first group's name with the other group's id selects
            // nothing.
            Assert.Empty(groupBridge.GetLookUpViewData(new DBParameters { { "groupname", groupName }, { "groupid", otherGroupID } }).Tables[0].Rows);
            // With no parameters the look-up gives all groups.
            Assert.Contains(otherGroupID, groupBridge.GetLookUpViewData(null).Tables[0].AsEnumerable().Select(lookUpRow => lookUpRow["groupid"]));
        }

        [Fact]
        public void AMasterThatIsNotThereIsNotOpenedNorDeleted()
        {
            MemberBridge memberBridge = new MemberBridge(dataLib);
            // No member is taken to hold the key -1, so the read is null and the delete removes
            // nothing, giving false.
            Assert.Null(memberBridge.GetMasterRow(-1));
            Assert.False(memberBridge.DeleteMasterDetail(-1));

            object branchID = NewMaster(new OrganizationBranchBridge(dataLib), "organizationbranchid", "branchname");
            OrganizationBranchContactBridge contactBridge = new OrganizationBranchContactBridge(dataLib);
            DataRow contactRow = contactBridge.GetMasterRow();
            contactRow["organizationbranchid"] = branchID;
            contactRow["contactname"] = "Ann";
            contactBridge.SaveMasterDetail(contactRow, contactBridge.GetDetailData());
            // A real contact id under a branch id of -1: both values must match, so the contact is
            // neither found nor deleted.
            ProcessParameters otherBranchContact = new ProcessParameters { { "OrganizationBranchID", -1 }, { "ContactID", contactRow["contactid"] } };
            Assert.Null(contactBridge.GetMasterRow(otherBranchContact));
            Assert.False(contactBridge.DeleteMasterDetail(otherBranchContact));
        }

        [Fact]
        public void MappingRowsThatHoldTheirGroupAreSavedWithoutAGroupRow()
        {
            object groupID = NewMaster(new GroupBridge(dataLib), "groupid", "groupname");
            GroupSaleChannelMappBridge mappingBridge = new GroupSaleChannelMappBridge(dataLib);
            DataSet mappingData = mappingBridge.GetDetailData(groupID);
            DataRow mappingRow = mappingData.Tables[0].NewRow();
            mappingRow["groupid"] = groupID;
            mappingRow["saleschannelid"] = NewMaster(new SalesChannelBridge(dataLib), "saleschannelid", "saleschannelname");
            mappingData.Tables[0].Rows.Add(mappingRow);

            // With no master row, nothing is copied into the added rows; they are saved with the
            // group key they already hold.
            Assert.True(mappingBridge.SaveMasterDetail(null, mappingData));
            Assert.Single(mappingBridge.GetDetailData(groupID).Tables[0].Rows);
        }
    }
}
