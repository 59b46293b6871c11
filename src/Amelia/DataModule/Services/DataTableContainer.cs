using System.Data;
using LANNOLOR.Amelia.DataModule.Interface.Services;

namespace LANNOLOR.Amelia.DataModule.Services
{
    /// <summary>
    /// The data tables of the data module
    /// </summary>
    public class DataTableContainer : DataSet, IDataTableContainer
    {
        #region Public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public DataTableContainer()
        {
            // The constructor reads m_Configuration.xml, so building the container fails where
            // that file cannot be read.
            Tables.Add( new MConfigurationTable() );
        }

        /// <summary>
        /// The table of a name
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public DataTable this[ string tableName ]
        {
            get
            {
                // Null where no table has this name.
                return Tables[ tableName ];
            }
        }
        #endregion
    }
}
