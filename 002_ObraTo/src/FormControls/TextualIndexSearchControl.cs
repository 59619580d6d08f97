/*
 * Turns the qualified row into a text match by filling the qualifier list with four match modes
 * once the base Load has created it, selecting Equals by default.
 */
using System;

namespace ObraTo.FormControls
{
    public class TextualIndexSearchControl : QualifiedIndexSearchControl
    {
        public TextualIndexSearchControl()
        {
            InitializeComponent();
        }

        public void InitializeComponent()
        {
            this.Load += new EventHandler(TextualIndexSearchControl_Load);
        }

        private void TextualIndexSearchControl_Load(object sender, EventArgs e)
        {
            SearchQualifier.Width = RenderingDefaults.TextualQualifierWidth;
            SearchQualifier.Items.AddRange(new object[] { "Equals", "Begins With", "Ends With", "Contains" });
            SelectedQualifier = "Equals";
        }
    }
}
