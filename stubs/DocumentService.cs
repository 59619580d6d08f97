/*
 * The stand-in for the remote JaldaLin document service (started by the README's command and by
 * the tests): the document store it loads from a folder, and the service object implementing the
 * client's IDocumentManagementService contract over that store.
 *
 * Store folder:
 *   fields.csv     IndexMetadataID,FieldName,DisplayName,ColumnType,Values
 *                  ColumnType is varchar, int, long or datetime; Values, when present, makes the
 *                  field a pick list ("1=Sales;2=Finance"), and documents then hold the id.
 *   documents.csv  DocumentId,Description,CreationDate,ModificationDate,FileName, then one column
 *                  per index field, headed by its FieldName. Empty cell = no value.
 *   files/         the document files, named by the FileName column.
 * Lines starting with # and blank lines are skipped; a cell may be "quoted" to hold commas; dates
 * are yyyy-MM-dd or yyyy-MM-ddTHH:mm:ss. Deleting a document only drops it from memory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using ObraTo.JaldaLin.DocumentManagement;

namespace DocumentService
{
    public enum FieldKind { Text, Number, Date, PickList }

    /// <summary>A searchable column: a store index field or one of the built-in document properties.</summary>
    public class StoreField
    {
        public int IndexMetadataId;
        public string Name;
        public string DisplayName;
        public string ColumnType;
        public FieldKind Kind;
        public bool IsBuiltIn;
        public SortedDictionary<int, string> Choices;  // pick lists only: id -> display name
    }

    public class StoredDocument
    {
        public int Id;
        public string Description;
        public DateTime CreationDate;
        public DateTime ModificationDate;
        public string FileName;
        public string FilePath;
        public long FileSize;
        // Store index field values by field name: string, decimal, DateTime or int (pick-list id); null = unset.
        public Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    }

    public class DocumentStore
    {
        private static readonly string[] DocumentColumns = { "DocumentId", "Description", "CreationDate", "ModificationDate", "FileName" };
        private static readonly string[] DateFormats = { "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm" };

        public readonly List<StoreField> IndexFields = new List<StoreField>();
        public readonly Dictionary<string, StoreField> AllFields = new Dictionary<string, StoreField>(StringComparer.OrdinalIgnoreCase);
        public readonly SortedDictionary<int, StoredDocument> Documents = new SortedDictionary<int, StoredDocument>();

        public int Count => Documents.Count;

        public static DocumentStore Load(string folder)
        {
            var store = new DocumentStore();
            store.AddBuiltIn("DocumentId", "Document ID", "int", FieldKind.Number);
            store.AddBuiltIn("Description", "Description", "varchar", FieldKind.Text);
            store.AddBuiltIn("FileSize", "File Size", "long", FieldKind.Number);
            store.AddBuiltIn("FileName", "File Name", "varchar", FieldKind.Text);
            store.AddBuiltIn("CreationDate", "Creation Date", "datetime", FieldKind.Date);
            store.AddBuiltIn("ModificationDate", "Modification Date", "datetime", FieldKind.Date);

            foreach (var (lineNo, cells) in ReadRows(Path.Combine(folder, "fields.csv")).Skip(1))
                store.AddIndexField(cells, $"fields.csv line {lineNo}");
            if (store.IndexFields.Count == 0) throw new FormatException("fields.csv defines no index fields");

            var rows = ReadRows(Path.Combine(folder, "documents.csv")).ToList();
            if (rows.Count == 0) throw new FormatException("documents.csv has no header row");
            var header = rows[0].Cells;
            for (var i = 0; i < header.Count; i++)
            {
                var known = i < DocumentColumns.Length ? header[i] == DocumentColumns[i] : store.IndexFields.Any(f => f.Name == header[i]);
                if (!known) throw new FormatException($"documents.csv header: unexpected column '{header[i]}' (expected {string.Join(",", DocumentColumns)}, then index field names)");
            }
            foreach (var (lineNo, cells) in rows.Skip(1))
                store.AddDocument(folder, header, cells, $"documents.csv line {lineNo}");
            return store;
        }

        private void AddBuiltIn(string name, string displayName, string columnType, FieldKind kind) =>
            AllFields.Add(name, new StoreField { Name = name, DisplayName = displayName, ColumnType = columnType, Kind = kind, IsBuiltIn = true });

        private void AddIndexField(List<string> cells, string where)
        {
            if (cells.Count < 4) throw new FormatException($"{where}: expected IndexMetadataID,FieldName,DisplayName,ColumnType[,Values]");
            var field = new StoreField
            {
                IndexMetadataId = ParseInt(cells[0], where),
                Name = cells[1],
                DisplayName = cells[2],
                ColumnType = cells[3],
            };
            field.Kind = field.ColumnType switch
            {
                "varchar" => FieldKind.Text,
                "int" => FieldKind.Number,
                "long" => FieldKind.Number,
                "datetime" => FieldKind.Date,
                _ => throw new FormatException($"{where}: ColumnType must be varchar, int, long or datetime"),
            };
            if (cells.Count > 4 && cells[4] != "")
            {
                field.Kind = FieldKind.PickList;
                field.Choices = new SortedDictionary<int, string>();
                foreach (var pair in cells[4].Split(';'))
                {
                    var parts = pair.Split(new[] { '=' }, 2);
                    if (parts.Length != 2) throw new FormatException($"{where}: pick-list values must be id=name pairs separated by ';'");
                    var id = ParseInt(parts[0].Trim(), where);
                    var name = parts[1].Trim();
                    if (field.Choices.ContainsKey(id) || field.Choices.ContainsValue(name))
                        throw new FormatException($"{where}: pick-list value {pair} repeats an id or a name");
                    field.Choices.Add(id, name);
                }
            }
            if (field.Name == "" || AllFields.ContainsKey(field.Name)) throw new FormatException($"{where}: field name '{field.Name}' is empty or taken");
            if (IndexFields.Any(f => f.IndexMetadataId == field.IndexMetadataId)) throw new FormatException($"{where}: IndexMetadataID {field.IndexMetadataId} repeats");
            IndexFields.Add(field);
            AllFields.Add(field.Name, field);
        }

        private void AddDocument(string folder, List<string> header, List<string> cells, string where)
        {
            if (cells.Count != header.Count) throw new FormatException($"{where}: {cells.Count} cells, the header has {header.Count}");
            var doc = new StoredDocument
            {
                Id = ParseInt(cells[0], where),
                Description = cells[1],
                CreationDate = ParseDate(cells[2], where),
                ModificationDate = ParseDate(cells[3], where),
                FileName = cells[4],
            };
            if (Documents.ContainsKey(doc.Id)) throw new FormatException($"{where}: DocumentId {doc.Id} repeats");
            doc.FilePath = Path.Combine(folder, "files", doc.FileName);
            if (doc.FileName == "" || !File.Exists(doc.FilePath)) throw new FormatException($"{where}: file '{doc.FilePath}' not found");
            doc.FileSize = new FileInfo(doc.FilePath).Length;

            foreach (var field in IndexFields)
            {
                var column = header.IndexOf(field.Name);
                var text = column < 0 ? "" : cells[column];
                doc.Values[field.Name] = text == "" ? null : field.Kind switch
                {
                    FieldKind.Text => text,
                    FieldKind.Number => (object)ParseDecimal(text, where),
                    FieldKind.Date => ParseDate(text, where),
                    _ => ParseInt(text, where) is var id && field.Choices.ContainsKey(id) ? id
                        : throw new FormatException($"{where}: {field.Name} has no value with id {text}"),
                };
            }
            Documents.Add(doc.Id, doc);
        }

        /// <summary>The typed value of any field (built-in or index field) for a document; null when unset.</summary>
        public object ValueOf(StoredDocument doc, StoreField field)
        {
            switch (field.Name)
            {
                case "DocumentId" when field.IsBuiltIn: return (decimal)doc.Id;
                case "Description" when field.IsBuiltIn: return doc.Description;
                case "FileSize" when field.IsBuiltIn: return (decimal)doc.FileSize;
                case "FileName" when field.IsBuiltIn: return doc.FileName;
                case "CreationDate" when field.IsBuiltIn: return doc.CreationDate;
                case "ModificationDate" when field.IsBuiltIn: return doc.ModificationDate;
                default: return doc.Values[field.Name];
            }
        }

        // ---- simple CSV reading ----

        private static IEnumerable<(int LineNo, List<string> Cells)> ReadRows(string path)
        {
            var lines = File.ReadAllLines(path, Encoding.UTF8);
            for (var i = 0; i < lines.Length; i++)
            {
                if (lines[i].Trim() == "" || lines[i].TrimStart().StartsWith("#")) continue;
                yield return (i + 1, SplitCsvLine(lines[i]));
            }
        }

        private static List<string> SplitCsvLine(string line)
        {
            var cells = new List<string>();
            var cell = new StringBuilder();
            var quoted = false;
            for (var i = 0; i < line.Length; i++)
            {
                var c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"') { cell.Append('"'); i++; }
                else if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted) { cells.Add(cell.ToString().Trim()); cell.Clear(); }
                else cell.Append(c);
            }
            cells.Add(cell.ToString().Trim());
            return cells;
        }

        private static int ParseInt(string text, string where) =>
            int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value
                : throw new FormatException($"{where}: '{text}' is not a whole number");

        private static decimal ParseDecimal(string text, string where) =>
            decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var value) ? value
                : throw new FormatException($"{where}: '{text}' is not a number");

        private static DateTime ParseDate(string text, string where) =>
            DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value) ? value
                : throw new FormatException($"{where}: '{text}' is not a date (yyyy-MM-dd or yyyy-MM-ddTHH:mm:ss)");
    }

    /// <summary>The service: one object for the whole host, holding the store; calls take turns on a lock.</summary>
    /// <remarks>Mono's ServiceHost sends a thrown FaultException's text back only when exception details are
    /// included; otherwise the caller sees a generic "internal error" fault.</remarks>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class DocumentManagementService : IDocumentManagementService
    {
        private readonly DocumentStore _store;
        private readonly object _lock = new object();

        public DocumentManagementService(DocumentStore store) => _store = store;

        public IndexFieldMessage[] GetIndexFieldList()
        {
            lock (_lock) return _store.IndexFields.Select(f => FieldMessage(f, "", "")).ToArray();
        }

        public IndexFieldMessage[] GetStructuredIndexValues(int indexMetadataId)
        {
            lock (_lock)
            {
                var field = _store.IndexFields.FirstOrDefault(f => f.IndexMetadataId == indexMetadataId)
                    ?? throw new FaultException($"There is no index field with IndexMetadataID {indexMetadataId}.");
                if (field.Choices == null) return new IndexFieldMessage[0];
                return field.Choices.Select(c => FieldMessage(field, c.Key, c.Value)).ToArray();
            }
        }

        public DocumentMessage[] GetDocumentSearchResults(Filter[] filters, string orderBy, SecurityAccessMethod securityAccessMethod)
        {
            lock (_lock)
            {
                var checks = (filters ?? new Filter[0]).Select(ToPredicate).ToList();
                var order = string.IsNullOrEmpty(orderBy) ? _store.AllFields["DocumentId"] : FindField(orderBy);
                return _store.Documents.Values
                    .Where(doc => checks.All(check => check(doc)))
                    .OrderBy(doc => _store.ValueOf(doc, order), new ValueComparer(order))
                    .ThenBy(doc => doc.Id)
                    .Select(ToMessage)
                    .ToArray();
            }
        }

        public DocumentMessage GetDocumentInformation(int documentId, SecurityAccessMethod securityAccessMethod)
        {
            lock (_lock) return _store.Documents.TryGetValue(documentId, out var doc) ? ToMessage(doc) : null;
        }

        public byte[] GetDocumentContents(int documentId)
        {
            lock (_lock)
            {
                if (!_store.Documents.TryGetValue(documentId, out var doc))
                    throw new FaultException($"There is no document with DocumentId {documentId}.");
                return File.ReadAllBytes(doc.FilePath);
            }
        }

        public bool DeleteDocument(int documentId)
        {
            lock (_lock) return _store.Documents.Remove(documentId);
        }

        // ---- messages ----

        private static IndexFieldMessage FieldMessage(StoreField field, object value, object display) => new IndexFieldMessage
        {
            FieldName = field.Name,
            DisplayName = field.DisplayName,
            ColumnType = field.ColumnType,
            IsStructuredIndexField = field.Choices != null,
            IndexMetadataID = field.IndexMetadataId,
            FieldValue = value,
            DisplayValue = display,
        };

        private DocumentMessage ToMessage(StoredDocument doc) => new DocumentMessage
        {
            documentId = doc.Id,
            versionId = 1,
            description = doc.Description,
            creationDate = doc.CreationDate,
            modifcationDate = doc.ModificationDate,
            filePath = @"files\" + doc.FileName,
            fileSize = doc.FileSize,
            documentType = new DocumentTypeMessage { documentTypeId = 1, documentTypeName = "Document", isInternal = false },
            comments = new DocumentCommentMessage[0],
            simpleUserMessages = new SimpleUserMessage[0],
            indexfields = _store.IndexFields.Select(field =>
            {
                var value = doc.Values[field.Name];
                if (value == null) return FieldMessage(field, "", "");
                // Numbers go out as the column type says (int or long), pick lists as the int id.
                var wire = field.Kind == FieldKind.Number
                    ? (field.ColumnType == "int" ? (object)(int)(decimal)value : (long)(decimal)value)
                    : value;
                return FieldMessage(field, wire, TextOf(field, value));
            }).ToArray(),
        };

        // ---- searching ----

        private StoreField FindField(string name) =>
            name != null && _store.AllFields.TryGetValue(name, out var field) ? field
                : throw new FaultException($"Unknown field name '{name}'. Known fields: {string.Join(", ", _store.AllFields.Keys)}.");

        private Func<StoredDocument, bool> ToPredicate(Filter filter)
        {
            if (filter == null) throw new FaultException("A filter in the list is empty.");
            var field = FindField(filter.fieldName);
            var comparer = new ValueComparer(field);

            if (filter is BetweenFilter between)
            {
                // Inclusive; a missing end is open; dates compare by day.
                var begin = between._beginValue == null ? null : DayOf(field, Convert(field, between._beginValue));
                var end = between._endValue == null ? null : DayOf(field, Convert(field, between._endValue));
                return doc =>
                {
                    var value = DayOf(field, _store.ValueOf(doc, field));
                    return value != null && (begin == null || comparer.Compare(begin, value) <= 0)
                                         && (end == null || comparer.Compare(value, end) <= 0);
                };
            }

            var op = filter.filterOperator;
            if (op == FilterOperator.BeginsWith || op == FilterOperator.EndsWith || op == FilterOperator.Contains)
            {
                var needle = TextOfFilterValue(filter.fieldValue);
                return doc =>
                {
                    var value = _store.ValueOf(doc, field);
                    if (value == null) return false;
                    var text = TextOf(field, value);
                    return op == FilterOperator.BeginsWith ? text.StartsWith(needle, StringComparison.OrdinalIgnoreCase)
                         : op == FilterOperator.EndsWith ? text.EndsWith(needle, StringComparison.OrdinalIgnoreCase)
                         : text.IndexOf(needle, StringComparison.OrdinalIgnoreCase) >= 0;
                };
            }

            var target = DayOf(field, Convert(field, filter.fieldValue));
            return doc =>
            {
                var value = DayOf(field, _store.ValueOf(doc, field));
                if (value == null) return op == FilterOperator.NotEqualTo;
                var c = comparer.Compare(value, target);
                switch (op)
                {
                    case FilterOperator.EqualTo: return c == 0;
                    case FilterOperator.NotEqualTo: return c != 0;
                    case FilterOperator.LessThan: return c < 0;
                    case FilterOperator.GreaterThan: return c > 0;
                    case FilterOperator.LessThanEqualTo: return c <= 0;
                    case FilterOperator.GreaterThanEqualTo: return c >= 0;
                    default: throw new FaultException($"Unknown filter operator {op}.");
                }
            };
        }

        /// <summary>Turns a value sent in a filter into the field's own kind of value.</summary>
        private static object Convert(StoreField field, object raw)
        {
            var culture = CultureInfo.InvariantCulture;
            if (raw == null && field.Kind == FieldKind.Text) return "";
            if (raw == null) throw new FaultException($"The filter on '{field.Name}' carries no value.");
            try
            {
                switch (field.Kind)
                {
                    case FieldKind.Text:
                        return System.Convert.ToString(raw, culture);
                    case FieldKind.Number:
                        return raw is string s ? decimal.Parse(s.Trim(), NumberStyles.Number, culture) : System.Convert.ToDecimal(raw, culture);
                    case FieldKind.Date:
                        return raw is DateTime d ? d : raw is DateTimeOffset o ? o.DateTime : DateTime.Parse(System.Convert.ToString(raw, culture), culture);
                    default: // pick list: the value's id, or its name
                        var text = System.Convert.ToString(raw, culture).Trim();
                        if (int.TryParse(text, NumberStyles.Integer, culture, out var id) && field.Choices.ContainsKey(id)) return id;
                        var match = field.Choices.Where(c => string.Equals(c.Value, text, StringComparison.OrdinalIgnoreCase)).ToList();
                        if (match.Count == 1) return match[0].Key;
                        throw new FaultException($"'{text}' is not a value of '{field.Name}' (known: {string.Join(", ", field.Choices.Select(c => c.Key + "=" + c.Value))}).");
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new FaultException($"'{raw}' is not a valid {field.Kind.ToString().ToLowerInvariant()} value for '{field.Name}'.");
            }
        }

        private static object DayOf(StoreField field, object value) =>
            field.Kind == FieldKind.Date && value is DateTime d ? d.Date : value;

        private static string TextOfFilterValue(object raw) =>
            raw is DateTime d ? d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
                : System.Convert.ToString(raw, CultureInfo.InvariantCulture) ?? "";

        /// <summary>The text form of a stored value: as written in the store, pick lists by name.</summary>
        private static string TextOf(StoreField field, object value)
        {
            if (value == null) return "";
            if (field.Kind == FieldKind.PickList) return field.Choices[(int)value];
            return TextOfFilterValue(value);
        }

        /// <summary>Orders values of one field: numbers, dates, text without case, pick lists by name; unset first.</summary>
        private class ValueComparer : IComparer<object>
        {
            private readonly StoreField _field;

            public ValueComparer(StoreField field) => _field = field;

            public int Compare(object a, object b)
            {
                if (a == null || b == null) return (a == null ? 0 : 1) - (b == null ? 0 : 1);
                switch (_field.Kind)
                {
                    case FieldKind.Number: return ((decimal)a).CompareTo((decimal)b);
                    case FieldKind.Date: return ((DateTime)a).CompareTo((DateTime)b);
                    case FieldKind.PickList: return string.Compare(_field.Choices[(int)a], _field.Choices[(int)b], StringComparison.OrdinalIgnoreCase);
                    default: return string.Compare((string)a, (string)b, StringComparison.OrdinalIgnoreCase);
                }
            }
        }
    }
}
