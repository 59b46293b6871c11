using System.Collections.Generic;

namespace LANNOLOR.Amelia.DataModule.Interface.Services
{
    /// <summary>
    /// The m_Configuration table: configuration items by MUID, each with its group, value and default value;
    /// an empty field reads as null (ConfigPresenter passes allowNull true)
    /// </summary>
    public interface IMConfigurationTable
    {
        /// <summary>
        /// Keyed by MUID; a group can be null where its field is empty.
        /// </summary>
        Dictionary<string, string> GetConfigList();

        string GetString( string MUID, string column );

        int? GetInt( string MUID, string column );

        double? GetDouble( string MUID, string column, bool allowNull );

        void SetValue( string MUID, string column, string value );

        void SetValue( string MUID, string column, int? value );

        void SetValue( string MUID, string column, double? value, bool allowNull );

        bool IsBoolRecord( string MUID );

        /// <summary>
        /// Drops every change since loading, descriptions included.
        /// </summary>
        void CreateDefaultRecords();

        /// <summary>
        /// Null where the item has no default record.
        /// </summary>
        object GetDefaultValueConfig( string MUID );

        bool IsDefaultValue( string MUID );
    }
}
