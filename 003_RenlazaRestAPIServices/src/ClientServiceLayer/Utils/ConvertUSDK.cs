/*
 * Translates between USDK-style data and application-service requests. USDK sends flat lists of
 * ComboStringElement pairs, each a Field key and a string Value, and these become typed item, user
 * and password requests. Additional-field lists are copied in both directions between
 * GetAdditionalField, FieldData, FieldInfo and AdditionalFieldInfo. Lookup responses are flattened
 * into LookupValue lists. No state is shared: every method builds a new object from its argument
 * alone, so the methods can be called in any order. Keys are matched as exact uppercase strings,
 * except in the password request, where they are upper-cased first.
 */
namespace Renlaza.Rest.API.Services.ClientServiceLayer.Utils
{
    using Application.Services.Entities;
    using Common.Security;
    using Common.Util;
    using Entities;
    using System.Collections.Generic;
    using AddItemRequest = Application.Services.Item.AddCommand.Request;
    using LookupFieldsValuesResponse = Application.Services.AdditionalFields.GetLookupFieldsValuesCommand.Response;
    using UpdateItemRequest = Application.Services.Item.UpdateCommand.Request;
    using UpdatePasswordRequest = Application.Services.User.UpdatePasswordCommand.Request;
    using UpdateUserRequest = Application.Services.User.UpdateCommand.Request;

    /// <summary>
    /// Convierte los parametros USDK a los esperados por application services.
    /// </summary>
    public static class ConvertUSDK
    {
        #region METHODS

