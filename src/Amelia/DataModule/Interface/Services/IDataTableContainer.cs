using System.Data;

namespace LANNOLOR.Amelia.DataModule.Interface.Services
{
    /// <summary>
    /// The data tables of the data module, by name
    /// </summary>
    public interface IDataTableContainer
    {
        /// <summary>
        /// In DataTableContainer, a name it does not hold gives null.
        /// </summary>
        DataTable this[ string tableName ] { get; }
    }
}
