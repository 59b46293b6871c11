using System;
using Microsoft.Practices.CompositeUI;

namespace LANNOLOR.Amelia.Infrastructure.Interface
{
    /// <summary>
    /// Base class of the presenters: joins a view to its WorkItem
    /// </summary>
    public abstract class Presenter<TView>
    {
        #region Public methods
        /// <summary>
        /// The view
        /// </summary>
        public TView View { get; set; }

        /// <summary>
        /// The WorkItem that built the presenter
        /// </summary>
        public WorkItem WorkItem { get; set; }

        /// <summary>
        /// On view ready
        /// </summary>
        public virtual void OnViewReady()
        {
        }

        /// <summary>
        /// On close view
        /// </summary>
        public virtual void OnCloseView()
        {
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Close the view: it leaves its window and is disposed
        /// </summary>
        protected void CloseView()
        {
            // A view that is not IDisposable is left as it is; disposing a Control also takes it
            // out of its parent's Controls.
            IDisposable view = View as IDisposable;
            if ( view != null )
            {
                view.Dispose();
            }
        }
        #endregion
    }
}
