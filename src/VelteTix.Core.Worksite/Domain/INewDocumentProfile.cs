/*
 * Holds the values set on a new document's profile: author, operator, type, class and subclass,
 * default visibility and thirty custom fields. Unlike IDocument it carries no id, document number
 * or version number.
 */
using System;

namespace VelteTix.Core.Worksite.Domain {
	/// <summary>
	/// A Document Profile which is used when creating a new Document
	/// </summary>
	public interface INewDocumentProfile {
		string Description { get; set; }
		string AuthorId { get; set; }
		string OperatorId { get; set; }
		string TypeId { get; set; }
		string ClassId { get; set; }
		string SubClassId { get; set; }
		/// <summary>
		/// Visibility is a SecurityType value here, not a string.
		/// </summary>
		SecurityType DefaultVisibility { get; set; }
		string Custom1 { get; set; }
		string Custom2 { get; set; }
		string Custom3 { get; set; }
		string Custom4 { get; set; }
		string Custom5 { get; set; }
		string Custom6 { get; set; }
		string Custom7 { get; set; }
		string Custom8 { get; set; }
		string Custom9 { get; set; }
		string Custom10 { get; set; }
		string Custom11 { get; set; }
		string Custom12 { get; set; }
		string Custom13 { get; set; }
		string Custom14 { get; set; }
		string Custom15 { get; set; }
		string Custom16 { get; set; }
		/// <summary>
		/// Custom17 to Custom20 take nullable doubles.
		/// </summary>
		double? Custom17 { get; set; }
		double? Custom18 { get; set; }
		double? Custom19 { get; set; }
		double? Custom20 { get; set; }
		/// <summary>
		/// Custom21 to Custom24 take nullable dates.
		/// </summary>
		DateTime? Custom21 { get; set; }
		DateTime? Custom22 { get; set; }
		DateTime? Custom23 { get; set; }
		DateTime? Custom24 { get; set; }
		/// <summary>
		/// Custom25 to Custom28 take nullable booleans.
		/// </summary>
		bool? Custom25 { get; set; }
		bool? Custom26 { get; set; }
		bool? Custom27 { get; set; }
		bool? Custom28 { get; set; }
		/// <summary>
		/// Custom29 and Custom30 are strings again.
		/// </summary>
		string Custom29 { get; set; }
		string Custom30 { get; set; }
	}
}
