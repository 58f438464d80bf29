namespace Renlaza.Rest.API.Services.Integrations.Entities
{
    using System.Runtime.Serialization;
    using Renlaza.Common.Util;

    /// <summary>
    /// Class that respond to the entity Agent
    /// </summary>
    [DataContract]
    public class Agent
    {
        /// <summary>
        /// Gets or sets the code application.
        /// </summary>
        /// <value>
        /// The code application.
        /// </value>
        [DataMember(Name = "applicationId")]
        public int CodeApp { get; set; }

        /// <summary>
        /// Gets or sets the tenant unique identifier.
        /// </summary>
        /// <value>
        /// The tenant unique identifier.
        /// </value>
        [DataMember(Name = "tenantId")]
        public int? TenantId { get; set; }

        /// <summary>
        /// Gets or sets the code project.
        /// </summary>
        /// <value>
        /// The code project.
        /// </value>
        [Required]
        [DataMember(Name = "codeProject")]
        public int CodeProject { get; set; }

        /// <summary>
        /// Gets or sets the attention level.
        /// </summary>
        /// <value>
        /// The attention level.
        /// </value>
        [Required]
        [DataMember(Name = "levelAttention")]
        public int Level { get; set; }

        /// <summary>
        /// Gets or sets the name of the browser.
        /// </summary>
        /// <value>
        /// The name of the browser.
        /// </value>
        [DataMember(Name = "browser")]
        [MaxLength(MaxLength = 200)]
        public string Browser { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>
        /// The country.
        /// </value>
        [DataMember(Name = "country")]
        [MaxLength(MaxLength = 200)]
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the e-mail.
        /// </summary>
        /// <value>
        /// The e-mail.
        /// </value>
        [DataMember(Name = "email")]
        [MaxLength(MaxLength = 200)]
        [Required]
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the client unique identifier.
        /// </summary>
        /// <value>
        /// The client unique identifier.
        /// </value>
        [DataMember(Name = "clientId")]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember(Name = "clientName")]
        [MaxLength(MaxLength = 100)]
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the name of the operating System.
        /// </summary>
        /// <value>
        /// The name of the operating System.
        /// </value>
        [DataMember(Name = "operatingSystem")]
        [MaxLength(MaxLength = 200)]
        public string OperatingSystem { get; set; }

        /// <summary>
        /// Gets or sets the user unique identifier.
        /// </summary>
        /// <value>
        /// The user unique identifier.
        /// </value>
        [DataMember(Name = "userId")]
        [Required]
        public int UserId { get; set; }
    }
 }
