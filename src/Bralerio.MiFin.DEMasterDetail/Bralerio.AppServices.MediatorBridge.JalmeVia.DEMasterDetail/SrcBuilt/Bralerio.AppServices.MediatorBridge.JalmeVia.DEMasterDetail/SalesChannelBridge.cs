/*
 * Forwards every supported member of the extended master-detail bridge to SalesChannelBL,
 * including the lookup-view query. Each call builds a new SalesChannelBL over the DataLib given to
 * the constructor, returns its result unchanged and lets exceptions propagate. No row is cached:
 * both GetMasterRow overloads go to the business layer on every call. Only CheckDuplicate is
 * unsupported and throws NotSupportedException.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.JalmeVia;
using Bralerio.AppServices.BusinessLogic.JalmeVia;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia
{
    public class SalesChannelBridge : IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// Shared by all SalesChannelBL instances this bridge creates. No other state is kept, so
        /// the order of calls does not matter to the bridge.
        /// </summary>
        private DataLib dataLibrary = null;

        public SalesChannelBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        /// <summary>
        /// The DBParameters are passed on as given; any filtering or shaping of the lookup data
        /// happens inside SalesChannelBL.
        /// </summary>
        public DataSet GetLookUpViewData(Bralerio.Shared.DBParameters parameters)
        {
            SalesChannelBL oSalesChannelBL = null;
            try
            {
                oSalesChannelBL = new SalesChannelBL(dataLibrary);

                return oSalesChannelBL.GetLookUpViewData(parameters);
            }
            catch { throw; }
            finally
            {
                oSalesChannelBL = null;
            }
        }

        #region IDEMasterDetailBridge Members

        /// <summary>
        /// Any call throws NotSupportedException, so callers must not route duplicate checks
        /// through this bridge.
        /// </summary>
        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            throw new NotSupportedException();
        }

        public DataSet GetDetailData()
        {
            SalesChannelBL oSalesChannelBL = null;
            try
            {
                oSalesChannelBL = new SalesChannelBL(dataLibrary);

                return oSalesChannelBL.GetDetailData();
            }
            catch { throw; }
            finally
            {
                oSalesChannelBL = null;
            }
        }

        public DataSet GetDetailData(object salesChannelID)
        {
            SalesChannelBL oSalesChannelBL = null;
            try
            {
                oSalesChannelBL = new SalesChannelBL(dataLibrary);

                return oSalesChannelBL.GetDetailData(salesChannelID);
            }
            catch { throw; }
            finally
            {
                oSalesChannelBL = null;
            }
        }

        /// <summary>
        /// Each call fetches a new blank row from the business layer. Two calls therefore give two
        /// independent results rather than rows built from one cached table.
        /// </summary>
        public DataRow GetMasterRow()
        {
            SalesChannelBL oSalesChannelBL = null;
            try
            {
                oSalesChannelBL = new SalesChannelBL(dataLibrary);

                return oSalesChannelBL.GetMasterRow();
            }
            catch { throw; }
            finally
            {
                oSalesChannelBL = null;
            }
        }

        public DataRow GetMasterRow(object salesChannelID)
        {
            SalesChannelBL oSalesChannelBL = null;
            try
            {
                oSalesChannelBL = new SalesChannelBL(dataLibrary);

                return oSalesChannelBL.GetMasterRow(salesChannelID);
            }
            catch { throw; }
            finally
            {
                oSalesChannelBL = null;
            }
        }

        /// <summary>
        /// The second argument carries the detail set. Both arguments pass unchanged to
        /// SalesChannelBL.SaveMasterDetail, which decides what true or false means.
        /// </summary>
        public bool SaveMasterDetail(DataRow salesChannelRow, DataSet salesChannelTelephoneData)
        {
            SalesChannelBL oSalesChannelBL = null;
            try
            {
                oSalesChannelBL = new SalesChannelBL(dataLibrary);

                return oSalesChannelBL.SaveMasterDetail(salesChannelRow, salesChannelTelephoneData);
            }
            catch { throw; }
            finally
            {
                oSalesChannelBL = null;
            }
        }

        /// <summary>
        /// sortColumn is forwarded without checks; an unknown column name is left for the business
        /// layer to handle.
        /// </summary>
        public DataTable GetMasterKeyData(string sortColumn)
        {
            SalesChannelBL oSalesChannelBL = null;
            try
            {
                oSalesChannelBL = new SalesChannelBL(dataLibrary);

                return oSalesChannelBL.GetMasterKeyData(sortColumn);
            }
            catch { throw; }
            finally
            {
                oSalesChannelBL = null;
            }
        }


        /// <summary>
        /// Deletes by key through the business layer and returns its boolean outcome as is.
        /// </summary>
        public bool DeleteMasterDetail(object salesChannelID)
        {
            SalesChannelBL oSalesChannelBL = null;
            try
            {
                oSalesChannelBL = new SalesChannelBL(dataLibrary);

                return oSalesChannelBL.DeleteMasterDetail(salesChannelID);
            }
            catch { throw; }
            finally
            {
                oSalesChannelBL = null;
            }
        }

        #endregion
    }
}
