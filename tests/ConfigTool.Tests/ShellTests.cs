/*
 * Each test builds the window through Program.CreateConfigWindow on its own WorkItem, shows it and
 * lets pending messages run. It then works the view's named controls as a user would, checking the
 * stored values in the m_Configuration table and the tree's node colours. Disabling parallel runs
 * keeps the windows, focus and message pumping of different tests from overlapping.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CABDevExpress.SmartPartInfos;
using DevExpress.XtraBars.Docking;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.Shell;
using LANNOLOR.Amelia.Tools.ConfigTool;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace LANNOLOR.Amelia.Tools.ConfigTool.Tests
{
    /// <summary>
    /// The Config Tool as the example shell loads it, shown in its window
    /// </summary>
    public class ShellTests : IDisposable
    {
        private WorkItem _workItem = new WorkItem();
        private Form _window;
        private TreeView _tree;

        public ShellTests()
        {
            // CreateConfigWindow registers the DataTableContainer itself, so the Table property
            // below can reach the service.
            _window = Program.CreateConfigWindow( _workItem );
            _window.Show();
            // Pending window messages are handled here, before the tree is looked up and read.
            Application.DoEvents();
            _tree = Find<TreeView>( "treeViewConfig" );
        }

        public void Dispose()
        {
            _window.Dispose();
        }

        private T Find<T>( string name ) where T : Control
        {
            // Find searches nested controls too. The [0] throws if no control has the name.
            return (T)_window.Controls.Find( name, true )[ 0 ];
        }

        private IMConfigurationTable Table
        {
            // The cast holds because DataTableContainer puts an MConfigurationTable under this
            // name.
            get { return (IMConfigurationTable)_workItem.Services.Get<IDataTableContainer>( true )[ "m_Configuration" ]; }
        }

        private void Select( string group, string item )
        {
            // Nodes are found by key; a null item selects the group node itself.
            _tree.SelectedNode = item == null ? _tree.Nodes[ group ] : _tree.Nodes[ group ].Nodes[ item ];
            Application.DoEvents();
        }

        private void EnterValue( string value )
        {
            TextBox textBox = Find<TextBox>( "textBoxValue" );
            textBox.Focus();
            // Focusing the box, setting the text and then moving focus to the tree makes the box
            // lose focus, which is when the value is stored. Focus only works because the window
            // is shown.
            textBox.Text = value;
            _tree.Focus();
            Application.DoEvents();
        }

        private void AssertColours( Color drawing, Color lineWidth, Color general )
        {
            Assert.Equal( drawing, _tree.Nodes[ "Drawing" ].ForeColor );
            Assert.Equal( lineWidth, _tree.Nodes[ "Drawing" ].Nodes[ "LineWidth" ].ForeColor );
            Assert.Equal( general, _tree.Nodes[ "General" ].ForeColor );
        }

        [Fact]
        public void WindowIsShownAsTheSmartPartInfoSays()
        {
            DockManagerSmartPartInfo info = (DockManagerSmartPartInfo)( (ISmartPartInfoProvider)_workItem.SmartParts.Get( "ConfigView" ) ).GetSmartPartInfo( typeof( DockManagerSmartPartInfo ) );

            Assert.Equal( DockingStyle.Float, info.Dock );
            Assert.Equal( "Config Tool", _window.Text );
            // CreateConfigWindow copies FloatSize to ClientSize and FloatLocation to Location;
            // StartPosition Manual keeps that location when the window is shown.
            Assert.Equal( new Size( 540, 350 ), _window.ClientSize );
            Assert.Equal( new Point( 100, 100 ), _window.Location );
        }

        [Fact]
        public void LoadListsSortedGroupsWithTheirItems()
        {
            Assert.Equal( new[] { "Drawing", "General" }, new[] { _tree.Nodes[ 0 ].Text, _tree.Nodes[ 1 ].Text } );
            Assert.Equal( new[] { "AutoSave", "AutoSaveInterval", "Language" }, new[] { _tree.Nodes[ 1 ].Nodes[ 0 ].Text, _tree.Nodes[ 1 ].Nodes[ 1 ].Text, _tree.Nodes[ 1 ].Nodes[ 2 ].Text } );
            // After loading, the first group is selected, and every node is black because every
            // item still holds its default.
            Assert.Same( _tree.Nodes[ 0 ], _tree.SelectedNode );
            AssertColours( Color.Black, Color.Black, Color.Black );
        }

        [Fact]
        public void SelectingShowsTheItemAndSelectingAGroupClearsTheFields()
        {
            Select( "Drawing", "LineWidth" );
            Assert.Equal( "0.5", Find<TextBox>( "textBoxValue" ).Text );
            Assert.Equal( "0.5", Find<TextBox>( "textBoxDefaultValue" ).Text );
            Assert.Equal( "Width of new lines, in millimetres", Find<TextBox>( "textBoxDescription" ).Text );

            Select( "General", "AutoSave" );
            Assert.True( Find<ComboBox>( "comboBoxValue" ).Visible );
            // Index 1 is the entry shown for AutoSave's default "ON"; OnOffListStoresOneOrZero
            // shows that this index stores 1.
            Assert.Equal( 1, Find<ComboBox>( "comboBoxValue" ).SelectedIndex );
            Assert.Equal( "ON", Find<TextBox>( "textBoxDefaultValue" ).Text );

            Select( "General", null );
            Assert.Equal( "", Find<TextBox>( "textBoxDescription" ).Text );
            // Selecting a group clears and disables the fields, since a group has no value of its
            // own.
            Assert.False( Find<TextBox>( "textBoxValue" ).Enabled );
            Assert.False( Find<TextBox>( "textBoxDescription" ).Enabled );
        }

        [Fact]
        public void LeavingTheValueBoxStoresTheValueAndRecoloursTheTree()
        {
            Select( "Drawing", "LineWidth" );
            EnterValue( "0.75" );

            Assert.Equal( 0.75, Table.GetDouble( "LineWidth", "ValueDouble", true ) );
            // A value that differs from its default turns both the item and its group red; General
            // holds no changed item and stays black.
            AssertColours( Color.Red, Color.Red, Color.Black );
        }

        [Fact]
        public void OnOffListStoresOneOrZero()
        {
            Select( "Drawing", "ShowGrid" );
            Find<ComboBox>( "comboBoxValue" ).SelectedIndex = 1;

            Assert.Equal( 1, Table.GetInt( "ShowGrid", "ValueInt" ) );
            Assert.Equal( Color.Red, _tree.Nodes[ "Drawing" ].Nodes[ "ShowGrid" ].ForeColor );
        }

        [Fact]
        public void ResetDefaultsBringsValuesBackAndAllNodesBlack()
        {
            Select( "Drawing", "LineWidth" );
            EnterValue( "2" );
            Find<Button>( "buttonDefault" ).PerformClick();

            // After the reset LineWidth is back to 0.5, and since every item is at its default,
            // all nodes turn black again.
            Assert.Equal( 0.5, Table.GetDouble( "LineWidth", "ValueDouble", true ) );
            AssertColours( Color.Black, Color.Black, Color.Black );
        }

        [Fact]
        public void ClosingTheProjectClosesTheView()
        {
            Control view = (Control)_workItem.SmartParts.Get( "ConfigView" );
            _window.Close();

            Assert.Null( _workItem.SmartParts.Get( "ConfigView" ) );
            Assert.True( view.IsDisposed );
        }
    }
}
