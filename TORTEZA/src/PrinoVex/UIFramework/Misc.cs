using System;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PrinoVex.UIFramework;
namespace PrinoVex.UIFramework
{
	/// <summary>
	/// Class To Represent Ccustom Eventh Arguments To Handel In The Export Statatus Bar Cancel
	/// </summary>
	public class CancelExportEventArgs : EventArgs
	{
		/// <summary>
		/// m_bStopExport Bolian Variable .
		/// </summary>
		public bool m_bStopExport;

		public CancelExportEventArgs()
			: base()
		{
			// Stopping is the default, so a handler that leaves this field untouched lets the
			// export stop; a subscriber must set it to false to keep exporting.
			m_bStopExport = true;
		}		
	}

	/// <summary>
	/// Event arguments that carry a list view group.
	/// </summary>
	public class ListViewGroupEventArgs : EventArgs
	{
        /// <summary>
        /// Null until set; the constructor stores whatever it is given, null included, without
        /// checking.
        /// </summary>
        private XPListViewGroup mItem = null;

        public ListViewGroupEventArgs(XPListViewGroup item)
        {
            mItem = item;
        }

        /// <summary>
        ///  The group the event concerns.
        /// </summary>
        public XPListViewGroup Item
        {
            get { return this.mItem; }
            // Public setter lets a handler replace the group seen by later handlers.
            set { this.mItem = value; }
        }
    }

}
