using System.Data;

namespace Bralerio.AppServices.IBridge.JalmeVia
{
    ///<summary>
    ///What a master-detail data-entry screen asks of its bridge: a master row and its detail rows
    ///</summary>
    public interface IDEMasterDetailBridge
    {
        bool CheckDuplicate(int inveID, string refeNumb);

        DataSet GetDetailData();

        DataSet GetDetailData(object primaryKey);

        DataRow GetMasterRow();

        DataRow GetMasterRow(object primaryKey);

        bool SaveMasterDetail(DataRow masterRow, DataSet detailData);

        DataTable GetMasterKeyData(string sortColumn);

        bool DeleteMasterDetail(object primaryKey);
    }
}
