/*
 * Runs each master-detail bridge through the round trip a screen makes, against the database the
 * DataLib connection string names. SaveOpenDelete saves a new master with detail rows, finds its
 * key among the key data, reopens master and details, then deletes them and checks both are gone.
 * Where a bridge's detail rows hold the keys of other masters, NewMaster first saves those masters
 * through their own bridge, so the rows hold keys that exist. The contact, mapping and branding
 * bridges take other keys or master rows, so their tests walk the steps themselves.
 */
using System;
using System.Data;
using System.Linq;

using Bralerio.AppServices.IBridge.JalmeVia;
using Bralerio.AppServices.MediatorBridge.JalmeVia;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.Report;
using Xunit;

namespace Bralerio.Bridges.Tests
{
    ///<summary>
    ///Each bridge as a screen uses it: a new master with two detail rows saved, found among the keys, opened again and deleted
    ///</summary>
    public class BridgeTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own DataLib and its own
        /// transaction state.
        /// </summary>
        readonly DataLib dataLib = new DataLib();

        internal static string Unique(string name)
        {
            // The "N" format gives 32 hex digits with no dashes; eight of them, as in "bankname
            // 1a2b3c4d", keep names from matching rows that earlier runs left in the shared
            // database.
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Adds one new row for each value, setting only that column; the save fills in the key
        /// column and whatever else the row needs.
        /// </summary>
        internal static void AddDetailRows(DataTable detailTable, string column, params object[] values)
        {
            foreach (object value in values)
            {
                DataRow detailRow = detailTable.NewRow();
                detailRow[column] = value;
                detailTable.Rows.Add(detailRow);
            }
        }

        ///<summary>
        ///Saves a new master named name with no detail rows, through its bridge, and gives its key
        ///</summary>
        internal static object NewMaster(IDEMasterDetailBridge bridge, string key, string name)
        {
            // The row given for no key is new and unsaved, so the save inserts it.
            DataRow masterRow = bridge.GetMasterRow();
            masterRow[name] = Unique(name);
            // Empty detail tables, so only the master row is written.
            Assert.True(bridge.SaveMasterDetail(masterRow, bridge.GetDetailData()));
            // Read after the save, since the insert gives the row back with the key the database
            // assigned.
            return masterRow[key];
        }

        static void SaveOpenDelete(IDEMasterDetailBridge bridge, string key, string name, string detailColumn, params object[] detailValues)
        {
            DataRow masterRow = bridge.GetMasterRow();
            string masterName = Unique(name);
            masterRow[name] = masterName;
            DataSet detailData = bridge.GetDetailData();
            AddDetailRows(detailData.Tables[0], detailColumn, detailValues);

            Assert.True(bridge.SaveMasterDetail(masterRow, detailData));
            object masterID = masterRow[key];
            // Every added detail row must now hold the master's new key, copied in by the save
            // after the master was inserted.
            Assert.All(detailData.Tables[0].AsEnumerable(), detailRow => Assert.Equal(masterID, detailRow[key]));
            // Contains rather than a count, because the key data lists all masters in the table,
            // earlier runs' among them.
            Assert.Contains(masterID, bridge.GetMasterKeyData(key).AsEnumerable().Select(keyRow => keyRow[key]));
            // Reopening by key reads the master anew from the database, not the row still held
            // here.
            Assert.Equal(masterName, bridge.GetMasterRow(masterID)[name]);
            // Compared as sequences, so the detail rows must come back in the order they were
            // added.
            Assert.Equal(detailValues, bridge.GetDetailData(masterID).Tables[0].AsEnumerable().Select(detailRow => detailRow[detailColumn]));

            // True only when the delete removed a row; afterwards the master reads as null, while
            // its detail table is still there but empty.
            Assert.True(bridge.DeleteMasterDetail(masterID));
            Assert.Null(bridge.GetMasterRow(masterID));
            Assert.Empty(bridge.GetDetailData(masterID).Tables[0].Rows);
        }

        [Fact]
        public void AreaBridge()
        {
            SaveOpenDelete(new AreaBridge(dataLib), "areaid", "areaname", "subareaname", "Harbour", "Old Town");
        }

        [Fact]
        public void BankBridge()
        {
            SaveOpenDelete(new BankBridge(dataLib), "bankid", "bankname", "branchname", "Main Street", "Airport");
        }

        [Fact]
        public void BankMasterNewBridge()
        {
            SaveOpenDelete(new BankMasterNewBridge(dataLib), "bankid", "bankname", "branchname", "Main Street", "Airport");
        }

        [Fact]
        public void CustomerGroupBridge()
        {
            MemberBridge memberBridge = new MemberBridge(dataLib);
            // Customer groups and members are each other's details: the group's detail values are
            // the keys of two new members.
            SaveOpenDelete(new CustomerGroupBridge(dataLib), "customergroupid", "groupname", "memberid",
                NewMaster(memberBridge, "memberid", "membername"), NewMaster(memberBridge, "memberid", "membername"));
        }

        [Fact]
        public void MemberBridge()
        {
            CustomerGroupBridge customerGroupBridge = new CustomerGroupBridge(dataLib);
            SaveOpenDelete(new MemberBridge(dataLib), "memberid", "membername", "customergroupid",
                NewMaster(customerGroupBridge, "customergroupid", "groupname"), NewMaster(customerGroupBridge, "customergroupid", "groupname"));
        }

        [Fact]
        public void GroupBridge()
        {
            SalesChannelBridge salesChannelBridge = new SalesChannelBridge(dataLib);
            SaveOpenDelete(new GroupBridge(dataLib), "groupid", "groupname", "saleschannelid",
                NewMaster(salesChannelBridge, "saleschannelid", "saleschannelname"), NewMaster(salesChannelBridge, "saleschannelid", "saleschannelname"));
        }

        [Fact]
        public void OrganizationBranchBridge()
        {
            // Branch contacts here are plain names, so no other masters are needed.
            SaveOpenDelete(new OrganizationBranchBridge(dataLib), "organizationbranchid", "branchname", "contactname", "Ann", "Bo");
        }

        [Fact]
        public void RelationshipManagerBridge()
        {
            OrganizationBranchBridge organizationBranchBridge = new OrganizationBranchBridge(dataLib);
            SaveOpenDelete(new RelationshipManagerBridge(dataLib), "relationshipmanagerid", "managername", "organizationbranchid",
                NewMaster(organizationBranchBridge, "organizationbranchid", "branchname"), NewMaster(organizationBranchBridge, "organizationbranchid", "branchname"));
        }

        [Fact]
        public void SalesChannelBridge()
        {
            // A sales channel's detail rows are telephone numbers, given as strings.
            SaveOpenDelete(new SalesChannelBridge(dataLib), "saleschannelid", "saleschannelname", "telephoneno", "555 0100", "555 0101");
        }

        /// <summary>
        /// The contact bridge names a contact by a ProcessParameters pair, branch and contact id,
        /// instead of one key object, so this test can't go through SaveOpenDelete.
        /// </summary>
        [Fact]
        public void OrganizationBranchContactBridge()
        {
            object branchID = NewMaster(new OrganizationBranchBridge(dataLib), "organizationbranchid", "branchname");
            OrganizationBranchContactBridge bridge = new OrganizationBranchContactBridge(dataLib);
            DataRow contactRow = bridge.GetMasterRow();
            // The contact must carry its branch before the save, as the branch id is half of what
            // later names it.
            contactRow["organizationbranchid"] = branchID;
            contactRow["contactname"] = "Ann";
            DataSet telephoneData = bridge.GetDetailData();
            AddDetailRows(telephoneData.Tables[0], "telephoneno", "555 0100", "555 0101");
            Assert.True(bridge.SaveMasterDetail(contactRow, telephoneData));
            ProcessParameters contact = new ProcessParameters { { "OrganizationBranchID", branchID }, { "ContactID", contactRow["contactid"] } };

            // The key data is sorted by contact name, but its rows still carry contactid.
            Assert.Contains(contactRow["contactid"], bridge.GetMasterKeyData("contactname").AsEnumerable().Select(keyRow => keyRow["contactid"]));
            Assert.Equal("Ann", bridge.GetMasterRow(contact)["contactname"]);
            Assert.Equal(2, bridge.GetDetailData(contact).Tables[0].Rows.Count);
            Assert.True(bridge.DeleteMasterDetail(contact));
            Assert.Null(bridge.GetMasterRow(contact));
        }

        [Fact]
        public void GroupSaleChannelMappBridge()
        {
            SalesChannelBridge salesChannelBridge = new SalesChannelBridge(dataLib);
            GroupBridge groupBridge = new GroupBridge(dataLib);
            object groupID = NewMaster(groupBridge, "groupid", "groupname");
            GroupSaleChannelMappBridge bridge = new GroupSaleChannelMappBridge(dataLib);
            // The mapping bridge keeps no master of its own: it reads and saves only the rows
            // under a group that GroupBridge keeps.
            DataSet mappingData = bridge.GetDetailData(groupID);
            AddDetailRows(mappingData.Tables[0], "saleschannelid",
                NewMaster(salesChannelBridge, "saleschannelid", "saleschannelname"), NewMaster(salesChannelBridge, "saleschannelid", "saleschannelname"));

            // The group row comes from GroupBridge, and its key is written into the added mapping
            // rows.
            Assert.True(bridge.SaveMasterDetail(groupBridge.GetMasterRow(groupID), mappingData));
            Assert.Equal(2, bridge.GetDetailData(groupID).Tables[0].Rows.Count);
            Assert.True(bridge.DeleteMasterDetail(groupID));
            Assert.Empty(bridge.GetDetailData(groupID).Tables[0].Rows);
            // Deleting the mappings leaves the group itself in place.
            Assert.NotNull(groupBridge.GetMasterRow(groupID));
        }

        [Fact]
        public void SalesChannelBrandingBridge()
        {
            SalesChannelBridge salesChannelBridge = new SalesChannelBridge(dataLib);
            object salesChannelID = NewMaster(salesChannelBridge, "saleschannelid", "saleschannelname");
            SalesChannelBrandingBridge bridge = new SalesChannelBrandingBridge(dataLib);
            // An empty branding table for the new sales channel, with its columns, ready to take
            // rows.
            DataSet brandingData = bridge.GetDetailData(salesChannelID);
            AddDetailRows(brandingData.Tables[0], "brandname", "Blue", "Gold");

            Assert.True(bridge.SaveMasterDetail(salesChannelBridge.GetMasterRow(salesChannelID), brandingData));
            // The brands come back in the order added, tied to the sales channel's key.
            Assert.Equal(new object[] { "Blue", "Gold" }, bridge.GetDetailData(salesChannelID).Tables[0].AsEnumerable().Select(brandingRow => brandingRow["brandname"]));
        }
    }
}
