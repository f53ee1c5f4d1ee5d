/*
 * Takes a snapshot of an IManage document profile as a plain, settable object. The wrapping
 * constructor reads fixed values from the COM document and its Database, Author, Operator, Type,
 * Class and Security objects, then reads the dates and custom fields through
 * GetAttributeValueByID. Text custom fields go through Convert.ToString, while integer, date and
 * boolean custom fields are read only when non-null and otherwise stay null. The parameterless
 * constructor leaves every property at its default, for callers that fill the properties in
 * themselves.
 */
namespace VelteTix.Worksite.Domain
{
	using System;

	using IManage;

	public class Document : IDocument
	{
		/// <summary>
		/// Leaves strings null, numbers zero, nullable fields null and the five non-nullable dates
		/// at DateTime.MinValue.
		/// </summary>
		public Document()
		{
		}

		/// <summary>
		/// Every value is read once, here; later changes to the COM document do not show up in
		/// these auto-properties, and any property read or cast that fails aborts the whole
		/// constructor.
		/// </summary>
		public Document(IManDocument document)
		{
			Id = document.ObjectID;
			// These reads chain through related objects, so a null Database, Session, Author,
			// Operator, Type, Class or Security throws NullReferenceException; only SubClass is
			// checked below.
			SessionName = document.Database.Session.Alias;
			DatabaseName = document.Database.Name;
			Description = document.Description;
			Name = document.Name;
			DocNumber = document.Number;
			VersionNumber = document.Version;
			AuthorId = document.Author.Name;
			OperatorId = document.Operator.Name;
			TypeId = document.Type.Name;
			TypeDescription = document.Type.Description;
			ClassId = document.Class.Name;
			// The extension comes from the document's type object, not from the document itself.
			FileExtension = document.Type.ApplicationExtension;
			// The cast works on the underlying number and maps into the local SecurityType enum.
			DefaultVisibility = (SecurityType) document.Security.DefaultVisibility;

			// These are unboxing casts, so each value must be a boxed DateTime: null throws
			// NullReferenceException and any other type throws InvalidCastException, which means
			// these five dates are treated as always present.
			EditDateTime = (DateTime) document.GetAttributeValueByID(imProfileAttributeID.imEditDate);
			CreateDateTime = (DateTime) document.GetAttributeValueByID(imProfileAttributeID.imCreateDate);
			EditProfileDateTime = (DateTime) document.GetAttributeValueByID(imProfileAttributeID.imEditProfileDate);
			FileCreateDate = (DateTime) document.GetAttributeValueByID(imProfileAttributeID.imFileCreateDate);
			FileModifyDate = (DateTime) document.GetAttributeValueByID(imProfileAttributeID.imFileModifyDate);

			// SubClass may be absent, and SubClassId then stays null instead of failing.
			if (document.SubClass != null)
			{
				SubClassId = document.SubClass.Name;
			}

			Comment = document.Comment;

			// Convert.ToString turns a null attribute value into an empty string, so every text
			// field read this way ends up empty rather than null when the attribute has no value.
			Custom1 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar1));
			Custom1Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar1Desc));

			Custom2 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar2));
			Custom2Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar2Desc));

			Custom3 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar3));
			Custom3Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar3Desc));

			Custom4 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar4));
			Custom4Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar4Desc));

			Custom5 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar5));
			Custom5Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar5Desc));

			Custom6 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar6));
			Custom6Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar6Desc));

			Custom7 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar7));
			Custom7Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar7Desc));

			Custom8 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar8));
			Custom8Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar8Desc));

			Custom9 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar9));
			Custom9Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar9Desc));

			Custom10 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar10));
			Custom10Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar10Desc));

			Custom11 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar11));
			Custom11Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar11Desc));

			Custom12 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar12));
			Custom12Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar12Desc));

			// Custom13 to Custom16 are read without matching description fields.
			Custom13 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar13));

			Custom14 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar14));

			Custom15 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar15));

			Custom16 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar16));

			// Integer, date and boolean fields are set only when the attribute is non-null, so a
			// missing value leaves the nullable property null; each of these attributes is read
			// twice, once for the check and once for the conversion.
			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomInt1) != null)
			{
				// Convert.ToInt32 rounds a floating value to the nearest integer, with halves
				// going to even, so 2.5 becomes 2 and 3.5 becomes 4; it parses a string value.
				Custom17 = Convert.ToInt32(document.GetAttributeValueByID(imProfileAttributeID.imCustomInt1));
			}

			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomInt2) != null)
			{
				Custom18 = Convert.ToInt32(document.GetAttributeValueByID(imProfileAttributeID.imCustomInt2));
			}

			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomInt3) != null)
			{
				Custom19 = Convert.ToInt32(document.GetAttributeValueByID(imProfileAttributeID.imCustomInt3));
			}

			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomInt4) != null)
			{
				Custom20 = Convert.ToInt32(document.GetAttributeValueByID(imProfileAttributeID.imCustomInt4));
			}

			// Convert.ToDateTime returns a boxed DateTime as it is and parses a string using the
			// current culture.
			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomDate1) != null)
			{
				Custom21 = Convert.ToDateTime(document.GetAttributeValueByID(imProfileAttributeID.imCustomDate1));
			}

			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomDate2) != null)
			{
				Custom22 = Convert.ToDateTime(document.GetAttributeValueByID(imProfileAttributeID.imCustomDate2));
			}

			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomDate3) != null)
			{
				Custom23 = Convert.ToDateTime(document.GetAttributeValueByID(imProfileAttributeID.imCustomDate3));
			}

			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomDate4) != null)
			{
				Custom24 = Convert.ToDateTime(document.GetAttributeValueByID(imProfileAttributeID.imCustomDate4));
			}

			// Convert.ToBoolean gives true for any non-zero number and parses the strings True and
			// False case-insensitively.
			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomBool1) != null)
			{
				Custom25 = Convert.ToBoolean(document.GetAttributeValueByID(imProfileAttributeID.imCustomBool1));
			}

			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomBool2) != null)
			{
				Custom26 = Convert.ToBoolean(document.GetAttributeValueByID(imProfileAttributeID.imCustomBool2));
			}

			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomBool3) != null)
			{
				Custom27 = Convert.ToBoolean(document.GetAttributeValueByID(imProfileAttributeID.imCustomBool3));
			}

			if (document.GetAttributeValueByID(imProfileAttributeID.imCustomBool4) != null)
			{
				Custom28 = Convert.ToBoolean(document.GetAttributeValueByID(imProfileAttributeID.imCustomBool4));
			}

			// Custom29 and Custom30 read VarChar17 and VarChar18 because Custom17 to Custom28 hold
			// the integer, date and boolean fields, so the property number is twelve above the
			// attribute number here.
			Custom29 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar17));
			Custom29Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar17Desc));

			Custom30 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar18));
			Custom30Description = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomVarChar18Desc));

			// Custom31 holds the imCustomCLOB1 attribute converted to text.
			Custom31 = Convert.ToString(document.GetAttributeValueByID(imProfileAttributeID.imCustomCLOB1));
		}

		public string Id { get; set; }
		public string SessionName { get; set; }
		public string DatabaseName { get; set; }
		public string Description { get; set; }
		public string Name { get; set; }
		public int DocNumber { get; set; }
		public int VersionNumber { get; set; }
		public string AuthorId { get; set; }
		public string OperatorId { get; set; }
		public string TypeId { get; set; }
		public string TypeDescription { get; set; }
		public string ClassId { get; set; }
		public string SubClassId { get; set; }
		public string Comment { get; set; }
		public string FileExtension { get; set; }
		public SecurityType DefaultVisibility { get; set; }
		/// <summary>
		/// These five dates are non-nullable, which matches the unboxing casts in the constructor.
		/// </summary>
		public DateTime EditDateTime { get; set; }
		public DateTime CreateDateTime { get; set; }
		public DateTime EditProfileDateTime { get; set; }
		public DateTime FileCreateDate { get; set; }
		public DateTime FileModifyDate { get; set; }
		public string Custom1 { get; set; }
		public string Custom1Description { get; set; }
		public string Custom2 { get; set; }
		public string Custom2Description { get; set; }
		public string Custom3 { get; set; }
		public string Custom3Description { get; set; }
		public string Custom4 { get; set; }
		public string Custom4Description { get; set; }
		public string Custom5 { get; set; }
		public string Custom5Description { get; set; }
		public string Custom6 { get; set; }
		public string Custom6Description { get; set; }
		public string Custom7 { get; set; }
		public string Custom7Description { get; set; }
		public string Custom8 { get; set; }
		public string Custom8Description { get; set; }
		public string Custom9 { get; set; }
		public string Custom9Description { get; set; }
		public string Custom10 { get; set; }
		public string Custom10Description { get; set; }
		public string Custom11 { get; set; }
		public string Custom11Description { get; set; }
		public string Custom12 { get; set; }
		public string Custom12Description { get; set; }
		public string Custom13 { get; set; }
		public string Custom14 { get; set; }
		public string Custom15 { get; set; }
		public string Custom16 { get; set; }
		/// <summary>
		/// These are nullable so that an absent attribute can be told apart from zero, a default
		/// date or false.
		/// </summary>
		public int? Custom17 { get; set; }
		public int? Custom18 { get; set; }
		public int? Custom19 { get; set; }
		public int? Custom20 { get; set; }
		public DateTime? Custom21 { get; set; }
		public DateTime? Custom22 { get; set; }
		public DateTime? Custom23 { get; set; }
		public DateTime? Custom24 { get; set; }
		public bool? Custom25 { get; set; }
		public bool? Custom26 { get; set; }
		public bool? Custom27 { get; set; }
		public bool? Custom28 { get; set; }
		public string Custom29 { get; set; }
		public string Custom29Description { get; set; }
		public string Custom30 { get; set; }
		public string Custom30Description { get; set; }
		public string Custom31 { get; set; }

		/// <summary>
		/// Shows the description, document number and version; a description of Memo, number 1234
		/// and version 2 give Memo &lt;1234:2&gt;.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} <{1}:{2}>", Description, DocNumber, VersionNumber);
		}
	}
}
