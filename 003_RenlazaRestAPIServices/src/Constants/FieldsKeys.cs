/*
 * Holds field-name texts as public compile-time string constants in a static class, with no logic
 * or state. Each value is copied into a calling assembly when that assembly compiles, so an edited
 * value reaches a caller only after the caller is recompiled.
 */
namespace Renlaza.Rest.API.Services.Constants
{
    /// <summary>
    /// Fields names from Json that aren't valid.
    /// </summary>
    public static class FieldsKeys
    {
        /// <summary>
        /// Every value but one matches its identifier, so nameof on these constants gives the same
        /// text except for UnitId. The list is roughly alphabetical, but its order has no effect.
        /// </summary>
        public const string AdditionalFieldId = "AdditionalFieldId";
        public const string Board = "Board";
        public const string Body = "Body";
        public const string Concept = "Concept";
        public const string EndDate = "EndDate";
        public const string GroupBy = "GroupBy";
        public const string Id = "Id";
        public const string IsPublic = "IsPublic";
        public const string IsReverse = "IsReverse";
        public const string IsView = "IsView";
        public const string ItemId = "ItemId";
        public const string ItemType = "ItemType";
        public const string ConsoleType = "ConsoleType";
        public const string CurrentSpecialistId = "CurrentSpecialistId";
        public const string Description = "Description";
        public const string EventId = "EventId";
        public const string FieldId = "FieldId";
        public const string FileItemId = "FileItemId";
        public const string FileItemType = "FileItemType";
        public const string FileName = "FileName";
        public const string GenericId = "GenericId";
        public const string IsBodyHTML = "IsBodyHTML";
        public const string IsClosed = "IsClosed";
        public const string Language = "Language";
        public const string ListAdditionalField = "ListAdditionalField";
        public const string ListAnswer = "ListAnswer";
        public const string ModelId = "ModelId";
        public const string NewItemType = "NewItemType";
        public const string OrderType = "OrderType";
        public const string ProjectId = "ProjectId";
        public const string ProviderId = "ProviderId";
        public const string Receiver = "Receiver";
        public const string RelatedItemId = "RelatedItemId";
        public const string RelatedItemType = "RelatedItemType";
        public const string RelatedType = "RelatedType";
        public const string RelationType = "RelationType";
        public const string RelationTypeId = "RelationTypeId";
        public const string Repository = "Repository";
        public const string Request = "Request";
        public const string Severity = "Severity";
        /// <summary>
        /// This field text is StartDate, while ErrorKey.StartDateIsRequired carries
        /// InitialDateIsRequired, so the two texts do not share a stem. The same holds for EndDate
        /// and FinalDateIsRequired.
        /// </summary>
        public const string StartDate = "StartDate";
        public const string State = "State";
        public const string StateId = "StateId";
        public const string Subject = "Subject";
        public const string TempItemId = "TempItemId";
        public const string TemplateId = "TemplateId";
        public const string Type = "Type";
        public const string TypeId = "TypeId";
        public const string TypeIsReverse = "TypeIsReverse";
        /// <summary>
        /// The identifier is UnitId but the value is InitId, so anything comparing against the text
        /// must use InitId. nameof(FieldsKeys.UnitId) yields a different string from the value.
        /// </summary>
        public const string UnitId = "InitId";
        public const string UploadType = "UploadType";
        public const string UserId = "UserId";
    }
}