        /// <summary>
        /// Convierte la lista genérica de parámetros USDK en solicitar Renlaza Application Services para el agregado de items.
        /// </summary>
        /// <param name="dataElements">Lista de parámetros USDK</param>
        /// <returns>Solicitud para Renlaza Application Services</returns>
        public static AddItemRequest ParseAddItem(List<ComboStringElement> dataElements)
        {
            // Properties whose key is missing from the list, or whose numeric value is an empty
            // string, keep the request's default values.
            var request = new AddItemRequest();

            // Elements are applied in list order, so when a key appears twice the later value
            // overwrites the earlier one. A null list makes the foreach throw
            // NullReferenceException.
            foreach (var elemento in dataElements)
            {
                // The match is case-sensitive and has no default branch. A key such as "projectId"
                // or any unknown key is ignored without an error.
                switch (elemento.Field)
                {
                    case "REGISTRYTYPEID":
                        // Only the exact empty string is skipped, so whitespace or non-numeric
                        // text still reaches Validator.Parse. The nameof argument ties the name
                        // passed to the property name, so renaming the property changes that
                        // value.
                        if (elemento.Value != string.Empty) request.RegistryTypeId = Validator.Parse<int>(elemento.Value, nameof(request.RegistryTypeId));

                        break;
                    case "PROJECTID":
                        if (elemento.Value != string.Empty) request.ProjectId = Validator.Parse<int>(elemento.Value, nameof(request.ProjectId));

                        break;
                    case "STATEID":
                        // A blank STATEID leaves StateId at its default instead of clearing it.
                        if (elemento.Value != string.Empty) request.StateId = Validator.Parse<int>(elemento.Value, nameof(request.StateId));

                        break;
                    case "REASONID":
                        if (elemento.Value != string.Empty) request.ReasonId = Validator.Parse<int>(elemento.Value, nameof(request.ReasonId));

                        break;
                    case "CUSTOMERID":
                        // The element's Value is ignored. The customer always comes from the
                        // identity of the current RenlazaPrincipal, and the key only has to be
                        // present for CustomerId to be set.
                        request.CustomerId = RenlazaPrincipal.Current.RenlazaIdentity.Id;
                        break;
                    case "COMPANYID":
                        if (elemento.Value != string.Empty) request.CompanyId = Validator.Parse<int>(elemento.Value, nameof(request.CompanyId));

                        break;
                    case "CIID":
                        if (elemento.Value != string.Empty) request.CiId = Validator.Parse<int>(elemento.Value, nameof(request.CiId));

                        break;
                    case "CATEGORYID":
                        if (elemento.Value != string.Empty) request.CategoryId = Validator.Parse<int>(elemento.Value, nameof(request.CategoryId));

                        break;
                    case "SERVICEID":
                        if (elemento.Value != string.Empty) request.ServiceId = Validator.Parse<int>(elemento.Value, nameof(request.ServiceId));

                        break;
                    case "SLAID":
                        if (elemento.Value != string.Empty) request.SlaId = Validator.Parse<int>(elemento.Value, nameof(request.SlaId));

                        break;
                    case "GROUPID":
                        if (elemento.Value != string.Empty) request.GroupId = Validator.Parse<int>(elemento.Value, nameof(request.GroupId));

                        break;
                    case "SPECIALISTID":
                        // The USDK key SPECIALISTID fills ResponsibleId; the names differ between
                        // the two sides.
                        if (elemento.Value != string.Empty) request.ResponsibleId = Validator.Parse<int>(elemento.Value, nameof(request.ResponsibleId));

                        break;
                    case "IMPACTID":
                        if (elemento.Value != string.Empty) request.ImpactId = Validator.Parse<int>(elemento.Value, nameof(request.ImpactId));

                        break;
                    case "URGENCYID":
                        if (elemento.Value != string.Empty) request.UrgencyId = Validator.Parse<int>(elemento.Value, nameof(request.UrgencyId));

                        break;
                    case "PRIORITYID":
                        if (elemento.Value != string.Empty) request.PriorityId = Validator.Parse<int>(elemento.Value, nameof(request.PriorityId));

                        break;
                    case "AUTHORID":
                        // Like CUSTOMERID, the sent value is discarded and AuthorId is taken from
                        // the current principal's identity.
                        request.AuthorId = RenlazaPrincipal.Current.RenlazaIdentity.Id;
                        break;
                    case "DESCRIPTION":
                        // Free-text fields are copied verbatim, empty strings included, with no
                        // parsing.
                        request.Description = elemento.Value;
                        break;
                    case "COMMENTARY":
                        request.Commentary = elemento.Value;
                        break;
                    case "EXPECTEDCOST":
                        // EXPECTEDCOST fills EstimatedCost and is parsed as double, so decimal
                        // values are accepted here.
                        if (elemento.Value != string.Empty) request.EstimatedCost = Validator.Parse<double>(elemento.Value, nameof(request.EstimatedCost));

                        break;
                    case "REALCOST":
                        if (elemento.Value != string.Empty) request.RealCost = Validator.Parse<double>(elemento.Value, nameof(request.RealCost));

                        break;
                    case "PROVIDERID":
                        if (elemento.Value != string.Empty) request.ProviderId = Validator.Parse<int>(elemento.Value, nameof(request.ProviderId));

                        break;
                    case "HASKNOWNERROR":
                        // Unlike the id fields, an empty value is turned into an explicit false
                        // rather than being skipped. For example, "" gives false and "true" gives
                        // true; other text goes to Validator.Parse<bool>.
                        request.KnownError = elemento.Value.Equals(string.Empty) ? false : Validator.Parse<bool>(elemento.Value, nameof(request.KnownError));
                        break;
                    case "INTERFACEID":
                        request.InterfaceId = elemento.Value;
                        break;
                    case "SUBJECT":
                        request.Subject = elemento.Value;
                        break;
                    case "TEMPITEMID":
                        // An empty value becomes -1 explicitly, while a missing key leaves the
                        // default. For example, "" gives -1 and "42" gives 42. The name argument
                        // here is a literal string, not nameof.
                        request.TempItemId = elemento.Value != string.Empty ? Validator.Parse<int>(elemento.Value, "TempItemId") : -1;
                        break;
                    case "ITEMTYPEID":
                        // An empty ITEMTYPEID aborts the whole parse with ArgumentException. If
                        // the key is absent, nothing is thrown and Type keeps its default.
                        if (elemento.Value == string.Empty) throw new System.ArgumentException("InvalidItemType");

                        // The text is converted to a RenlazaType member through
                        // Validator.ParseEnum.
                        request.Type = Validator.ParseEnum<ASMS.Entities.RenlazaType>(elemento.Value, "ItemTypeId");

                        break;
                }
            }

            // The request is returned as built; this method does no cross-field checks, for
            // example that ProjectId was supplied.
            return request;
        }

