namespace Renlaza.Application.Services.Event
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    using MediatR;

    using Renlaza.Application.Services.Utils;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.Common.Entities;
    using Renlaza.Common.Util;
    using ASDK.Entities;
    using SortDirectionCode = Renlaza.ASMS.Entities.SortDirectionCode;

    /// <summary>
    /// Class Get events command.
    /// </summary>
    public static class GetEventsCommand
    {
        /// <summary>
        /// Constructs the event.
        /// </summary>
        /// <param name="data">Input data.</param>
        /// <returns>Response data.</returns>
        public static EventData ConstructEvent(EventInfo data)
        {
            // Maps a business EventInfo onto the serialized contract. CreatedDate goes through
            // Date.DateToLong to become a long, and TypeName is the enum member name of Type.
            return new EventData()
            {
                CategoryName = data.SourceName,
                CreatedDate = Date.DateToLong(data.CreatedDate),
                TypeId = data.Type,
                TypeName = data.Type.ToString(),
                Id = data.Id,
                Identifier = data.Identifier,
                IsClosed = data.isClosed,
                LogName = data.LogName,
                MachineName = data.MachineName,
                StateId = data.StateId,
                StateName = data.StateName,
                StringStateColor = data.StringStatusColor
            };
        }

        /// <summary>
        /// Handler class.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Gets a event.
            /// </summary>
            /// <param name="message">Input data.</param>
            /// <returns>Response data.</returns>
            public Response Handle(Request message)
            {
                // Lists one page of events for a project. Search text, item type and service
                // narrow the list when they are given.
                Response response = new Response();
                // Starts empty, so a request without ProjectId gets an empty list with Count 0
                // rather than null.
                var events = new List<EventInfo>();
                var eventBusiness = Factory.Resolve<IEvents>();

                // The defaults are written back onto the message before PageInfo is built. An
                // empty ColumnOrder sorts by OpenedDate.
                if (string.IsNullOrEmpty(message.ColumnOrder))
                {
                    message.ColumnOrder = "OpenedDate";
                }

                // An empty OrderType means descending order. Any other value must name a
                // SortDirectionCode member, which Validator.ParseEnum checks under the name
                // "orderType".
                if (string.IsNullOrEmpty(message.OrderType))
                {
                    message.OrderType = "DESC";
                }

                // StartIndex arrives as a page number and is turned into a row offset. For
                // example, StartIndex 3 with PageSize 20 starts at row 60, and StartIndex 0 starts
                // at row 0.
                var countElement = new PageInfo()
                {
                    Direction = Validator.ParseEnum<SortDirectionCode>(message.OrderType, "orderType"),
                    OrderBy = message.ColumnOrder,
                    PageSize = message.PageSize,
                    StartIndex = message.StartIndex * message.PageSize
                };

                // Without ProjectId neither business call runs, and the empty list from above is
                // returned.
                if (message.ProjectId.HasValue)
                {
                    // A non-empty Search selects the search path, with surrounding whitespace
                    // trimmed. An all-space Search counts as non-empty here, so it is passed on as
                    // an empty string after Trim.
                    if (!string.IsNullOrEmpty(message.Search))
                    {
                        events = eventBusiness.Search(message.Search.Trim(), message.ProjectId.Value, message.ItemType, message.ServiceId, countElement, message._Repository);
                    }
                    else
                    {
                        events = eventBusiness.List(message.ProjectId.Value, message.ItemType, message.ServiceId, countElement, message._Repository);
                    }
                }

                // Count is the number of rows on this page, not a total across all pages.
                response.Data = events.Select(x => ConstructEvent(x)).ToList();
                response.Count = response.Data.Count;
                return response;
            }
        }

        /// <summary>
        /// Class request.
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Gets or sets the repository type.
            /// </summary>
            /// <value>The repository type.</value>
            [DataMember]
            public RepositoryType _Repository { get; set; }

            /// <summary>
            /// Gets or sets the project identifier.
            /// </summary>
            /// <value>The project identifier.</value>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Gets or sets the repository.
            /// </summary>
            /// <value>The repository.</value>
            [DataMember(Name = "repository")]
            public string Repository { get; set; }

            /// <summary>
            /// Obtiene o establece el tipo de the item.
            /// </summary>
            [DataMember]
            public EventType? ItemType { get; set; }

            /// <summary>
            /// Gets or sets the type.
            /// </summary>
            /// <value>The type.</value>
            [DataMember(Name = "type")]
            public string Type { get; set; }

            /// <summary>
            /// Gets or sets the service id.
            /// </summary>
            /// <value>The service id.</value>
            [DataMember(Name = "serviceId")]
            public int? ServiceId { get; set; }
        }

        /// <summary>
        /// Class response.
        /// </summary>
        public class Response : ListDataInfo<EventData>
        {
        }

        /// <summary>
        /// Class Event.
        /// </summary>
        [DataContract]
        public class EventData
        {
            /// <summary>
            /// Gets or sets the name of the category.
            /// </summary>
            /// <value>The name of the category.</value>
            [DataMember(Name = "categoryName")]
            public string CategoryName { get; set; }

            /// <summary>
            /// Gets or sets the created date.
            /// </summary>
            /// <value>The created date.</value>
            [DataMember(Name = "createdDate")]
            public long? CreatedDate { get; set; }

            /// <summary>
            /// Gets or sets the type id.
            /// </summary>
            /// <value>The type id.</value>
            [DataMember(Name = "typeId")]
            public EventType? TypeId { get; set; }

            /// <summary>
            /// Gets or sets the name of the type.
            /// </summary>
            /// <value>The name of the type.</value>
            [DataMember(Name = "typeName")]
            public string TypeName { get; set; }

            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            /// <value>The id.</value>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Gets or sets the identifier.
            /// </summary>
            /// <value>The identifier.</value>
            [DataMember(Name = "identifier")]
            public string Identifier { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether this instance is closed.
            /// </summary>
            /// <value><c>true</c> if this instance is closed; otherwise, <c>false</c>.</value>
            [DataMember(Name = "isClosed")]
            public bool IsClosed { get; set; }

            /// <summary>
            /// Gets or sets the name of the log.
            /// </summary>
            /// <value>The name of the log.</value>
            [DataMember(Name = "logName")]
            public string LogName { get; set; }

            /// <summary>
            /// Gets or sets the name of the machine.
            /// </summary>
            /// <value>The name of the machine.</value>
            [DataMember(Name = "machineName")]
            public string MachineName { get; set; }

            /// <summary>
            /// Gets or sets the state id.
            /// </summary>
            /// <value>The state id.</value>
            [DataMember(Name = "stateId")]
            public int? StateId { get; set; }

            /// <summary>
            /// Gets or sets the name of the state.
            /// </summary>
            /// <value>The name of the state.</value>
            [DataMember(Name = "stateName")]
            public string StateName { get; set; }

            /// <summary>
            /// Gets or sets the string state color.
            /// </summary>
            /// <value>The string state color.</value>
            [DataMember(Name = "stringStateColor")]
            public string StringStateColor { get; set; }
        }
    }
}
