/*
 * Each test gets a fresh WorkItem holding a new DataTableContainer, so the m_Configuration table
 * starts from its default records and no test sees another's changes. The tests then drive
 * ConfigPresenter by value, file import, comment, startup and close, and check the results through
 * the presenter's own getters.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.DataModule.Services;
using Microsoft.Practices.CompositeUI;
using Xunit;

namespace LANNOLOR.Amelia.Tools.ConfigTool.Tests
{
    /// <summary>
    /// ConfigPresenter on the data module's table, registered in a WorkItem
    /// </summary>
    public class ConfigPresenterTests
    {
        private WorkItem _workItem = new WorkItem();
        private ConfigPresenter _presenter = new ConfigPresenter();

        public ConfigPresenterTests()
        {
            // The service must be in the WorkItem before Startup runs;
            // StartupFailsWithoutDataService shows that Startup throws without it.
            _workItem.Services.Add<IDataTableContainer>( new DataTableContainer() );
            _presenter.WorkItem = _workItem;
            _presenter.Startup();
        }

        /// <summary>
        /// SetValue, answering the message box that a refused value shows
        /// </summary>
        private bool SetValueAnsweringMessages( string MUID, string value )
        {
            // A refused value opens a modal dialog inside SetValue. A WinForms Timer ticks through
            // the message loop that the dialog keeps running, so within about 50 ms it closes
            // every modal form and SetValue can return.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // ToArray takes a snapshot first, because closing a form changes
                // Application.OpenForms while it is being walked.
                foreach ( Form form in Application.OpenForms.Cast<Form>().Where( f => f.Modal ).ToArray() )
                {
                    form.Close();
                }
            };
            timer.Start();
            bool stored = _presenter.SetValue( MUID, value );
            // Disposing stops the timer, so it cannot close dialogs opened later in the test.
            timer.Dispose();
            return stored;
        }

        [Fact]
        public void SetValueStoresByKindAndRefusesLettersForNumbers()
        {
            Assert.True( _presenter.SetValue( "AutoSaveInterval", "42" ) );
            Assert.True( _presenter.SetValue( "LineWidth", "1.5" ) );
            Assert.True( _presenter.SetValue( "Language", "DE" ) );
            // The refused "abc" leaves the earlier value in place, which is why GetValue still
            // gives 42 and 1.5 below.
            Assert.False( SetValueAnsweringMessages( "AutoSaveInterval", "abc" ) );
            Assert.False( SetValueAnsweringMessages( "LineWidth", "abc" ) );

            Assert.Equal( 42, _presenter.GetValue( "AutoSaveInterval" ) );
            Assert.Equal( 1.5, _presenter.GetValue( "LineWidth" ) );
            Assert.Equal( "DE", _presenter.GetValue( "Language" ) );
            Assert.False( _presenter.IsDefaultValue( "Language" ) );
            // ShowGrid was never set, so it still equals its default.
            Assert.True( _presenter.IsDefaultValue( "ShowGrid" ) );
        }

        [Fact]
        public void ImportFileSetsTheItemsOfItsKeyValueLines()
        {
            string fileName = Path.GetTempFileName();
            // The lines starting with ';' and "[General]", the empty line and "Unknown" are
            // expected to change nothing. That is why AutoSaveInterval keeps 10, while "OFF" and
            // "on" become 0 and 1 whatever their case.
            File.WriteAllLines( fileName, new[] { "; AutoSaveInterval = 1", "[General]", "AutoSave = OFF", "", "ShowGrid = on", "Unknown = 3", "Language = FR" } );
            _presenter.ImportFile( fileName );
            // Opening the file with FileShare.None throws if ImportFile left it open, so this also
            // checks that the file was released.
            new FileStream( fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None ).Dispose();
            File.Delete( fileName );

            Assert.Equal( 0, _presenter.GetValue( "AutoSave" ) );
            Assert.Equal( 1, _presenter.GetValue( "ShowGrid" ) );
            Assert.Equal( "FR", _presenter.GetValue( "Language" ) );
            Assert.Equal( 10, _presenter.GetValue( "AutoSaveInterval" ) );
        }

        [Fact]
        public void SetCommentStoresTheDescription()
        {
            _presenter.SetComment( "Language", "Language of menus" );

            Assert.Equal( "Language of menus", _presenter.GetComment( "Language" ) );
        }

        [Fact]
        public void StartupFailsWithoutDataService()
        {
            ConfigPresenter presenter = new ConfigPresenter();
            presenter.WorkItem = new WorkItem();

            Assert.Throws<InvalidOperationException>( () => presenter.Startup() );
        }

        [Fact]
        public void OnCloseViewRemovesAndClosesTheView()
        {
            ConfigForm view = _workItem.SmartParts.AddNew<ConfigForm>( "ConfigView" );
            _presenter.View = view;
            _presenter.OnCloseView();

            // Closing the view removes it from the WorkItem's smart parts and disposes it.
            Assert.Null( _workItem.SmartParts.Get( "ConfigView" ) );
            Assert.True( view.IsDisposed );
        }
    }
}
