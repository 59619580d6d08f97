/*
 * Converts between the document service's WCF message types and this program's own classes. Index
 * field descriptions become IndexField objects, search parameters become service filters, and
 * returned document messages become a DataTable keyed by DocumentId.
 * ConvertDocumentMessagesToDataTable builds the columns from the normalized index fields through
 * CreateEmptyDataTable, then fills one row per message through CreateDocumentDataRow, so the field
 * names carried by the messages must match those column names. Error normalization stands apart
 * and swaps two known connection failure messages for readable ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ObraTo.JaldaLin.DocumentManagement;
using ObraTo.NormalizedClasses;

namespace ObraTo
{
	/// <summary>
	/// This class assists with normalizing and denormalizing objects and value types between
	/// JaldaLin's WCF API objects, and objects within this program's normalized classes.
	/// </summary>
	public static class JaldaLinApiNormalizer
    {
		/// <summary>
		/// Takes a collection of IndexFieldMessages provided by the JaldaLin - Document Management API's
		/// GetAvailableIndexFields method and normalizes them into a collection of the normalized IndexField class.
		/// </summary>
		/// <param name="indexFieldMessages">The index fields returned by JaldaLin.</param>
		/// <param name="setAsDynamic">Sets isDynamic to true if true - required for document download filenames.</param>
		/// <returns>Returns a collection of normalized IndexField classes.</returns>
		public static List<IndexField> NormalizeIndexFields(
	        JaldaLin.DocumentManagement.IndexFieldMessage[] indexFieldMessages, bool setAsDynamic)
        {
	        // Each message maps one-to-one to an IndexField, and the same setAsDynamic value is
	        // applied to every field in the list; a null array makes Select throw.
	        return indexFieldMessages.Select(indexFieldMessage => new IndexField
	        {
		        SystemName = indexFieldMessage.FieldName,
				DisplayName = indexFieldMessage.DisplayName,
				SqlDataType = indexFieldMessage.ColumnType,
				IsStructuredIndex = indexFieldMessage.IsStructuredIndexField,
				IndexMetadataId = indexFieldMessage.IndexMetadataID,
				IsDynamic = setAsDynamic
	        }).ToList();
        }

		/// <summary>
		/// Converts the normalized search parameter class into a set of JaldaLin - Document Management API Filters
		/// which are required by the GetDocumentList and GetDocumentSearchResultsPageCount methods.
		/// </summary>
	    public static Filter[] DenormalizeSearchParameters(List<SearchParameter> searchParameters)
	    {
		    var filters = new List<Filter>();

		    foreach (var searchParameter in searchParameters)
		    {
			    // The first matching type pattern wins, and any other SearchParameter subtype
			    // throws TypeAccessException, so a new subtype needs its own case here.
			    switch (searchParameter)
			    {
				    case BetweenSearchParameter betweenSearchParameter:
					    // A between range becomes a BetweenFilter carrying both bounds; no
					    // operator is set on it.
					    filters.Add(new BetweenFilter
					    {
						    fieldName = searchParameter.Name,
						    _beginValue = betweenSearchParameter.StartValue,
						    _endValue = betweenSearchParameter.EndValue
					    });
					    break;
				    case StructuredIndexSearchParameter structuredIndexSearchParameter:
					    // Structured index parameters always compare with EqualTo.
					    filters.Add(new Filter
					    {
						    fieldName = searchParameter.Name,
						    fieldValue = structuredIndexSearchParameter.Value,
						    filterOperator = FilterOperator.EqualTo
					    });
					    break;
				    case OperatorSearchParameter operatorSearchParameter:
					    // Each SearchOperator maps to the FilterOperator of the same name; an
					    // operator outside these nine throws, which aborts the whole conversion
					    // and returns no filters.
					    filters.Add(new Filter
					    {
						    fieldName = searchParameter.Name,
						    fieldValue = operatorSearchParameter.Value,
							filterOperator = operatorSearchParameter.Operator == SearchOperator.EqualTo ? FilterOperator.EqualTo :
								operatorSearchParameter.Operator == SearchOperator.LessThan ? FilterOperator.LessThan :
								operatorSearchParameter.Operator == SearchOperator.GreaterThan ? FilterOperator.GreaterThan :
								operatorSearchParameter.Operator == SearchOperator.NotEqualTo ? FilterOperator.NotEqualTo :
								operatorSearchParameter.Operator == SearchOperator.LessThanEqualTo ? FilterOperator.LessThanEqualTo :
								operatorSearchParameter.Operator == SearchOperator.GreaterThanEqualTo ? FilterOperator.GreaterThanEqualTo :
								operatorSearchParameter.Operator == SearchOperator.BeginsWith ? FilterOperator.BeginsWith :
								operatorSearchParameter.Operator == SearchOperator.EndsWith ? FilterOperator.EndsWith :
								operatorSearchParameter.Operator == SearchOperator.Contains ? FilterOperator.Contains :
								throw new Exception("Invalid SearchParameter provided.")
					    });
					    break;
				    default: throw new TypeAccessException($"Unknown searchParameter type of '{searchParameter.GetType()}'");
			    }
		    }

		    // An empty parameter list yields an empty array.
		    return filters.ToArray();
	    }
		
		/// <summary>
		/// Creates an empty DataTable with columns based upon the normalized IndexFields collection.
		/// </summary>
	    public static DataTable CreateEmptyDataTable(List<IndexField> indexFields)
	    {
		    var dataTable = new DataTable();

		    foreach (var indexField in indexFields)
		    {
			    // DocumentId and FileSize get int and long columns so rows hold numbers; every
			    // other field, dates included, becomes a string column.
			    switch (indexField.SystemName)
			    {
				    case "DocumentId":
					    dataTable.Columns.Add("DocumentId", typeof(int));
					    break;
				    case "FileSize":
					    dataTable.Columns.Add(indexField.SystemName, typeof(long));
					    break;
				    default:
					    dataTable.Columns.Add(indexField.SystemName);
					    break;
			    }
		    }

		    // The key is looked up by name, so the index fields must include DocumentId; the key
		    // also makes the table reject a second row with the same id.
		    dataTable.PrimaryKey = new []
		    {
			    dataTable.Columns["DocumentId"]
		    };

		    return dataTable;
	    }
		
		/// <summary>
		/// Converts the document messages provided by the JaldaLin - Document Management API,
		/// and turns them into a DataTable known as the DocumentList.
		/// </summary>
		/// <param name="documentMessages">The document message provided by the JaldaLin API.</param>
		/// <param name="indexFields">The normalized IndexFields collection.</param>
	    public static DataTable ConvertDocumentMessagesToDataTable(DocumentMessage[] documentMessages,
			List<IndexField> indexFields)
	    {
		    var dataTable = CreateEmptyDataTable(indexFields);

		    foreach (var documentMessage in documentMessages)
		    {
				// NewRow only creates a detached row, so adding it here is the step that enforces
				// the DocumentId key and throws on a duplicate document.
				dataTable.Rows.Add(CreateDocumentDataRow(dataTable, documentMessage, indexFields));
		    }

		    return dataTable;
	    }

		/// <summary>
		/// Creates a new row based upon the dataTable provided, and converts the document metadata
		/// provided by the API into the DataRow.
		/// </summary>
	    private static DataRow CreateDocumentDataRow(DataTable dataTable, DocumentMessage documentMessage, List<IndexField> indexFields)
	    {
		    var dataRow = dataTable.NewRow();

		    // Each value goes to the column of the same name, and a name with no matching column
		    // makes the indexer throw; structured index fields store their display text rather
		    // than the raw value.
		    foreach (var indexField in documentMessage.indexfields)
		    {
			    dataRow[indexField.FieldName] = (indexField.IsStructuredIndexField ? indexField.DisplayValue.ToString() : indexField.FieldValue.ToString());
		    }

		    // These fixed columns are written after the index fields, so they overwrite any index
		    // field of the same name, and they must exist in the table.
		    dataRow["Description"] = documentMessage.description;
		    dataRow["CreationDate"] = documentMessage.creationDate;
		    dataRow["ModificationDate"] = documentMessage.modifcationDate;
		    dataRow["DocumentId"] = documentMessage.documentId;
		    dataRow["FileSize"] = documentMessage.fileSize;
			// Keeps the text after the last backslash, so "C:\docs\a.pdf" gives "a.pdf"; with no
			// backslash LastIndexOf returns -1 and the whole path is kept.
			dataRow["FileName"] = documentMessage.filePath.Substring(documentMessage.filePath.LastIndexOf("\\", StringComparison.Ordinal) + 1);

		    return dataRow;
	    }

		/// <summary>
		/// Normalizes error responses from the authentication and communication channels, turning them into
		/// more standardized exceptions that a user can better understand.
		/// </summary>
	    public static Exception NormalizeErrorResponses(Exception e)
	    {
		    // Matches on the start of the message text only; any other exception is returned
		    // unchanged, while the two replacements are new exceptions that carry no inner
		    // exception.
		    switch (e.Message)
		    {
				case string message when message.StartsWith("An unsecured or incorrectly secured fault was received from the other party."):
					return new Exception("Unable to connect to JaldaLin using the credentials provided.  Please check that they are correct.");
				case string message when message.StartsWith("There was no endpoint listening at"):
					return new Exception("The specified URL is either invalid or is not responding.");
			    default:
				    return e;
		    }
	    }
    }
}
