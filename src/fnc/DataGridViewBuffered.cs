/*
 * Enables double buffering on a DataGridView so it redraws with less flicker.
 */
using System.Windows.Forms;

namespace RetailPOS.fnc
{
    class DataGridViewBuffered : DataGridView
    {
        public DataGridViewBuffered()
        {
            this.DoubleBuffered = true;
        }
    }
}
