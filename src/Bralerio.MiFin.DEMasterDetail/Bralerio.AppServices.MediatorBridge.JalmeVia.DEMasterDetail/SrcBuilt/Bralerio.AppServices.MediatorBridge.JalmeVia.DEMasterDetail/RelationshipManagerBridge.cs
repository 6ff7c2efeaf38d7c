/*
 * Adapts the master-detail bridge interface to RelationshipManagerBL. Each call builds a fresh
 * business-logic object over the DataLib given to the constructor and returns its result
 * unchanged, letting exceptions pass through to the caller. The only state kept between calls is
 * the cached master row. GetMasterRow() uses that row as a template, so later calls reuse its
 * table schema instead of going back to the business layer. CheckDuplicate is not supported and
 * always throws.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.JalmeVia;
using Bralerio.AppServices.BusinessLogic.JalmeVia;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia
{
    public class RelationshipManagerBridge : IDEMasterDetailBridge
    {
        /// <summary>
        /// Null until the first parameterless GetMasterRow call. After that it holds the most
        /// recent blank row handed out, and that row's Table supplies the schema for the next one.
        /// </summary>
        private DataRow relationshipManagerBridgeNewRow = null;
        /// <summary>
        /// Shared by every RelationshipManagerBL this bridge creates; it is set once in the
        /// constructor.
        /// </summary>
        private DataLib dataLibrary = null;

        public RelationshipManagerBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        /// <summary>
        /// Not supported here: any call throws NotSupportedException, so duplicate checks must not
        /// be routed through this bridge.
        /// </summary>
        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            throw new NotSupportedException();
        }

        public DataSet GetDetailData(object relationshipManagerID)
        {
            RelationshipManagerBL oRelationshipManagerBL = null;
            try
            {

                // A new business-logic object is built for each call, so no business-layer state
                // carries over between calls; only the DataLib is shared.
                oRelationshipManagerBL = new RelationshipManagerBL(dataLibrary);

                return oRelationshipManagerBL.GetDetailData(relationshipManagerID);
            }
            catch { throw; }
            finally
            {
                oRelationshipManagerBL = null;
            }
        }

        public DataSet GetDetailData()
        {
            RelationshipManagerBL oRelationshipManagerBL = null;
            try
            {

                oRelationshipManagerBL = new RelationshipManagerBL(dataLibrary);

                return oRelationshipManagerBL.GetDetailData();
            }
            catch { throw; }
            finally
            {
                oRelationshipManagerBL = null;
            }
        }

        /// <summary>
        /// Returns a blank master row, consulting the business layer only on the first call per
        /// bridge instance. Example: call one returns row A from GetMasterRow(null), call two
        /// returns A.Table.NewRow(), and call three returns another NewRow() from that same table.
        /// </summary>
        public DataRow GetMasterRow()
        {
            DataTable relationshipManagerBridgeDataTable = null;
            RelationshipManagerBL oRelationshipManagerBL = null;

            try
            {
                if (relationshipManagerBridgeNewRow == null)
                {
                    oRelationshipManagerBL = new RelationshipManagerBL(dataLibrary);

                    relationshipManagerBridgeNewRow = oRelationshipManagerBL.GetMasterRow(null);
                }
                else
                {
                    relationshipManagerBridgeDataTable = relationshipManagerBridgeNewRow.Table;
                    // NewRow creates a detached row with the table's columns and defaults; it is
                    // not added to the table's Rows collection.
                    relationshipManagerBridgeNewRow = relationshipManagerBridgeDataTable.NewRow();
                }

                return relationshipManagerBridgeNewRow;
            }
            catch { throw; }
            finally
            {
                oRelationshipManagerBL = null;
            }
        }

        /// <summary>
        /// Unlike the parameterless overload, this neither reads nor replaces the cached row.
        /// </summary>
        public DataRow GetMasterRow(object relationshipManagerID)
        {
            RelationshipManagerBL oRelationshipManagerBL = null;
            try
            {

                oRelationshipManagerBL = new RelationshipManagerBL(dataLibrary);

                return oRelationshipManagerBL.GetMasterRow(relationshipManagerID);
            }
            catch { throw; }
            finally
            {
                oRelationshipManagerBL = null;
            }
        }

        /// <summary>
        /// Master row and detail set pass straight through, and the boolean result is whatever the
        /// business layer reports.
        /// </summary>
        public bool SaveMasterDetail(DataRow relationshipManagerRow, DataSet relationshipManagerData)
        {
            RelationshipManagerBL oRelationshipManagerBL = null;
            try
            {
                oRelationshipManagerBL = new RelationshipManagerBL(dataLibrary);

                return oRelationshipManagerBL.SaveMasterDetail(relationshipManagerRow, relationshipManagerData);
            }
            catch { throw; }
            finally
            {
                oRelationshipManagerBL = null;
            }
        }

        /// <summary>
        /// sortColumn is forwarded unchanged; its validity is decided by RelationshipManagerBL.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            RelationshipManagerBL oRelationshipManagerBL = null;
            try
            {
                oRelationshipManagerBL = new RelationshipManagerBL(dataLibrary);

                return oRelationshipManagerBL.GetMasterKeyData(sortColumn);
            }
            catch { throw; }
            finally
            {
                oRelationshipManagerBL = null;
            }
        }

        #region IDEMasterDetailBridge Members


        /// <summary>
        /// Deletion by key is delegated entirely; this bridge does not touch the cached master row.
        /// </summary>
        public bool DeleteMasterDetail(object relationshipManagerID)
        {
            RelationshipManagerBL oRelationshipManagerBL = null;
            try
            {
                oRelationshipManagerBL = new RelationshipManagerBL(dataLibrary);

                return oRelationshipManagerBL.DeleteMasterDetail(relationshipManagerID);
            }
            catch { throw; }
            finally
            {
                oRelationshipManagerBL = null;
            }
        }

        #endregion
    }
}
