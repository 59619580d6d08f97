/*
 * Describes one index field by its system and display names, SQL type text, current value and, for
 * structured indexes, its list of allowed values. Its generic data type is either set explicitly
 * or derived from the SQL type text on every read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using log4net;

namespace ObraTo.NormalizedClasses
{
    public class IndexField
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);
        /// <summary>
        /// Holds an explicitly assigned data type; while it is null, DataType is worked out from
        /// SqlDataType.
        /// </summary>
        private GenericDataType? _dataType;

        public IndexField()
        {
            SystemName = string.Empty;
            DisplayName = string.Empty;
            SqlDataType = string.Empty;
            _dataType = null;
            Value = string.Empty;
            StructuredIndexValues = new List<StructuredIndexValue>();
        }

        public IndexField(string systemName, string displayName, string sqlDataType, bool isStructuredIndex)
        {
            SystemName = systemName;
            DisplayName = displayName;
            SqlDataType = sqlDataType;
            _dataType = null;
            Value = string.Empty;
            IsStructuredIndex = isStructuredIndex;
            StructuredIndexValues = new List<StructuredIndexValue>();
        }

        public string SystemName { get; set; }

        public string DisplayName { get; set; }

        public string Value { get; set; }

        public string SqlDataType { get; set; }

        public int IndexMetadataId { get; set; }

        public bool IsDynamic { get; set; }

        public bool IsStructuredIndex { get; set; }

        public List<StructuredIndexValue> StructuredIndexValues { get; set; }

        /// <summary>
        /// Once set, the stored value wins regardless of SqlDataType. Otherwise "varchar" gives
        /// Textual, "long" gives Numeric and "datetime" gives DateTime. The match is exact and
        /// case-sensitive, so "VARCHAR", "bigint" or a null SqlDataType give Invalid and log an
        /// error on every read.
        /// </summary>
        public GenericDataType DataType {
            get
            {
                if (_dataType != null) return _dataType.Value;

                switch (SqlDataType)
                {
                    case "char":
                    case "varchar":
                    case "nvarchar":
                        return GenericDataType.Textual;
                    case "int":
                    case "long":
                        return GenericDataType.Numeric;
                        case "datetime":
                        return GenericDataType.DateTime;
                    default:
                        Log.Error($"There is no method to parse a data type of '{SqlDataType}'");
                        return GenericDataType.Invalid;
                }
            }
            set => _dataType = value;
        }
    }
}
