using System.Collections.Generic;
using System.Data;

using Bralerio.Shared;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Reads and saves a master table and the detail tables that hold its key column, under the same name;
    ///without a master table, only the detail rows of a master that another screen keeps
    ///</summary>
    internal class MasterDetailTables
    {
        DataLib dataLibrary = null;
        string masterTable = null;
        string keyColumn = null;
        string keyDataColumns = null;
        string[] detailTables = null;

        internal MasterDetailTables(DataLib dataLib, string masterTable, string keyColumn, string codeColumn, string nameColumn, params string[] detailTables)
        {
            dataLibrary = dataLib;
            this.masterTable = masterTable;
            this.keyColumn = keyColumn;
            this.detailTables = detailTables;
            keyDataColumns = keyColumn + ", " + codeColumn + ", " + nameColumn;
        }

        internal DataTable GetMasterKeyData(string sortColumn)
        {
            DataView keyView = Select(masterTable, keyDataColumns, new Dictionary<string, object>()).DefaultView;
            keyView.Sort = sortColumn;
            return keyView.ToTable();
        }

        ///<summary>
        ///The master row with that key, null when there is none; a new row, not yet saved, for a null key
        ///</summary>
        internal DataRow GetMasterRow(object masterID)
        {
            return FindMasterRow(Key(masterID));
        }

        internal DataRow FindMasterRow(IDictionary<string, object> filter)
        {
            DataTable masterData = Select(masterTable, "*", filter);
            if (filter == null)
            {
                return masterData.NewRow();
            }
            return masterData.Rows.Count == 0 ? null : masterData.Rows[0];
        }

        ///<summary>
        ///The master's detail rows, a table each; the same tables empty for a null key
        ///</summary>
        internal DataSet GetDetailData(object masterID)
        {
            DataSet detailData = new DataSet();
            foreach (string detailTable in detailTables)
            {
                detailData.Tables.Add(Select(detailTable, "*", Key(masterID)));
            }
            return detailData;
        }

        internal DataSet GetLookUpViewData(DBParameters parameters)
        {
            DataSet lookUpData = new DataSet();
            lookUpData.Tables.Add(Select(masterTable, keyDataColumns, parameters ?? new DBParameters()));
            return lookUpData;
        }

        ///<summary>
        ///Saves the master row, when there is a master table, then the detail rows, the added ones under the master's key, in one transaction
        ///</summary>
        internal bool SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            return dataLibrary.InTransaction(() =>
            {
                if (masterTable != null)
                {
                    if (masterRow.RowState == DataRowState.Detached)
                    {
                        masterRow.Table.Rows.Add(masterRow);
                    }
                    dataLibrary.Update(masterRow.Table);
                }
                foreach (DataTable detailTable in detailData.Tables)
                {
                    foreach (DataRow detailRow in detailTable.Rows)
                    {
                        if (masterRow != null && detailRow.RowState == DataRowState.Added)
                        {
                            detailRow[keyColumn] = masterRow[keyColumn];
                        }
                    }
                    dataLibrary.Update(detailTable);
                }
                return true;
            });
        }

        ///<summary>
        ///Deletes the detail rows, then the master row; true when the last of them deleted a row
        ///</summary>
        internal bool DeleteMasterDetail(object masterID)
        {
            return dataLibrary.InTransaction(() =>
            {
                List<string> tables = new List<string>(detailTables);
                if (masterTable != null)
                {
                    tables.Add(masterTable);
                }
                int deleted = 0;
                foreach (string table in tables)
                {
                    deleted = dataLibrary.ExecuteNonQuery("DELETE FROM " + table + " WHERE " + keyColumn + " = $1", masterID);
                }
                return deleted > 0;
            });
        }

        IDictionary<string, object> Key(object masterID)
        {
            return masterID == null ? null : new Dictionary<string, object> { { keyColumn, masterID } };
        }

        ///<summary>
        ///The rows whose columns named by the filter (in any case, quoted, never as SQL) hold its values; none for no filter
        ///</summary>
        DataTable Select(string table, string columns, IDictionary<string, object> filter)
        {
            List<object> values = new List<object>();
            string condition = filter == null ? " WHERE false" : " WHERE true";
            foreach (KeyValuePair<string, object> pair in filter ?? new Dictionary<string, object>())
            {
                values.Add(pair.Value);
                condition += " AND \"" + pair.Key.ToLowerInvariant().Replace("\"", "\"\"") + "\" = $" + values.Count;
            }
            return dataLibrary.GetDataTable(table, "SELECT " + columns + " FROM " + table + condition + " ORDER BY 1", values.ToArray());
        }
    }
}
