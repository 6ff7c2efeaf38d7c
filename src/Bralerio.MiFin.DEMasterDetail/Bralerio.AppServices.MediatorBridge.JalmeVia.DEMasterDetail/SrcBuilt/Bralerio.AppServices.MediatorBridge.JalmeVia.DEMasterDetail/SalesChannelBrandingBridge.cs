/*
 * Exposes only the keyed detail read and the save operation of the extended master-detail bridge,
 * forwarding both to a SalesChannelBrandingBL built on the injected DataLib. Every other interface
 * member throws NotSupportedException. Callers must therefore use this bridge only to load
 * branding detail data by key and to save master-detail changes.
 */
using System;
using System.Data;
using Bralerio.AppServices.IBridge.JalmeVia;
using Bralerio.AppServices.BusinessLogic.JalmeVia;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia
{
    public class SalesChannelBrandingBridge : IDEMasterDetailBridgeExtended
    {
        /// <summary>
        /// Passed to each SalesChannelBrandingBL created; the bridge keeps no other state.
        /// </summary>
        private DataLib dataLibrary = null;

        public SalesChannelBrandingBridge(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        #region IDEMasterDetailBridgeExtended Members

        public bool CheckDuplicate(int inveID, string refeNumb)
        {
            throw new NotSupportedException();
        }

        public bool DeleteMasterDetail(object primaryKey)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Only the keyed overload of GetDetailData works here, so callers must supply a key.
        /// </summary>
        public DataSet GetDetailData()
        {
            throw new NotSupportedException();
        }

        public DataSet GetDetailData(object primaryKey)
        {
            SalesChannelBrandingBL oSalesChannelBrandingBL = null;

            try
            {
                oSalesChannelBrandingBL = new SalesChannelBrandingBL(dataLibrary);

                return oSalesChannelBrandingBL.GetDetailData(primaryKey);
            }
            catch
            {
                // Rethrowing with a bare throw keeps the original exception and its stack trace.
                throw;
            }
            finally
            {
                oSalesChannelBrandingBL = null;
            }
        }

        public DataSet GetLookUpViewData(Bralerio.Shared.DBParameters parameters)
        {
            throw new NotSupportedException();
        }

        public DataTable GetMasterKeyData(string sortColumn)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Both GetMasterRow overloads throw, so the master row given to SaveMasterDetail has to
        /// come from somewhere other than this bridge.
        /// </summary>
        public DataRow GetMasterRow()
        {
            throw new NotSupportedException();
        }

        public DataRow GetMasterRow(object primaryKey)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Saves with whatever rows the caller supplies; the result is the business layer's answer,
        /// returned unchanged.
        /// </summary>
        public bool SaveMasterDetail(DataRow masterRow, DataSet detailData)
        {
            SalesChannelBrandingBL oSalesChannelBrandingBL = null;

            try
            {
                oSalesChannelBrandingBL = new SalesChannelBrandingBL(dataLibrary);

                return oSalesChannelBrandingBL.SaveMasterDetail(masterRow, detailData);
            }
            catch
            {
                throw;
            }
            finally
            {
                oSalesChannelBrandingBL = null;
            }
        }

        #endregion
    }
}
