// Saves an area with two sub areas through AreaBridge, lists the area keys, opens the area again and deletes it.
using System;
using System.Data;

using Bralerio.AppServices.MediatorBridge.JalmeVia;
using Bralerio.Shared.DataAccess;

// One bridge, over one DataLib, serves every call below.
AreaBridge areaBridge = new AreaBridge(new DataLib());

DataRow areaRow = areaBridge.GetMasterRow();
areaRow["areacode"] = "NORTH";
areaRow["areaname"] = "North";
DataSet subAreaData = areaBridge.GetDetailData();
// Values go by column position; the sub area's name is the third.
subAreaData.Tables["subarea"].Rows.Add(null, null, "Harbour");
subAreaData.Tables["subarea"].Rows.Add(null, null, "Old Town");
areaBridge.SaveMasterDetail(areaRow, subAreaData);
// Read only after the save, which is when the row holds the key used below.
object areaID = areaRow["areaid"];

foreach (DataRow keyRow in areaBridge.GetMasterKeyData("areacode").Rows)
{
    Console.WriteLine("area {0} {1} {2}", keyRow["areaid"], keyRow["areacode"], keyRow["areaname"]);
}

// Opens the saved area again by that key.
Console.WriteLine("opened {0}", areaBridge.GetMasterRow(areaID)["areaname"]);
foreach (DataRow subAreaRow in areaBridge.GetDetailData(areaID).Tables["subarea"].Rows)
{
    Console.WriteLine("  sub area {0}", subAreaRow["subareaname"]);
}

// Prints the bridge's answer to deleting the area.
Console.WriteLine("deleted: {0}", areaBridge.DeleteMasterDetail(areaID));
