namespace Renlaza.Rest.API.Services.ClientServiceLayer.Entities
{
    using Renlaza.ASMS.Entities;
    using System;
    using System.IO;
    using System.Runtime.Serialization;

    /// <summary>
    /// Representa un objeto campo adicional.
    /// </summary>
    [DataContract]
    public class AdditionalFieldInfo
    {
        #region PROPERTIES

        /// <summary>
        /// Obtiene o establece boolValue
        /// </summary>
        [DataMember(Name = "boolValue")]
        public Boolean? BoolValue { get; set; }

        /// <summary>
        /// Obtiene o establece el catálogo asociado al campo adicional
        /// </summary>
        [DataMember(Name = "catalogId")]
        public int? CatalogId { get; set; }

        /// <summary>
        /// Obtiene o establece la descripción del campo adicional como de tipo «List»
        /// </summary>
        [DataMember(Name = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Obtiene o establece editableUser
        /// </summary>
        [DataMember(Name = "editableUser")]
        public Boolean EditableUser { get; set; }

        /// <summary>
        /// Obtiene o establece FloatValue
        /// </summary>
        [DataMember(Name = "floatValue")]
        public Double? FloatValue { get; set; }

        /// <summary>
        /// Obtiene o establece el identificador único del campo adicional
        /// </summary>
        [DataMember(Name = "fieldId")]
        public Nullable<int> FieldId { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de dato del campo adicional
        /// </summary>
        [DataMember(Name = "fieldType")]
        public FieldType? FieldType { get; set; }

        /// <summary>
        /// Obtiene o establece la cadena del tipo de dato del campo adicional
        /// </summary>
        [DataMember(Name = "fieldTypeName")]
        public string FieldTypeName { get; set; }

        /// <summary>
        /// Obtiene o establece el identificador único del campo adicional
        /// </summary>
        [DataMember(Name = "identifier")]
        public string Identifier { get; set; }

        /// <summary>
        /// Obtiene o establece el stream que se enviará para el tipo archivo adjunto
        /// </summary>
        [DataMember(Name = "inputStream")]
        public Stream InputStream { get; set; }

        /// <summary>
        /// Obtiene o establece MandatoryUser
        /// </summary>
        [DataMember(Name = "mandatoryUser")]
        public bool MandatoryUser { get; set; }

        /// <summary>
        /// Obtiene o establece el nombre del campo adicional
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Obtiene o establece el orden en que debe mostrarse el campo adicional
        /// </summary>
        [DataMember(Name = "order")]
        public int? Order { get; set; }

        /// <summary>
        /// Obtiene o establece el identificador del proyecto al cual pertenece el campo adicional
        /// </summary>
        [DataMember(Name = "projectId")]
        public int? ProjectId { get; set; }

        /// <summary>
        /// Obtiene o establece la cadena en caso de que el campo sea de tipo «cadena»
        /// </summary>
        [DataMember(Name = "stringValue")]
        public string StringValue { get; set; }

        /// <summary>
        /// Obtiene o establece TemplateField
        /// </summary>
        [DataMember(Name = "templateField")]
        public int? TemplateField { get; set; }

        /// <summary>
        /// Obtiene o establece la ubicación del archivo en caso de ser de tipo «archivo»
        /// </summary>
        [DataMember(Name = "url")]
        public string Url { get; set; }

        /// <summary>
        /// Obtiene o establece la cadena en caso de que el campo sea de tipo «fecha» «datetime»
        /// </summary>
        [DataMember(Name = "valueDateField")]
        public long? ValueDateField { get; set; }

        /// <summary>
        /// Obtiene o establece el valor que debe mantenerse en base de datos si el campo adicional es de tipo «entero»
        /// </summary>
        [DataMember(Name = "valueIntField")]
        public int? ValueIntField { get; set; }

        /// <summary>
        /// Obtiene o establece visible
        /// </summary>
        [DataMember(Name = "visible")]
        public bool Visible { get; set; }

        #endregion
    }
}