        /// <summary>
        /// Convierte los valores del la data para los campos adicionales a un objeto del tipo solicitado para los servicios de negocio
        /// </summary>
        /// <param name="Additionals">Listado con los valores suministrados por USDK</param>
        /// <returns>Valores de los campos adicionales necesarios para realizar el llamado del application services </returns>
        public static List<FieldData> ParseGetAditionals(List<GetAdditionalField> Additionals)
        {
            // The result list is always created, so a null or empty input gives an empty list and
            // never null.
            List<FieldData> GetAdditional = new List<FieldData>();
            if (Additionals != null && Additionals.Count > 0)
            {
                foreach (GetAdditionalField add in Additionals)
                {
                    // Several properties change name on the way: EditableUser becomes Enable,
                    // MandatoryUser becomes Mandatory, ValueIntField becomes IntValue and
                    // ValueDateField becomes DateValue. Url, Visible, FieldTypeName and
                    // TemplateField are not set on FieldData here. InputStream is a reference
                    // assignment, so both objects share one Stream and disposing it through one
                    // affects the other.
                    GetAdditional.Add(new FieldData()
                    {
                        BoolValue = add.BoolValue,
                        CatalogId = add.CatalogId,
                        Description = add.Description,
                        Enable = add.EditableUser,
                        FieldId = add.FieldId,
                        FieldType = add.FieldType,
                        FloatValue = add.FloatValue,
                        Identifier = add.Identifier,
                        IntValue = add.ValueIntField,
                        InputStream = add.InputStream,
                        Mandatory = add.MandatoryUser,
                        Name = add.Name,
                        Order = add.Order,
                        ProjectId = add.ProjectId,
                        StringValue = add.StringValue,
                        DateValue = add.ValueDateField
                    });
                }
            }
            // The output keeps the input's order and count, one FieldData per element.
            return GetAdditional;
        }

        /// <summary>
        /// Convierte la lista genérica de parámetros USDK en solicitar Renlaza Application Services para actualización de items.
        /// </summary>
        /// <param name="dataElements">Lista de parámetros USDK</param>
        /// <returns>Solicitud para Renlaza Application Services</returns>
        public static UpdateItemRequest ParseUpdateItem(List<ComboStringElement> dataElements)
        {
            // Only four keys are recognized for updates: CATEGORYID, STATEID, MODELID and
            // ITEMVERSION. All other keys, including those that ParseAddItem accepts, are ignored.
            var request = new UpdateItemRequest();

            foreach (var elemento in dataElements)
            {
                switch (elemento.Field)
                {
                    case "CATEGORYID":
                        // Empty values are skipped, so an update cannot clear these ids to null
                        // through this path.
                        if (elemento.Value != string.Empty) request.CategoryId = Validator.Parse<int>(elemento.Value, nameof(request.CategoryId));
                        break;
                    case "STATEID":
                        if (elemento.Value != string.Empty) request.StateId = Validator.Parse<int>(elemento.Value, nameof(request.StateId));
                        break;
                    case "MODELID":
                        if (elemento.Value != string.Empty) request.ModelId = Validator.Parse<int>(elemento.Value, nameof(request.ModelId));
                        break;
                    case "ITEMVERSION":
                        // ITEMVERSION goes through the same parse; any version comparison happens
                        // outside this method.
                        if (elemento.Value != string.Empty) request.ItemVersion = Validator.Parse<int>(elemento.Value, nameof(request.ItemVersion));
                        break;
                }
            }

            // Properties the update request has beyond these four stay at their defaults.
            return request;
        }

