namespace Renlaza.Rest.API.Services.Integrations.Entities
{
    using System.Runtime.Serialization;
    using Renlaza.Common.Util;

    /// <summary>
    /// Class that respond to the entity Project
    /// </summary>
    [DataContract]
    public class Project
    {
        /// <summary>
        /// Gets or sets the project Active.
        /// </summary>
        /// <value>
        /// The Active.
        /// </value>
        [Required]
        [DataMember(Name = "active")]
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets the application location.
        /// </summary>
        /// <value>
        /// The application location.
        /// </value>
        [Required]
        [DataMember(Name = "applicationId")]
        public int ApplicationId { get; set; }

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
        /// Gets or sets the project unique identifier.
        /// </summary>
        /// <value>
        /// The project unique identifier.
        /// </value>
        [DataMember(Name = "projectId")]
        public int ProjectId { get; set; }

        /// <summary>
        /// Gets or sets the name of the project.
        /// </summary>
        /// <value>
        /// The name of the project.
        /// </value>
        [Required]
        [MaxLength(MaxLength = 100)]
        [DataMember(Name = "projectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// Gets or sets the user unique identifier.
        /// </summary>
        /// <value>
        /// The user unique identifier.
        /// </value>
        [Required]
        [DataMember(Name = "userId")]
        public int UserId { get; set; }
    }
}
