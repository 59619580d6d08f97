/*
 * Checks the control that builds one row per index field and turns filled rows into search
 * parameters. The constructor loads a varchar, an int, a datetime and a structured int field,
 * which give one textual, numeric, date and structured row, and shows the form. Every test then
 * sets row values on the shared UI thread and reads GetSearchParameters, and Dispose disposes the
 * form there too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObraTo.FormControls;
using ObraTo.NormalizedClasses;
using ObraTo.UserControls;
using Xunit;

namespace ObraTo.Tests
{
    public sealed class IndexSearchControlTests : IDisposable
    {
        /// <summary>
        /// Both are assigned inside the UiThread lambda and read by every test and by Dispose.
        /// </summary>
        private Form _form;
        private IndexSearchControl _control;

        // The form and its rows are made and driven on the tests' UI thread, as the job tests' are.
        public IndexSearchControlTests() => UiThread.Run(() =>
        {
            _form = new Form();
            _control = new IndexSearchControl {Dock = DockStyle.Fill};
            var services = new FakeIndexSearchServices();
            services.IndexFields.Add(new IndexField("title_sys", "Title", "varchar", false));
            services.IndexFields.Add(new IndexField("amount_sys", "Amount", "int", false));
            services.IndexFields.Add(new IndexField("filed_sys", "Filed", "datetime", false));
            // The structured field offers two values, with ids 3 and 4.
            services.IndexFields.Add(new IndexField("dept_sys", "Dept", "int", true)
                {StructuredIndexValues = {new StructuredIndexValue(3, "Sales"), new StructuredIndexValue(4, "HR")}});
            _control.InitializeInterfaces(services);
            // LoadIndexes returns whether the rows were built.
            Assert.True(_control.LoadIndexes());
            _form.Controls.Add(_control);
            _form.Show();
        });

        public void Dispose() => UiThread.Run(_form.Dispose);

        /// <summary>
        /// Looks only at the control's direct children and throws unless exactly one row of that
        /// type is there.
        /// </summary>
        private T Row<T>() where T : BaseIndexSearchControl => _control.Controls.OfType<T>().Single();

        [Fact]
        public void EmptyRowsGiveNoParameters() => UiThread.Run(() =>
        {
            // With nothing entered, no row gives a parameter.
            Assert.Empty(_control.GetSearchParameters());
        });

        [Theory]
        [InlineData("Equals", SearchOperator.EqualTo)]
        [InlineData("Begins With", SearchOperator.BeginsWith)]
        [InlineData("Ends With", SearchOperator.EndsWith)]
        [InlineData("Contains", SearchOperator.Contains)]
        [InlineData("=", SearchOperator.EqualTo)]
        [InlineData("<", SearchOperator.LessThan)]
        [InlineData(">", SearchOperator.GreaterThan)]
        [InlineData("<>", SearchOperator.NotEqualTo)]
        [InlineData("<=", SearchOperator.LessThanEqualTo)]
        [InlineData(">=", SearchOperator.GreaterThanEqualTo)]
        public void QualifierBecomesTheOperator(string qualifier, SearchOperator expected) => UiThread.Run(() =>
        {
            // A qualifier with letters, such as "Begins With", belongs to the text row, one of
            // symbols, such as "<=", to the numeric row; "Equals" and "=" both give EqualTo.
            var textual = qualifier.Any(char.IsLetter);
            QualifiedIndexSearchControl row = textual ? (QualifiedIndexSearchControl) Row<TextualIndexSearchControl>() : Row<NumericIndexSearchControl>();
            row.SelectedQualifier = qualifier;
            row.ValueText = "12.5";

            var parameter = Assert.IsType<OperatorSearchParameter>(Assert.Single(_control.GetSearchParameters()));

            Assert.Equal(textual ? "title_sys" : "amount_sys", parameter.Name);
            Assert.Equal(expected, parameter.Operator);
            // The same text "12.5" stays a string on the text row but is parsed to the decimal
            // 12.5 on the numeric row.
            Assert.Equal(textual ? (object) "12.5" : 12.5m, parameter.Value);
        });

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DateRowWithOneEndTickedLeavesTheOtherOpen(bool startTicked) => UiThread.Run(() =>
        {
            var row = Row<DateIndexSearchControl>();
            var picked = new DateTime(2021, 3, 4);
            // Only one end of the date range is ticked; the other must still come back as an open
            // bound.
            if (startTicked) { row.StartDateSelected = true; row.SelectedStartDate = picked; }
            else { row.EndDateSelected = true; row.SelectedEndDate = picked; }

            var parameter = Assert.IsType<BetweenSearchParameter>(Assert.Single(_control.GetSearchParameters()));

            Assert.Equal("filed_sys", parameter.Name);
            var (start, end) = ((DateTime) parameter.StartValue, (DateTime) parameter.EndValue);
            // An open start is expected to fall on 1 January 1753; only its date is compared.
            Assert.Equal(startTicked ? picked : new DateTime(1753, 1, 1), start.Date);
            // With the start ticked the end must be exactly DateTime.MaxValue; with the end ticked
            // only its date is compared, so the control may add a time of day to it.
            Assert.Equal(startTicked ? DateTime.MaxValue : picked, startTicked ? end : end.Date);
        });

        [Fact]
        public void StructuredRowGivesTheChosenValuesId() => UiThread.Run(() =>
        {
            // Index 2 is expected to give id 4, HR, so the list holds one entry ahead of Sales.
            Row<StructuredIndexSearchControl>().LayoutPanel.Controls.OfType<ComboBox>().Single().SelectedIndex = 2;

            var parameter = Assert.IsType<StructuredIndexSearchParameter>(Assert.Single(_control.GetSearchParameters()));

            Assert.Equal("dept_sys", parameter.Name);
            Assert.Equal(4, parameter.Value);
        });

        [Fact]
        public void CheckingASortButtonSetsSortIndexAndRaisesOnce() => UiThread.Run(() =>
        {
            var raised = new List<IndexField>();
            _control.SortIndexChanged += (s, e) => raised.Add(e.SortIndex);
            // Checking the numeric row afterwards must uncheck the textual one, as only one sort
            // field is kept.
            Row<TextualIndexSearchControl>().Checked = true;

            Row<NumericIndexSearchControl>().Checked = true;

            Assert.Equal("amount_sys", _control.SortIndex.SystemName);
            // One event per check, in order, and none raised for the unchecking.
            Assert.Equal(new[] {"title_sys", "amount_sys"}, raised.Select(f => f.SystemName));
            Assert.False(Row<TextualIndexSearchControl>().Checked);
        });

        [Fact]
        public void ClearingEmptiesEveryRowAndLoadingAgainReplacesTheRows() => UiThread.Run(() =>
        {
            Row<TextualIndexSearchControl>().ValueText = "a";
            Row<NumericIndexSearchControl>().ValueText = "1";
            Row<DateIndexSearchControl>().EndDateSelected = true;
            Row<StructuredIndexSearchControl>().LayoutPanel.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;

            // Clearing must leave every kind of row empty, including the ticked date end and the
            // chosen structured value.
            _control.ClearIndexSearchFields();
            Assert.Empty(_control.GetSearchParameters());

            Assert.True(_control.LoadIndexes());
            // Loading again replaces the rows instead of adding to them, so there are still four.
            Assert.Equal(4, _control.Controls.OfType<BaseIndexSearchControl>().Count());
        });
    }
}
