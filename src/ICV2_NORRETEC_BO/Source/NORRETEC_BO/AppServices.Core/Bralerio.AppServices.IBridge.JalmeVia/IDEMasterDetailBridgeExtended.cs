using System.Data;

namespace Bralerio.AppServices.IBridge.JalmeVia
{
    ///<summary>
    ///A master-detail bridge that also serves a look-up of its masters
    ///</summary>
    public interface IDEMasterDetailBridgeExtended : IDEMasterDetailBridge
    {
        DataSet GetLookUpViewData(Bralerio.Shared.DBParameters parameters);
    }
}
