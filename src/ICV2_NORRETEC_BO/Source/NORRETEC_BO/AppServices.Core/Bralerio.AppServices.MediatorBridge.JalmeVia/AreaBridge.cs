/*
 * Connects the area master-detail interface to AreaBL. Each method except CheckDuplicate creates a
 * new AreaBL over the DataLib given to the constructor, forwards its arguments, and returns
 * AreaBL's result without changing it. The only state kept between calls is the blank master row
 * from the parameterless GetMasterRow. Its first call fetches that row from AreaBL, and later
 * calls reuse the row's table schema. Exceptions from AreaBL go back to the caller with their
 * original stack.
 */
using System;

using System.Data;

using Bralerio.Shared.DataAccess;

// Custom Using ...
using IBridge = Bralerio.AppServices.IBridge;
using IBridgeJalmeVia = Bralerio.AppServices.IBridge.JalmeVia;

using BLVMGold = Bralerio.AppServices.BusinessLogic.JalmeVia;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia
{
    ///<summary>
    ///Bridge Layer for the area master and its sub areas
    ///</summary>
    public class AreaBridge : IBridgeJalmeVia.IDEMasterDetailBridge
    {
        /// <summary>
        /// Holds the last blank area row this bridge handed out. It is null until GetMasterRow()
        /// first runs. After that, its Table supplies the columns for every later blank row.
        /// </summary>
        DataRow areaNewRow = null;
        /// <summary>
        /// The data-access library passed to every AreaBL this bridge creates. The constructor
        /// stores it as given, with no null check.
        /// </summary>
        DataLib dataLibrary = null;

        public AreaBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IDEMasterDetailBridge Members

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            // Always throws NotSupportedException, so duplicate checks cannot go through this
            // bridge.
            throw new NotSupportedException();
        }

        public DataSet GetDetailData(object areaID)
        {
            BLVMGold.AreaBL areaBL = null;
            try
            {
                areaBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.AreaBL(dataLibrary);
                return areaBL.GetDetailData(areaID);
            }
            catch
            {
                // A bare throw rethrows the AreaBL exception and keeps its original stack trace.
                throw;
            }
            finally
            {
                areaBL = null;
            }
        }

        public DataSet GetDetailData()
        {
            BLVMGold.AreaBL areaBL = null;
            try
            {
                areaBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.AreaBL(dataLibrary);
                return areaBL.GetDetailData();
            }
            catch
            {
                throw;
            }
            finally
            {
                areaBL = null;
            }
        }

        public DataRow GetMasterRow()
        {
            DataTable areaTable = null;
            BLVMGold.AreaBL areaBL = null;
            try
            {
                // Example: on the first call the field is null, so AreaBL is asked for a row with
                // a null ID and that row is cached. On a second call AreaBL is skipped, and NewRow
                // on the cached row's table gives a new detached row with the same columns and
                // default values. If AreaBL returned null, the next call asks AreaBL again.
                if (areaNewRow == null)
                {
                    areaBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.AreaBL(dataLibrary);
                    areaNewRow = areaBL.GetMasterRow(null);
                }
                else
                {
                    areaTable = areaNewRow.Table;
                    areaNewRow = areaTable.NewRow();
                }
                return areaNewRow;
            }
            catch
            {
                throw;
            }
            finally
            {
                // Clears only the local reference. It runs whether the call returned or threw.
                areaBL = null;
            }
        }

        public DataRow GetMasterRow(object areaID)
        {
            BLVMGold.AreaBL areaBL = null;
            try
            {
                areaBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.AreaBL(dataLibrary);
                return areaBL.GetMasterRow(areaID);
            }
            catch
            {
                throw;
            }
            finally
            {
                areaBL = null;
            }
        }

        public bool SaveMasterDetail(DataRow areaRow, DataSet subAreaData)
        {
            BLVMGold.AreaBL areaBL = null;
            try
            {
                areaBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.AreaBL(dataLibrary);
                return areaBL.SaveMasterDetail(areaRow, subAreaData);
            }
            catch
            {
                throw;
            }
            finally
            {
                areaBL = null;
            }
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            BLVMGold.AreaBL areaBL = null;
            try
            {
                areaBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.AreaBL(dataLibrary);
                return areaBL.GetMasterKeyData(sortColumn);
            }
            catch
            {
                throw;
            }
            finally
            {
                areaBL = null;
            }
        }

        public bool DeleteMasterDetail(object areaID)
        {
            BLVMGold.AreaBL areaBL = null;
            try
            {
                areaBL = new Bralerio.AppServices.BusinessLogic.JalmeVia.AreaBL(dataLibrary);
                return areaBL.DeleteMasterDetail(areaID);
            }
            catch
            {
                throw;
            }
            finally
            {
                areaBL = null;
            }
        }


        #endregion
    }
}
