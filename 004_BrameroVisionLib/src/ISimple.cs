/*
 * Declares a two-method contract, UpdateMaster and RegisterVariable, with no arguments.
 */
using Bramero.Vision.Lib.Data;
using System.Web;
 



namespace Bramero.Vision.Lib
{
    public interface ISimple
    {
        void UpdateMaster();
        void RegisterVariable();
    }
}
