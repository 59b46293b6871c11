using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using LANNOLOR.Amelia.DataModule.Interface.Services;

namespace LANNOLOR.Amelia.DataModule.Services
{
    /// <summary>
    /// The m_Configuration table: configuration items by MUID, each with its group, description (Comment)
    /// and value in ValueInt, ValueDouble or ValueText; the default records come from m_Configuration.xml
    /// </summary>
    public class MConfigurationTable : DataTable, IMConfigurationTable
    {
        /// <summary>
        /// Snapshot of the rows as read from the file; resetting and the default checks compare
        /// against it.
        /// </summary>
        private DataTable _defaults;

        #region Public methods
        /// <summary>
        /// Constructor: a new table holds the default records
        /// </summary>
        public MConfigurationTable() : base( "m_Configuration" )
        {
            Columns.Add( "MUID", typeof( string ) );
            Columns.Add( "Group", typeof( string ) );
            Columns.Add( "Comment", typeof( string ) );
            Columns.Add( "ValueInt", typeof( int ) );
            Columns.Add( "ValueDouble", typeof( double ) );
            Columns.Add( "ValueText", typeof( string ) );
            Columns.Add( "IsBool", typeof( bool ) );
            // Rows.Find, which every getter and setter uses, needs this key.
            PrimaryKey = new DataColumn[] { Columns[ "MUID" ] };

            // Columns and key are set first, so the file's fields load into these typed columns.
            ReadXml( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "m_Configuration.xml" ) );
            // Taken right after ReadXml, so it holds the file's values; Copy builds through
            // CreateInstance.
            _defaults = Copy();
        }

        /// <summary>
        /// Each item's MUID with its group
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetConfigList()
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            foreach ( DataRow row in Rows )
            {
                // MUID is the primary key, so it is never null or repeated; an empty group becomes
                // null.
                list.Add( (string)row[ "MUID" ], row[ "Group" ] as string );
            }
            return list;
        }

        public string GetString( string MUID, string column )
        {
            return GetField( this, MUID, column ) as string;
        }

        public int? GetInt( string MUID, string column )
        {
            // An empty field gives null; a field holding another type, such as ValueDouble, throws
            // InvalidCastException.
            return (int?)GetField( this, MUID, column );
        }

        public double? GetDouble( string MUID, string column, bool allowNull )
        {
            return (double?)GetField( this, MUID, column );
        }

        public void SetValue( string MUID, string column, string value )
        {
            SetField( MUID, column, value );
        }

        public void SetValue( string MUID, string column, int? value )
        {
            SetField( MUID, column, value );
        }

        public void SetValue( string MUID, string column, double? value, bool allowNull )
        {
            SetField( MUID, column, value );
        }

        /// <summary>
        /// Whether the item is an on/off item (its value is 1 or 0)
        /// </summary>
        /// <param name="MUID"></param>
        /// <returns></returns>
        public bool IsBoolRecord( string MUID )
        {
            // An empty field or unknown MUID gives false.
            return Equals( GetField( this, MUID, "IsBool" ), true );
        }

        /// <summary>
        /// Every record back to its default value and description
        /// </summary>
        public void CreateDefaultRecords()
        {
            // Clearing first also drops rows that are not in the defaults.
            Clear();
            Merge( _defaults );
        }

        public object GetDefaultValueConfig( string MUID )
        {
            return GetValue( _defaults, MUID );
        }

        public bool IsDefaultValue( string MUID )
        {
            // Compares boxed values: LineWidth at 0.75 against default 0.5 gives false; an item
            // missing from both tables gives true.
            return Equals( GetValue( this, MUID ), GetValue( _defaults, MUID ) );
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// A copy of the table is a plain table, which keeps the default records
        /// </summary>
        /// <returns></returns>
        protected override DataTable CreateInstance()
        {
            // Without this, Copy would build another MConfigurationTable, whose constructor reads
            // the file and copies again, recursing without end.
            return new DataTable();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// A field of an item, or null where the item or the field is empty
        /// </summary>
        private static object GetField( DataTable table, string MUID, string column )
        {
            DataRow row = table.Rows.Find( MUID );
            // An unknown MUID gives null; an unknown column makes IsNull throw ArgumentException.
            return row == null || row.IsNull( column ) ? null : row[ column ];
        }

        /// <summary>
        /// The value of an item, of its kind
        /// </summary>
        private static object GetValue( DataTable table, string MUID )
        {
            // The first filled of ValueInt, ValueDouble, ValueText: an item with ValueInt 10 gives
            // a boxed int 10, whatever the other columns hold.
            return GetField( table, MUID, "ValueInt" ) ?? GetField( table, MUID, "ValueDouble" ) ?? GetField( table, MUID, "ValueText" );
        }

        /// <summary>
        /// Set a field of an item; a name that the table does not hold changes nothing
        /// </summary>
        private void SetField( string MUID, string column, object value )
        {
            DataRow row = Rows.Find( MUID );
            if ( row != null )
            {
                // Null is stored as DBNull so later reads give null; a value the column type
                // cannot take throws ArgumentException.
                row[ column ] = value ?? DBNull.Value;
            }
        }
        #endregion
    }
}
