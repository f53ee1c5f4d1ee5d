/*
 * Holds the values a caller supplies for a new document profile: description, author, operator,
 * type, class, subclass, default security and thirty custom fields. Nothing here reads or checks
 * them, and ToString returns the result of Core.Extensions.ToJson on this object.
 */
namespace VelteTix.Worksite.Domain
{
	using System;

	using VelteTix.Core;

	public class NewDocumentProfile : INewDocumentProfile
	{
		public NewDocumentProfile()
		{
			// New profiles take the declared default security unless the caller changes it.
			DefaultVisibility = SecurityType.Default;
		}

		public string Description { get; set; }
		public string AuthorId { get; set; }
		public string OperatorId { get; set; }
		public string TypeId { get; set; }
		public string ClassId { get; set; }
		public string SubClassId { get; set; }
		public SecurityType DefaultVisibility { get; set; }
		/// <summary>
		/// Every text field starts null, so an unset value can be told apart from an empty string.
		/// </summary>
		public string Custom1 { get; set; }
		public string Custom2 { get; set; }
		public string Custom3 { get; set; }
		public string Custom4 { get; set; }
		public string Custom5 { get; set; }
		public string Custom6 { get; set; }
		public string Custom7 { get; set; }
		public string Custom8 { get; set; }
		public string Custom9 { get; set; }
		public string Custom10 { get; set; }
		public string Custom11 { get; set; }
		public string Custom12 { get; set; }
		public string Custom13 { get; set; }
		public string Custom14 { get; set; }
		public string Custom15 { get; set; }
		public string Custom16 { get; set; }
		/// <summary>
		/// Custom17 to Custom20 are double here, while Document exposes the same slots as int.
		/// </summary>
		public double? Custom17 { get; set; }
		public double? Custom18 { get; set; }
		public double? Custom19 { get; set; }
		public double? Custom20 { get; set; }
		public DateTime? Custom21 { get; set; }
		public DateTime? Custom22 { get; set; }
		public DateTime? Custom23 { get; set; }
		public DateTime? Custom24 { get; set; }
		public bool? Custom25 { get; set; }
		public bool? Custom26 { get; set; }
		public bool? Custom27 { get; set; }
		public bool? Custom28 { get; set; }
		/// <summary>
		/// Unlike Document, there are no description fields and no Custom31.
		/// </summary>
		public string Custom29 { get; set; }
		public string Custom30 { get; set; }

		public override string ToString()
		{
			return Core.Extensions.ToJson(this);
		}
	}
}