        /// <summary>
        /// Convierte los valores del la data para los campos adicionales a un objeto del tipo solicitado para USDK
        /// </summary>
        /// <param name="Additionals">Listado de objetos con los valores suministrados por negocio</param>
        /// <returns>Listado de valores de los campos adicionales necesarios para utilizar USDK</returns>
        public static List<AdditionalFieldInfo> ParseAditionals(List<FieldInfo> Additionals)
        {
            List<AdditionalFieldInfo> additionalField = new List<AdditionalFieldInfo>();
            // Unlike ParseGetAditionals, this method does not check for null. Reading Count on a
            // null list throws NullReferenceException, so callers must pass a list, empty if need
            // be.
            if (Additionals.Count > 0)
            {
                foreach (FieldInfo add in Additionals)
                {
                    // This mapping is the reverse of ParseGetAditionals and also copies Url,
                    // Visible and FieldTypeName. TemplateField is never assigned and stays null.
                    // InputStream again shares the same Stream reference.
                    additionalField.Add(new AdditionalFieldInfo()
                    {
                        BoolValue = add.BoolValue,
                        CatalogId = add.CatalogId,
                        Description = add.Description,
                        EditableUser = add.Enable,
                        FloatValue = add.FloatValue,
                        FieldId = add.FieldId,
                        FieldType = add.FieldType,
                        FieldTypeName = add.FieldTypeName,
                        Identifier = add.Identifier,
                        InputStream = add.InputStream,
                        MandatoryUser = add.Mandatory,
                        Name = add.Name,
                        Order = add.Order,
                        ProjectId = add.ProjectId,
                        StringValue = add.StringValue,
                        Url = add.Url,
                        ValueDateField = add.DateValue,
                        ValueIntField = add.IntValue,
                        Visible = add.Visible
                    });
                }
            }

            // An empty input list gives an empty output list.
            return additionalField;
        }

        /// <summary>
        /// Construye la solicitud de cambiar contraseña
        /// </summary>
        /// <param name="data">inf</param>
        /// <returns>solicitud</returns>
        public static UpdatePasswordRequest ConstructRequestPassword(List<ComboStringElement> data)
        {
            // Any key missing from the list leaves that password property unset.
            var request = new UpdatePasswordRequest();
            foreach (ComboStringElement element in data)
            {
                // Field is upper-cased before matching, so "oldPassword" and "OLDPASSWORD" both
                // match. A null Field throws NullReferenceException at ToUpper.
                switch (element.Field.ToUpper())
                {
                    case "OLDPASSWORD":
                        // Both password values are copied as given, with no trimming or empty
                        // check.
                        request.OldPassword = element.Value;
                        break;
                    case "NEWPASSWORD":
                        request.NewPassword = element.Value;
                        break;
                    default:
                        // Every key other than the two password keys stops construction with
                        // ArgumentException. The data list must therefore contain only these keys,
                        // and a duplicate key simply overwrites the earlier value.
                        throw new System.ArgumentException("InvalidFileId");
                }
            }

            return request;
        }

