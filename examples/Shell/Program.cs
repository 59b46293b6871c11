using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using CABDevExpress.SmartPartInfos;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.DataModule.Services;
using LANNOLOR.Amelia.Tools.ConfigTool;

namespace LANNOLOR.Amelia.Shell
{
    /// <summary>
    /// Example shell: loads the Config Tool as the Amelia shell does
    /// </summary>
    public static class Program
    {
        #region Public methods
        /// <summary>
        /// Start
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Application.Run returns only when this window closes; the WorkItem made here is the
            // root of the example.
            Application.Run( CreateConfigWindow( new WorkItem() ) );
        }

        /// <summary>
        /// Register the data module in the WorkItem, build the Config Tool's view as smart part "ConfigView"
        /// and put it in a window as its smart part info says; closing the window closes the project
        /// </summary>
        /// <param name="workItem"></param>
        /// <returns></returns>
        public static Form CreateConfigWindow( WorkItem workItem )
        {
            // ConfigPresenter.Startup throws InvalidOperationException when this service is
            // missing, so it is registered before the view is built.
            workItem.Services.Add<IDataTableContainer>( new DataTableContainer() );
            ConfigForm view = workItem.SmartParts.AddNew<ConfigForm>( "ConfigView" );
            // Both casts throw InvalidCastException if the view is not an ISmartPartInfoProvider
            // or gives another kind of info.
            DockManagerSmartPartInfo info = (DockManagerSmartPartInfo)( (ISmartPartInfoProvider)view ).GetSmartPartInfo( typeof( DockManagerSmartPartInfo ) );

            Form window = new Form();
            window.Text = info.Title;
            // Without Manual, Windows Forms ignores Location and places the window itself.
            window.StartPosition = FormStartPosition.Manual;
            window.Location = info.FloatLocation;
            window.ClientSize = info.FloatSize;
            view.Dock = DockStyle.Fill;
            window.Controls.Add( view );
            // Every close of the window fires the topic, with the window as sender; subscribers
            // remove and dispose the view.
            window.FormClosing += delegate { workItem.RaiseEvent( "topic://Shell/ProjectClosing", window, EventArgs.Empty ); };
            return window;
        }
        #endregion
    }
}
