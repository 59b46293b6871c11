/*
 * Shows configuration records as a two-level tree of groups over items, and lets the user edit the
 * selected item's value beside its default and description. The injected ConfigPresenter does all
 * data access: the form asks it for the item list, values, defaults and comments, and sends edits
 * back through SetValue. After each change the form calls UpdateTreeState, and the presenter
 * recolours nodes through SetTreeItemState: black for default, red for changed. Node keys and
 * texts are the item and group names from GetConfigItemList, so a selected node's Text goes
 * straight to the presenter as the record name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System.Drawing;
using LANNOLOR.Amelia.Tools.ConfigTool.Properties;

namespace LANNOLOR.Amelia.Tools.ConfigTool
{
    /// <summary>
    /// Class ConfigForm
    /// </summary>
    [SmartPart]
    public partial class ConfigForm : UserControl, IConfigView, ISmartPartInfoProvider
    {
        /// <summary>
        /// Assigned by the injected Presenter property; OnLoad and every handler dereference it, so
        /// it must be set before the control loads.
        /// </summary>
        private ConfigPresenter _presenter = null;

        #region Public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigForm()
        {
            // The combo keeps the order Off then On, because the form reads and writes index 0 and
            // 1 as the stored value.
            InitializeComponent();

            labelConfigItems.Text = Resources.ConfigForm_Configuration_Items;
            labelValue.Text = Resources.ConfigForm_Value;
            labelDescription.Text = Resources.ConfigForm_Item_description;
            buttonDefault.Text = Resources.ConfigForm_Reset_defaults;
            buttonImport.Text = Resources.ConfigForm_Import_from_file;
            labelDefault.Text = Resources.ConfigForm_Default_value;

            comboBoxValue.Items.Clear();
            comboBoxValue.Items.AddRange(new object[] {
                                                        Resources.ConfigForm_Off,
                                                        Resources.ConfigForm_On
                                                        });
        }
            
        /// <summary>
        /// With node null the group node itself is coloured, otherwise the item under it; both
        /// lookups go by the node keys set when the tree is filled.
        /// </summary>
        public void SetTreeItemState( string parentNode, string node, bool isDefaultValue )
        {
            if ( node != null )
            {
                treeViewConfig.Nodes[ parentNode ].Nodes[ node ].ForeColor = isDefaultValue ? Color.Black : Color.Red;
            }
            else
            {
                treeViewConfig.Nodes[ parentNode ].ForeColor = isDefaultValue ? Color.Black : Color.Red;                
            }
        }
                
        /// <summary>
        /// ObjectBuilder creates a fresh presenter here, and the setter links it back so the
        /// presenter can call SetTreeItemState.
        /// </summary>
        [CreateNew]
        public ConfigPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Gets the smart part info.
        /// </summary>
        /// <returns>ISmartPartInfo.</returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return _presenter.GetSmartPartInfo(smartPartInfoType);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Handle event OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Startup fetches the data table container, so it must run before GetConfigItemList or
            // any other data call.
            _presenter.OnViewReady();
            _presenter.Startup();

            // Maps each item name to its group name, and items whose group is null are left out.
            // Example: {A→G1, B→G1, C→G2} gives G1 with children A and B, and G2 with child C.
            Dictionary<string, string> list = _presenter.GetConfigItemList();
            foreach( KeyValuePair<string, string> kvp in list )
            {
                if ( kvp.Value != null )
                {
                    if ( !this.treeViewConfig.Nodes.ContainsKey( kvp.Value ) )
                    {
                        this.treeViewConfig.Nodes.Add( kvp.Value, kvp.Value );
                    }                        
                    this.treeViewConfig.Nodes[ kvp.Value ].Nodes.Add( kvp.Key, kvp.Key );                    
                }
            }

            // Colouring runs only after the nodes exist, since nodes are looked up by key.
            _presenter.UpdateTreeState();
            
            // Selecting the first group raises AfterSelect, which disables the value fields until
            // an item is picked.
            this.treeViewConfig.Sort();
            if (this.treeViewConfig.Nodes.Count > 0)
            {
                this.treeViewConfig.SelectedNode = this.treeViewConfig.Nodes[0];                
            }        
        }
        #endregion

        #region Private event-handling methods
        /// <summary>
        /// What happens after selecting a config item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewConfig_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if ( e.Node.Parent != null )
            {
                if ( _presenter.IsBoolRecord(e.Node.Text) )
                {
                    comboBoxValue.Visible = true;
                    textBoxValue.Visible = false;
  
                    string actualValue = _presenter.GetValue( e.Node.Text ).ToString();
                    // Both "ON" and "1" count as On, and anything else shows Off. Setting
                    // SelectedIndex raises comboBoxValue_SelectedIndexChanged, which writes "0" or
                    // "1" back through SetValue.
                    comboBoxValue.SelectedIndex = (actualValue == "ON" | actualValue == "1") ? 1 : 0;

                    string defaultValue = _presenter.GetDefaultValue(e.Node.Text).ToString();
                    textBoxDefaultValue.Text = (defaultValue == "ON" | defaultValue == "1") ? "ON" : "OFF";
                }
                else
                {
                    comboBoxValue.Visible = false;
                    textBoxValue.Visible = true;
                    textBoxValue.Enabled = true;
                    textBoxValue.Text = _presenter.GetValue( e.Node.Text ).ToString();
                    textBoxDefaultValue.Text = _presenter.GetDefaultValue(e.Node.Text).ToString();
                }
                
                textBoxDescription.Enabled = true;
                textBoxDescription.Text = _presenter.GetComment( e.Node.Text );                
            }
            else
            {
                // A group node has nothing to edit, so the fields are cleared and disabled and the
                // combo is hidden.
                textBoxValue.Text = "";
                textBoxDescription.Text = "";

                textBoxValue.Visible = true;
                textBoxValue.Enabled = false;
                textBoxDescription.Enabled = false;
                comboBoxValue.Visible = false;

                textBoxDefaultValue.Text = "";
            }
        }
        /// <summary>
        /// Handle even Button: Reset to Default
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDefault_Click(object sender, EventArgs e)
        {
            // The control is locked with a wait cursor while the defaults are recreated and the
            // tree is refilled.
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            _presenter.CreateDefaults();

            // The tree is rebuilt from scratch with the same grouping as OnLoad, because the
            // recreated records may differ from the nodes shown.
            treeViewConfig.Nodes.Clear();
            Dictionary<string, string> list = _presenter.GetConfigItemList();
            foreach( KeyValuePair<string, string> kvp in list )
            {
                if ( kvp.Value != null )
                {
                    if (!treeViewConfig.Nodes.ContainsKey(kvp.Value))
                    {
                        treeViewConfig.Nodes.Add(kvp.Value, kvp.Value);
                    }
					treeViewConfig.Nodes[kvp.Value].Nodes.Add(kvp.Key, kvp.Key);
                }
            }

            treeViewConfig.Sort();
            if (treeViewConfig.Nodes.Count > 0)
            {
                // Selecting the first node refreshes the detail fields via AfterSelect. Colouring
                // is skipped when the list is empty.
                treeViewConfig.SelectedNode = treeViewConfig.Nodes[0];
                _presenter.UpdateTreeState();
            }                                                        
            
            this.Cursor = Cursors.Default;
            this.Enabled = true;   
        }
        /// <summary>
        /// Handle event Button: Import from file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.CheckFileExists = true;
            dialog.Filter = Resources.ConfigForm_LANNOLOR_ini_files;

            if ( dialog.ShowDialog() == DialogResult.OK )
            {
                _presenter.ImportFile( dialog.FileName );
				
				// The fields of a selected item node are reloaded so they show the imported value.
				if ( treeViewConfig.SelectedNode.Parent != null )
				{
					textBoxDescription.Text = _presenter.GetComment(treeViewConfig.SelectedNode.Text);                
					if ( _presenter.IsBoolRecord(treeViewConfig.SelectedNode.Text) )
					{
						string actualValue = _presenter.GetValue(treeViewConfig.SelectedNode.Text).ToString();
						comboBoxValue.SelectedIndex = (actualValue == "ON" | actualValue == "1") ? 1 : 0;

						string defaultValue = _presenter.GetDefaultValue(treeViewConfig.SelectedNode.Text).ToString();
						textBoxDefaultValue.Text = (defaultValue == "ON" | defaultValue == "1") ? "ON" : "OFF";
					}
					else
					{
						textBoxValue.Text = _presenter.GetValue( treeViewConfig.SelectedNode.Text ).ToString();
						textBoxDefaultValue.Text = _presenter.GetDefaultValue(treeViewConfig.SelectedNode.Text).ToString();
					}

				}

                _presenter.UpdateTreeState();
            }
        }
        /// <summary>
        /// Handle event TextBox: Value - Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxValue_Leave(object sender, EventArgs e)
        {
            // Typed text is committed only when focus leaves the box while an item node is
            // selected. SetValue parses it by the record's type and, on failure, shows a message
            // and leaves the stored value unchanged.
            if ( treeViewConfig.SelectedNode != null && treeViewConfig.SelectedNode.Parent != null )
            {
                _presenter.SetValue(treeViewConfig.SelectedNode.Text, textBoxValue.Text);
            }

            _presenter.UpdateTreeState();
        }
        /// <summary>
        /// Handle event Combobox: Value - SelectIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( treeViewConfig.SelectedNode != null && treeViewConfig.SelectedNode.Parent != null )
            {
                _presenter.SetValue( treeViewConfig.SelectedNode.Text, comboBoxValue.SelectedIndex.ToString() );
            }

            // The selected node is recoloured at once, then the whole tree, so the group colour
            // follows.
            treeViewConfig.SelectedNode.ForeColor = _presenter.IsDefaultValue( treeViewConfig.SelectedNode.Text ) ? Color.Black : Color.Red;
            _presenter.UpdateTreeState();
        }
        #endregion
    }
}
