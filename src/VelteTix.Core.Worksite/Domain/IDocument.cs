/*
 * Describes the profile of an existing document: its ids, document and version numbers, author,
 * operator, type, class and subclass, comment and thirty-one custom fields. The custom fields are
 * typed by number range, so a value must match its field's type.
 */
using System;

namespace VelteTix.Core.Worksite.Domain {
	public interface IDocument {
		string Id { get; set; }
		string Description { get; set; }
		int DocNumber { get; set; }
		int VersionNumber { get; set; }
		string AuthorId { get; set; }
		string OperatorId { get; set; }
		string TypeId { get; set; }
		string ClassId { get; set; }
		string SubClassId { get; set; }
		string Comment { get; set; }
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
		/// Custom17 to Custom20 hold nullable integers, so null can stand for no value.
		/// </summary>
		int? Custom17 { get; set; }
		int? Custom18 { get; set; }
		int? Custom19 { get; set; }
		int? Custom20 { get; set; }
		/// <summary>
		/// Custom21 to Custom24 hold nullable dates.
		/// </summary>
		DateTime? Custom21 { get; set; }
		DateTime? Custom22 { get; set; }
		DateTime? Custom23 { get; set; }
		DateTime? Custom24 { get; set; }
		/// <summary>
		/// Custom25 to Custom28 hold nullable booleans; Custom29 onward are strings again.
		/// </summary>
		bool? Custom25 { get; set; }
		bool? Custom26 { get; set; }
		bool? Custom27 { get; set; }
		bool? Custom28 { get; set; }
		string Custom29 { get; set; }
		string Custom30 { get; set; }
		string Custom31 { get; set; }
	}
}
