using System.Windows.Forms;

namespace RetailPOS.fnc
{
    /// <summary>
    /// A text box that takes digits only, and one decimal point where AllowDecimalPoint is set.
    /// </summary>
    public class NumberTextBox : TextBox
    {
        public bool AllowDecimalPoint { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool point = AllowDecimalPoint && e.KeyChar == '.' && !Text.Contains(".");
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && !point)
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