        /// <summary>
        /// Construye la solicitud de actualizar usuario
        /// </summary>
        /// <param name="data">inf</param>
        /// <returns>solicitud</returns>
        public static UpdateUserRequest ConstructRequestUpdateUser(GenericItem data)
        {
            // User keys are matched case-sensitively without upper-casing, unlike
            // ConstructRequestPassword, and unknown keys are ignored.
            var request = new UpdateUserRequest();
            // Active is set to 1 before the loop, and no case below writes it, so every request
            // built here has Active equal to 1. ISACTIVE fills the separate IsActive property.
            request.Active = 1;
            // A null data argument or a null DataElements list throws NullReferenceException when
            // the loop starts.
            foreach (ComboStringElement element in data.DataElements)
            {
                switch (element.Field)
                {
                    case "ADDRESS1":
                        request.Address1 = element.Value;
                        break;
                    case "ADDRESS2":
                        request.Address2 = element.Value;
                        break;
                    case "ADDRESS3":
                        request.Address3 = element.Value;
                        break;
                    case "BIRTHDATE":
                        // BIRTHDATE uses Convert.ToInt64 instead of Validator.Parse. Non-numeric
                        // text throws FormatException, and a number outside the long range throws
                        // OverflowException. An empty value leaves BirthDate unset.
                        if (element.Value != string.Empty) request.BirthDate = System.Convert.ToInt64(element.Value);
                        break;
                    case "BUILDINGDESCRIPTION":
                        request.BuildingDescription = element.Value;
                        break;
                    case "BUILTIN":
                        request.Builtin = element.Value;
                        break;
                    case "CHARGEDESCRIPTION":
                        request.ChargeDescription = element.Value;
                        break;
                    case "CHIEFID":
                        // Numeric keys follow the same pattern as in ParseAddItem: an empty value
                        // is skipped and any other value is parsed as int.
                        if (element.Value != string.Empty) request.ChiefId = Validator.Parse<int>(element.Value, nameof(request.ChiefId));
                        break;
                    case "CHIEFNAME":
                        request.ChiefName = element.Value;
                        break;
                    case "CITYDESCRIPTION":
                        request.CityDescription = element.Value;
                        break;
                    case "CITYID":
                        if (element.Value != string.Empty) request.CityId = Validator.Parse<int>(element.Value, nameof(request.CityId));
                        break;
                    case "CODEPROFILE":
                        if (element.Value != string.Empty) request.CodeProfile = Validator.Parse<int>(element.Value, nameof(request.CodeProfile));
                        break;
                    case "COMMENTS":
                        request.Comments = element.Value;
                        break;
                    case "COMPANYDESCRIPTION":
                        request.CompanyDescription = element.Value;
                        break;
                    case "COMPANYID":
                        if (element.Value != string.Empty) request.CompanyId = Validator.Parse<int>(element.Value, nameof(request.CompanyId));
                        break;
                    case "COUNTRYDESCRIPTION":
                        request.CountryDescription = element.Value;
                        break;
                    case "COUNTRYID":
                        if (element.Value != string.Empty) request.CountryId = Validator.Parse<int>(element.Value, nameof(request.CountryId));
                        break;
                    case "DEPARTMENTCODE":
                        if (element.Value != string.Empty) request.DepartmentCode = Validator.Parse<int>(element.Value, nameof(request.DepartmentCode));
                        break;
                    case "DEPARTMENTDESCRIPTION":
                        request.DepartmentDescription = element.Value;
                        break;
                    case "DEPARTMENTNUMBER":
                        if (element.Value != string.Empty) request.DepartmentNumber = Validator.Parse<int>(element.Value, nameof(request.DepartmentNumber));
                        break;
                    case "DOCUMENTNUMBER":
                        request.DocumentNumber = element.Value;
                        break;
                    case "DOCUMENTTYPE":
                        request.DocumentType = element.Value;
                        break;
                    case "DOCUMENTTYPEDESCRIPTION":
                        request.DocumentTypeDescription = element.Value;
                        break;
                    case "DOCUMENTTYPEID":
                        if (element.Value != string.Empty) request.DocumentTypeId = Validator.Parse<int>(element.Value, nameof(request.DocumentTypeId));
                        break;
                    case "EMAIL":
                        request.Email = element.Value;
                        break;
                    case "EXT":
                        request.Ext = element.Value;
                        break;
                    case "FAX":
                        request.Fax = element.Value;
                        break;
                    case "FLOORDESCRIPTION":
                        request.FloorDescription = element.Value;
                        break;
                    case "FLOORID":
                        if (element.Value != string.Empty) request.FloorId = Validator.Parse<int>(element.Value, nameof(request.FloorId));
                        break;
                    case "GUIDLDAP":
                        request.GuidLDAP = element.Value;
                        break;
                    case "ISACTIVE":
                        // The flags ISACTIVE, ISBUILTIN, ISEDITABLE and ISIMPORTED are parsed as
                        // bool only when non-empty, so a blank value leaves the property at its
                        // default rather than false.
                        if (element.Value != string.Empty) request.IsActive = Validator.Parse<bool>(element.Value, nameof(request.IsActive));
                        break;
                    case "ISBUILTIN":
                        if (element.Value != string.Empty) request.IsBuiltin = Validator.Parse<bool>(element.Value, nameof(request.IsBuiltin));
                        break;
                    case "ISEDITABLE":
                        if (element.Value != string.Empty) request.IsEditable = Validator.Parse<bool>(element.Value, nameof(request.IsEditable));
                        break;
                    case "ISIMPORTED":
                        if (element.Value != string.Empty) request.IsImported = Validator.Parse<bool>(element.Value, nameof(request.IsImported));
                        break;
                    case "JOBID":
                        if (element.Value != string.Empty) request.JobId = Validator.Parse<int>(element.Value, nameof(request.JobId));
                        break;
                    case "LANGUAGE":
                        request.Language = element.Value;
                        break;
                    case "LEVEL":
                        if (element.Value != string.Empty) request.Level = Validator.Parse<int>(element.Value, nameof(request.Level));
                        break;
                    case "MOBIL":
                        request.Mobil = element.Value;
                        break;
                    case "NAME":
                        request.Name = element.Value;
                        break;
                    case "NUMBERDEPARTMENTDESCRIPTION":
                        request.NumberDepartmentDescription = element.Value;
                        break;
                    case "PASSWORD":
                        // PASSWORD is copied as sent into the update request, independently of the
                        // separate password-change request.
                        request.Password = element.Value;
                        break;
                    case "PHONE1":
                        request.Phone1 = element.Value;
                        break;
                    case "PHONE2":
                        request.Phone2 = element.Value;
                        break;
                    case "PHONE3":
                        request.Phone3 = element.Value;
                        break;
                    case "PICTURE":
                        request.Picture = element.Value;
                        break;
                    case "PROVIDERID":
                        if (element.Value != string.Empty) request.ProviderId = Validator.Parse<int>(element.Value, nameof(request.ProviderId));
                        break;
                    case "PROJECTID":
                        if (element.Value != string.Empty) request.ProjectId = Validator.Parse<int>(element.Value, nameof(request.ProjectId));
                        break;
                    case "SITEDESCRIPTION":
                        request.SiteDescription = element.Value;
                        break;
                    case "SITEID":
                        if (element.Value != string.Empty) request.SiteId = Validator.Parse<int>(element.Value, nameof(request.SiteId));
                        break;
                    // When STATEID appears more than once, the last occurrence wins, as with every
                    // key in this loop.
                    case "STATEID":
                        if (element.Value != string.Empty) request.StateId = Validator.Parse<int>(element.Value, nameof(request.StateId));
                        break;
                    case "USERNAME":
                        request.UserName = element.Value;
                        break;
                }
            }

            // Text fields that were present but empty come through as empty strings; missing keys
            // leave properties at their defaults.
            return request;
        }

