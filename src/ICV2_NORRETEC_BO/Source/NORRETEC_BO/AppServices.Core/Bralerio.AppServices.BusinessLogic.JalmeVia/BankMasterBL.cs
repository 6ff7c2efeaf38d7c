using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia
{
    ///<summary>
    ///Business logic for the bank master screen: the bank master and its branches, as BankBL keeps them
    ///</summary>
    public class BankMasterBL : BankBL
    {
        public BankMasterBL(DataLib dataLib)
            : base(dataLib)
        {
        }
    }
}
