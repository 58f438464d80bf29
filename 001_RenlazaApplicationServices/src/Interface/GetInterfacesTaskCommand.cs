/*
 * Returns a fixed catalogue of fourteen task form fields, each with a label translated into the
 * request's language. The handler reads nothing from the request except _Language. It builds the
 * entries in a set order and reports the list size as Count. Every entry has no interface id, is
 * optional, visible and enabled, so clients get the same field set on each call and only the
 * labels vary.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.Common.Entities;
using MediatR;

namespace Renlaza.Application.Services.Interface
{
    /// <summary>
    /// Clase del command GetInterfacesTaskCommand
    /// </summary>
    public static class GetInterfacesTaskCommand
    {
        /// <summary>
        /// Handler para el command GetInterfacesTaskCommand
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Handler methods
            /// </summary>
            /// <param name="message">Parameter request</param>
            /// <returns>Response the list item interface value</returns>
            public Response Handle(Request message)
            {
                // The response is always created, so a caller never gets null from this handler.
                var response = new Response();
                // Entries keep insertion order, so clients see endDate first and commentary last.
                var interfacesInfoTask = new List<InterfaceFieldInfo>();

                // Name and Member carry the same camel-case key, while Resource holds the key used
                // to look up the label. The initializer sets Resource before the next line reads
                // it, so this order must stay.
                var interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "endDate", Member = "endDate", Resource = "EndDate" };
                // Translate receives the request's _Language and the resource key, so the same key
                // gives a different label for each language.
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                // These three flags are set the same way for every entry: no field is required,
                // and all are shown and editable.
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                // Add keeps a reference to this object. The variable is then pointed at a new
                // instance, so later assignments do not alter entries already in the list.
                interfacesInfoTask.Add(interfaceInfo);

                // Second entry, groupId, built the same way. Changing a flag here affects only
                // this field.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "groupId", Member = "groupId", Resource = "GroupId" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Third entry, modelId, whose label comes from the ModelId resource.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "modelId", Member = "modelId", Resource = "ModelId" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Fourth entry, parentId, also optional, visible and enabled.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "parentId", Member = "parentId", Resource = "ParentId" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Fifth entry, description, translated from the Description resource.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "description", Member = "description", Resource = "Description" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Sixth entry, projectId. Moving a block changes the position at which clients
                // receive that field.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "projectId", Member = "projectId", Resource = "ProjectId" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Seventh entry, reasonId. Translate receives the resource key exactly as written
                // in this initializer.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "reasonId", Member = "reasonId", Resource = "reasonId" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Eighth entry, relationTypeId, labelled from the RelationTypeId resource.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "relationTypeId", Member = "relationTypeId", Resource = "RelationTypeId" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Ninth entry, responsibleId.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "responsibleId", Member = "responsibleId", Resource = "ResponsibleId" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Tenth entry, startDate. It comes after endDate because the entries are never
                // sorted.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "startDate", Member = "startDate", Resource = "StartDate" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Eleventh entry, stateId.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "stateId", Member = "stateId", Resource = "StateId" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Twelfth entry, subject.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "subject", Member = "subject", Resource = "Subject" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Thirteenth entry, duration.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "duration", Member = "duration", Resource = "Duration" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                // Fourteenth and last entry, commentary.
                interfaceInfo = new InterfaceFieldInfo { InterfaceId = null, Name = "commentary", Member = "commentary", Resource = "Commentary" };
                interfaceInfo.Label = TranslateLabel.Translate(message._Language, interfaceInfo.Resource);
                interfaceInfo.Mandatory = false;
                interfaceInfo.Visible = true;
                interfaceInfo.Enable = true;
                interfacesInfoTask.Add(interfaceInfo);

                response.Data = interfacesInfoTask;
                // Count is taken from the list after all additions. It is 14 here, and it stays
                // correct if entries are added or removed above.
                response.Count = interfacesInfoTask.Count;
                return response;
            }
        }

        /// <summary>
        /// Clase Request del command GetInterfacesTaskCommand
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>Gets or sets the language of translation</summary>
            /// <value>The language value</value>
            [DataMember]
            public Language _Language { get; set; }

            /// <summary>Gets or sets the language of translation</summary>
            /// <value>The language value</value>
            [DataMember(Name = "language")]
            public Language Language { get; set; }

        }

        /// <summary>
        /// Clase Response del command GetInterfacesTaskCommand
        /// </summary>       
        [DataContract]
        public class Response : ListDataInfo<InterfaceFieldInfo>
        {            
        }
    }
}
