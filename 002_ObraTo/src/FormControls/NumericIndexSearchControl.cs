/*
 * Turns the qualified row into a number comparison. On Load it narrows the qualifier box, fills it
 * with six comparison operators, selects "=" and filters keystrokes in the value box. This Load
 * handler runs after the qualified base's handler, which creates the combo box and text box used
 * here.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ObraTo.FormControls
{
    public class NumericIndexSearchControl : QualifiedIndexSearchControl
    {
        public NumericIndexSearchControl()
        {
            InitializeComponent();
        }

        public void InitializeComponent()
        {
            Load += NumericIndexSearchControl_Load;
        }

        private void NumericIndexSearchControl_Load(object sender, EventArgs e)
        {
            SearchQualifier.Size = new System.Drawing.Size(RenderingDefaults.NumericQualifierWidth, RenderingDefaults.ControlHeight);
            SearchValue.KeyPress += SearchValue_KeyPress;
            SearchQualifier.Items.AddRange(new object[] {"=", "<", ">", "<>", "<=", ">="});
            SelectedQualifier = "=";
        }

        [Description("The integer value of the searchValue"), Category("Data")]
        public int IntValue
        {
            // int.Parse throws a FormatException for empty text or for text such as "1.5";
            // DecimalValue accepts the latter but also throws on empty text.
            get { return int.Parse(ValueText); }
        }

        [Description("The decimal value of the searchValue"), Category("Data")]
        public decimal DecimalValue
        {
            get { return decimal.Parse(ValueText); }
        }

        // This function is used to validate digits/decimal-points/negative-numbers from being entered.
        private static void SearchValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;
            string anyCharacter = e.KeyChar.ToString();

            // Each accepted key returns early, and whatever reaches the end is swallowed by
            // setting Handled.
            if (char.IsDigit(e.KeyChar))
            // Numbers are acceptable.
            {
                return;
            }
            if (anyCharacter.Equals(numberFormatInfo.NumberDecimalSeparator))
            // Check for duplicate decimal points.
            {
                // A second decimal separator is refused, judged by the current culture's
                // separator, for example "." in en-US.
                if (((TextBox) sender).Text.Contains(numberFormatInfo.NumberDecimalSeparator))
                    e.Handled = true;
                return;
            }
            if (anyCharacter.Equals(numberFormatInfo.NegativeSign))
            // Check for valid placement of negative sign.
            {
                // The minus sign is accepted only with the caret at position 0, so "-5" can be
                // typed but "5-" cannot.
                if (((TextBox) sender).SelectionStart == 0)
                    return;
                e.Handled = true;
                return;
            }
            if (e.KeyChar == (char)Keys.Back)
            // This is the backspace character. We have to allow that!
            {
                return;
            }
            e.Handled = true; // Not allowed!
        }
    }
}
