/*
 * Wraps a DataManagerMain control so it can act as a module in the XtFramework host. The
 * constructor stores the service broker and creates the control. InitializeModule then passes that
 * broker to the control, so it must run before the control relies on it. The Control and MenuStrip
 * properties expose the control and its menu; Activate and Deactivate do nothing.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using DortaTro.XtFramework;
using TALTANOR.DataManagement.Interface;
using TALTANOR.DataManagement.VisualComponents;

namespace TALTANOR.DataManagement
{
    public class DataManagerModule : IDataManagerModule, IXtModule, IXtMenuProvider
    {
        private IXtServiceBroker m_broker;
        private DataManagerMain m_moduleControl;

        /// <summary>
        /// The xml argument is ignored, so this builds exactly the same module as the broker-only
        /// constructor.
        /// </summary>
        [Obsolete("This constructor has been deprecated. Use DataManagerModule(IXtServiceBroker) instead")]
        public DataManagerModule(IXtServiceBroker broker, System.Xml.XmlElement xml) : this(broker)
        {
        }

        public DataManagerModule(IXtServiceBroker broker)
        {
            m_broker = broker;
            // The control exists from here on but gets the broker only when InitializeModule runs.
            m_moduleControl = new DataManagerMain();
        }

        #region IXtModule_Members

        public void Activate()
        {
        }

        public System.Windows.Forms.Control Control
        {
            get { return m_moduleControl; }
        }

        public void Deactivate()
        {
        }

        public void InitializeModule()
        {
            m_moduleControl.Initialize(m_broker);
        }

        public string Title
        {
            get { return "Data Manager"; }
        }

        #endregion

        #region IXtMenuProvider Members

        /// <summary>
        /// Provides a menu for the data manager module
        /// </summary>
        public System.Windows.Forms.MenuStrip MenuStrip
        {
            get
            {
                // The menu belongs to DataManagerMain and is not built here.
                return m_moduleControl.MenuStrip;
            }
        }

        #endregion
    }
}
