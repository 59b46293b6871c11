/*
 * Connects the configuration view to the "m_Configuration" table from the IDataTableContainer
 * service. Startup must run first, because every data method casts that table from _dataTables to
 * IMConfigurationTable. A record's value is read and written in whichever of the ValueInt,
 * ValueDouble or ValueText columns it uses. Imported key=value files go through the same SetValue
 * path, and UpdateTreeState sends default/changed flags for each item and group to the view. The
 * presenter also builds the floating dock settings and removes the view when the project closes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using DevExpress.XtraBars.Docking;
using CABDevExpress.SmartPartInfos;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.Infrastructure.Interface;
using System.Windows.Forms;
using LANNOLOR.Amelia.Tools.ConfigTool.Properties;
using System.IO;

namespace LANNOLOR.Amelia.Tools.ConfigTool
{
    /// <summary>
    /// Presenter class 
    /// </summary>
    public class ConfigPresenter : Presenter<IConfigView>
    {
        /// <summary>
        /// Null until Startup runs.
        /// </summary>
        private IDataTableContainer _dataTables;

        #region Public methods
        /// <summary>
        /// On view ready
        /// </summary>
        public override void OnViewReady()
        {
               base.OnViewReady();
        }
        internal ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
                // The requested type is created with its parameterless constructor; if it is not a
                // DockManagerSmartPartInfo, the cast yields null and null is returned.
                DockManagerSmartPartInfo spi= Activator.CreateInstance(smartPartInfoType) as DockManagerSmartPartInfo;
                if (spi != null)
                {
                        spi.Title = Resources.Title;
                        spi.Dock = DockingStyle.Float;
                        spi.FloatSize = new System.Drawing.Size(540, 350);
                        spi.FloatLocation = new System.Drawing.Point(100, 100);
                }
                return spi;
        }
        public override void OnCloseView()
        {
            // Both close paths remove the smart part registered as "ConfigView" before closing the
            // view.
            WorkItem.SmartParts.Remove(WorkItem.SmartParts.Get("ConfigView"));
            CloseView();
        }
        /// <summary>
        /// Run on startup
        /// </summary>
        /// <returns></returns>
        public bool Startup()
        {
            // The true argument requires the service to be present.
            _dataTables = WorkItem.Services.Get<IDataTableContainer>(true);

            return true;
        }
        /// <summary>
        /// Handle event: Project closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://Shell/ProjectClosing", ThreadOption.UserInterface)]
        public void CloseView(System.Object sender, EventArgs e)
        {
            // Subscribed to the shell's ProjectClosing topic on the UI thread, so the tool closes
            // with its project.
            WorkItem.SmartParts.Remove(WorkItem.SmartParts.Get("ConfigView"));
            CloseView();
        }
        /// <summary>
        /// Run on shutdown
        /// </summary>
        /// <returns></returns>
        public bool Shutdown()
        {
            return false;
        }
        /// <summary>
        /// Validate input
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool Validate(int index)
        {
            return true;
        }
        #endregion

        public Dictionary<string,string> GetConfigItemList()
        {
            IMConfigurationTable config = (IMConfigurationTable)_dataTables[ "m_Configuration" ];
            return config.GetConfigList();
        }

        public string GetComment( string MUID )
        {
            IMConfigurationTable config = (IMConfigurationTable)_dataTables[ "m_Configuration" ];
            return config.GetString( MUID, "Comment" );
        }

        public void SetComment( string MUID, string comment )
        {
            IMConfigurationTable config = (IMConfigurationTable)_dataTables[ "m_Configuration" ];
            config.SetValue( MUID, "Comment", comment );
        }

        public object GetValue( string MUID )
        {
            IMConfigurationTable config = (IMConfigurationTable)_dataTables[ "m_Configuration" ];

			// Columns are tried in the order int, double, text, and the first non-null one wins. A
			// record with neither number returns its text, which may be null.
			int? valInt = config.GetInt( MUID, "ValueInt" );
			if ( valInt != null )
			{
				return valInt;
			}
			double? valDouble = config.GetDouble( MUID, "ValueDouble", true );
			if ( valDouble != null)
			{
				return valDouble;
			}
			else
			{
				string valString = config.GetString( MUID, "ValueText" );
				return valString;
			}
        }

		public bool SetValue( string MUID, string value )
		{
			IMConfigurationTable config = (IMConfigurationTable)_dataTables[ "m_Configuration" ];
			// The target column is chosen by which number column holds a value, in the same order
			// as GetValue. Example: a ValueInt record given "4.5" fails int.TryParse, shows the
			// message and returns false; a ValueDouble record given the same text stores 4.5.
			if ( config.GetInt( MUID, "ValueInt" ) != null )
			{
				int valInt;
				if ( !int.TryParse( value, out valInt ) )
				{
					MessageBox.Show( Resources.ParseErrorInt );
					return false;
				}
				else
				{
					config.SetValue( MUID, "ValueInt", valInt );
					return true;
				}
			}
			if ( config.GetDouble( MUID, "ValueDouble", true ) != null )
			{
				double valDouble;
				// double.TryParse uses the current culture's number format.
				if ( !double.TryParse( value, out valDouble ) )
				{
					MessageBox.Show( Resources.ParseErrorDouble );
					return false;
				}
				else
				{
					config.SetValue( MUID, "ValueDouble", valDouble, true );
					return true;
				}
			}

			// A record with no number is stored as the text given.
			config.SetValue( MUID, "ValueText", value );
			return true;
		}

        public bool IsBoolRecord( string recordName )
        {
            IMConfigurationTable config = (IMConfigurationTable)_dataTables["m_Configuration"];
            return config.IsBoolRecord(recordName);
        }

        public void CreateDefaults()
        {
            IMConfigurationTable config = (IMConfigurationTable)_dataTables[ "m_Configuration" ];
            config.CreateDefaultRecords();            
        }

        public void ImportFile( string fileName )
        {
            using (FileStream fs = File.OpenRead(fileName))
            using (StreamReader sr = new StreamReader(fs))
            while (!sr.EndOfStream)
            {
                string line = sr.ReadLine();
                // Lines starting with ';' or '[' and blank lines are skipped.
                if ( !line.StartsWith( ";" ) && !line.StartsWith( "[" ) && line.Trim() != "" )
                {
                    string[] key_value = line.Split("=".ToCharArray());
                    // Only lines with exactly one '=' are used. "Key1 = on" gives key "Key1" and
                    // value "1", matching the combo's On index; OFF becomes "0".
                    if (key_value.Length == 2)
                    {
                        string Key = key_value[0].Trim(" ".ToCharArray());
                        string Value = key_value[1].Trim(" ".ToCharArray());
                        if (Value.ToUpper() == "ON")Value = "1";
                        else if (Value.ToUpper() == "OFF") Value = "0";
                        // An unparsable number shows a message box for that line, and the import
                        // carries on.
                        SetValue(Key, Value);
                    }
                }
            }
        }

        public object GetDefaultValue( string muid )
        {
          IMConfigurationTable configTable = (IMConfigurationTable)_dataTables[ "m_Configuration" ];
          return configTable.GetDefaultValueConfig( muid );
        }

        public bool IsDefaultValue( string muid )
        {
            IMConfigurationTable configTable = (IMConfigurationTable)_dataTables[ "m_Configuration" ];
            return configTable.IsDefaultValue( muid );
        }

        public void UpdateTreeState()
        {
          IMConfigurationTable configTable = (IMConfigurationTable)_dataTables[ "m_Configuration" ];

           Dictionary<string, string> list = configTable.GetConfigList();
           Dictionary<string, bool> ParentNode = new Dictionary<string, bool>();
             
           foreach ( KeyValuePair<string, string> kvp in list )
           {
               string key = kvp.Key;
               string value = kvp.Value;
               
               // Items with a null or empty group are skipped.
               if ( !string.IsNullOrEmpty(value) )
               {
                   // Each item is coloured. Its group's flag starts as the first item's and turns
                   // false once any item is not default. Example: group G with A default and B
                   // changed ends false, so G shows red.
                   bool isDefaultValue = configTable.IsDefaultValue( key );
                   View.SetTreeItemState( value, key, isDefaultValue );
                       
                   if ( ParentNode.ContainsKey( value ) ) 
                   {
                       if (!isDefaultValue) 
                       {
                           ParentNode[ value ] = false;
                       }
                   }
                   else
                   {
                       ParentNode.Add(value, isDefaultValue );
                   }                       
               }                
           }

           // Groups are coloured after all items are seen; passing a null item makes the view
           // colour the group node.
           foreach ( KeyValuePair<string, bool> kvp in ParentNode )
           {
               string key = kvp.Key;
               bool value = kvp.Value;
               View.SetTreeItemState( key, null, value );
           }                              
        }
    }
}