        /// <summary>
        /// Convierte de response a una lista de lookups
        /// </summary>
        /// <param name="data">data</param>
        /// <returns>lista lookup</returns>
        public static List<LookupValue> ConstructLookUp(LookupFieldsValuesResponse data)
        {
            // The output list keeps the order of data.Data and has one entry per element. A null
            // data or data.Data throws NullReferenceException in the foreach.
            List<LookupValue> lookup = new List<LookupValue>();
            LookupValue item = null;
            foreach (var elemento in data.Data)
            {
                // A new LookupValue is made on every pass, so each list entry is a distinct object
                // even though the variable is declared outside the loop.
                item = new LookupValue();
                item.CatalogId = elemento.CatalogId;
                item.Description = elemento.Description;
                item.FieldId = elemento.FieldId;
                item.HasChild = elemento.HasChild;
                item.Id = elemento.Id;
                item.Key = elemento.Key;
                item.Name = elemento.Name;
                item.Order = elemento.Order;
                // ParentId and HasChild are copied unchanged, so any hierarchy the response
                // carries is preserved.
                item.ParentId = elemento.ParentId;
                item.Status = elemento.Status;
                lookup.Add(item);
            }

            // The ten copied properties are the only ones set on each LookupValue; any others keep
            // their defaults.
            return lookup;
        }
        #endregion
    }
}
