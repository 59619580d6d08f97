/*
 * Lets the user pick a reference file and a group-by index, then turns that file into a document
 * table through an IReferenceFileServices instance. The host calls InitializeInterfaces and
 * SetIndexes first, then awaits ProcessReferenceFileAsync. That call either loads the file
 * unvalidated, or validates it and then retrieves document data, reporting progress to the bar and
 * the status label. The combo box and the SortIndex property share _sortIndex, and
 * SortIndexChanged is raised only when the chosen field's SystemName differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using ObraTo.Services;

namespace ObraTo.UserControls
{
    public partial class ReferenceFileControl : UserControl
    {
        /// <summary>
        /// Logger named after the declaring type's short name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);
        /// <summary>
        /// Set only by InitializeInterfaces, and ProcessReferenceFileAsync dereferences it, so that
        /// call must come first.
        /// </summary>
        private IReferenceFileServices _referenceFileServices;
        /// <summary>
        /// The same list instance is bound to the combo box and handed to the service before
        /// retrieval.
        /// </summary>
        private List<IndexField> _indexFields;
        private IndexField _sortIndex;

        public ReferenceFileControl()
        {
            InitializeComponent();
        }

        public void InitializeInterfaces(IReferenceFileServices referenceFileServices)
        {
            _referenceFileServices = referenceFileServices;
        }

        public void SetIndexes(List<IndexField> indexFields)
        {
            _indexFields = indexFields;
            cboxGroupBy.DataSource = indexFields;
            cboxGroupBy.DisplayMember = "DisplayName";
            cboxGroupBy.ValueMember = "SystemName";
            
            if (Properties.Settings.Default.DisplayAdvancedOptions)
            {
                chkBypassValidation.Visible = true;
            }
        }

        public List<IndexField> IndexFields => _indexFields;

        public IndexField SortIndex
        {
            get => _sortIndex;
            set
            {
                // A null value is ignored, leaving the current selection in place.
                if (value == null) return;

                // The field is stored before SelectedItem is set, so the SelectedValueChanged that
                // follows finds matching SystemName values and returns without raising
                // SortIndexChanged, which stops the mirrored tabs echoing changes back and forth.
                _sortIndex = value;
                cboxGroupBy.SelectedItem = _sortIndex;
            }
        }

        public async Task<SuccessResponse<DataTable>> ProcessReferenceFileAsync(CancellationToken cancellationToken)
        {
            // A blank or missing path gives a failed response without calling the service; the
            // reason is only logged.
            if (!ReferenceFileExists()) return new SuccessResponse<DataTable> { IsSuccessful = false };

            // Progress<int> is created here on the UI thread, so its reports are posted back to
            // that thread.
            var progress = new Progress<int>(UpdateProgress);

            // The bypass path returns the service result directly, without sizing the bar or
            // raising the validation events.
            if (chkBypassValidation.Checked)
            {
                return await _referenceFileServices.LoadUnvalidatedReferenceFileAsync(
                    txtReferenceFileValue.Text, chkHasHeaderRow.Checked, chkContinueOnError.Checked, progress,
                    cancellationToken);
            }

            var validRecordsInReferenceFile = _referenceFileServices.LoadAndValidateReferenceFile(
                txtReferenceFileValue.Text, chkHasHeaderRow.Checked, chkContinueOnError.Checked, cancellationToken);

            // The validator returns the count of valid records, and zero counts as failure, as
            // when every row is rejected.
            if (validRecordsInReferenceFile == 0) return new SuccessResponse<DataTable> { IsSuccessful = false };

            // The bar is sized to that count so reports from 0 up to it fill the bar; for example,
            // 1500 of 12000 fills one eighth.
            pbarValidating.Maximum = validRecordsInReferenceFile;
            
            lblStatusValue.Text = string.Empty;        
            OnValidationStarted(EventArgs.Empty);
            // The service needs the index fields before retrieval, and only this retrieval step is
            // bracketed by ValidationStarted and ValidationCompleted.
            _referenceFileServices.IndexFields = IndexFields;
            var successResponse = await _referenceFileServices.RetrieveDocumentDataAsync(progress, cancellationToken);
            OnValidationCompleted(EventArgs.Empty);

            return successResponse;
        }

        private void UpdateProgress(int progressValue)
        {
            if (pbarValidating.InvokeRequired)
            {
                pbarValidating.Invoke((MethodInvoker)(() => { pbarValidating.Value = progressValue; }));
            }
            else
            {
                pbarValidating.Value = progressValue;
                // For example, Value 1500 and Maximum 12000 give "Validating 1,500 of 12,000
                // records".
                lblStatusValue.Text =
                    $"Validating {pbarValidating.Value:##,###} of {pbarValidating.Maximum:##,###} records";
            }
        }

        private bool ReferenceFileExists()
        {
            if (string.IsNullOrEmpty(txtReferenceFileValue.Text))
            {
                Log.Error("The reference file was not specified");
                return false;
            }

            if (!File.Exists(txtReferenceFileValue.Text))
            {
                Log.Error("The reference file provided was not found");
                return false;
            }

            return true;
        }

        private void btnBrowseForReferenceFile_Click(object sender, EventArgs e)
        {
            // Only .csv and .txt files are offered, and cancelling the dialog leaves the current
            // path unchanged.
            openFileDialog.Filter = "Reference Files|*.csv;*.txt";
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == DialogResult.OK) txtReferenceFileValue.Text = openFileDialog.FileName;
        }

        #region Events

        public event EventHandler<SortIndexChangedEventArgs> SortIndexChanged;

        protected virtual void OnSortIndexChanged(SortIndexChangedEventArgs e)
        {
            SortIndexChanged?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> ValidationStarted;

        protected virtual void OnValidationStarted(EventArgs e)
        {
            ValidationStarted?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> ValidationCancelled;

        protected virtual void OnValidationCancelled(EventArgs e)
        {
            ValidationCancelled?.Invoke(this, e);
        }

        public event EventHandler<EventArgs> ValidationCompleted;

        protected virtual void OnValidationCompleted(EventArgs e)
        {
            ValidationCompleted?.Invoke(this, e);
        }

        #endregion Events

         private void cboxGroupBy_SelectedValueChanged(object sender, EventArgs e)
        {
            var selectedItem = (IndexField)cboxGroupBy.SelectedItem;
            
            // This fires for selection changes made in code as well as by the user, so the
            // SystemName comparison is what suppresses repeated or echoed events; while nothing is
            // stored yet, any selection counts as a change.
            if (selectedItem.SystemName == _sortIndex?.SystemName) return;
            
            _sortIndex = selectedItem;
            
            OnSortIndexChanged(new SortIndexChangedEventArgs(_sortIndex));
        }
    }
}
