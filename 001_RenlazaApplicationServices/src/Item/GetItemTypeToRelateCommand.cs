/*
 * Builds the list of item or CI types that a given item type may be linked to, with labels in the
 * requested language. The handler asks the relation-type service for the allowed targets of the
 * request's ItemType. From a fixed candidate list it keeps only the types whose numeric enum value
 * appears as a target id, and it translates each label it keeps. Article requests give an empty
 * list, and any other RelatedType raises ArgumentException.
 */
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using static Renlaza.Application.Services.Utils.Generic;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.Application.Services.Utils;
using Renlaza.Application.Services.Entities;

namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// clase de comando para la carga de informacion de tipos de Items o cis para cargar informacion de vinculos
    /// </summary>
    public static class GetItemTypeToRelateCommand
    {
        /// <summary>
        /// Representa la estructura de entrada para cargar la informacion
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// obtiene o establece el valor de Type
            /// </summary>
            [DataMember]
            public RenlazaType ItemType { get; set; }

            /// <summary>
            /// obtiene o establece el idioma
            /// </summary>
            [DataMember]
            public Language Language { get; set; }

            /// <summary>
            /// obtiene o establece el tipo de elemento a relacionar
            /// </summary>
            [DataMember]
            public RelatedType Relatedtype { get; set; }
        }

        /// <summary>
        /// Representa la estructura de la respuesta de informacion
        /// </summary>
        public class Response : ListDataInfo<DataInfo>
        {
        }

        /// <summary>
        /// controlador del comando de carga de tipos a relacionar
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Each handled branch fills data with a new list, so data is still null only on the
            /// default path, which throws before data is read.
            /// </summary>
            public Response Handle(Request message)
            {
                var response = new Response();

                IRelationType relationService = Factory.Resolve<IRelationType>();
                List<RelationClassInfo> targets = null;
                List<DataInfo> data = null;
                switch (message.Relatedtype)
                {
                    case RelatedType.Item:
                        // targets holds the relation classes allowed from ItemType, and only their
                        // TargetId values are compared below.
                        targets = relationService.ListTargets(message.ItemType);
                        var items = new List<DataInfo>();
                        data = new List<DataInfo>();
                        // Each candidate starts with its enum name as Value and its numeric value
                        // as Id, and Id is what is matched against TargetId. The output follows
                        // this fixed order, not the order of targets.
                        items.Add(new DataInfo { Id = (int)RenlazaType.Task, Value = RenlazaType.Task.ToString() });
                        items.Add(new DataInfo { Id = (int)RenlazaType.Incident, Value = RenlazaType.Incident.ToString() });
                        items.Add(new DataInfo { Id = (int)RenlazaType.Change, Value = RenlazaType.Change.ToString() });
                        items.Add(new DataInfo { Id = (int)RenlazaType.Service, Value = RenlazaType.Service.ToString() });
                        items.Add(new DataInfo { Id = (int)RenlazaType.Problem, Value = RenlazaType.Problem.ToString() });
                        items.Add(new DataInfo { Id = (int)RenlazaType.Release, Value = RenlazaType.Release.ToString() });

                        foreach (var item in items)
                        {
                            // For example, if targets hold target ids equal to the Incident and
                            // Release values, data ends with those two entries in that order and
                            // Count is 2. Candidates that are not in targets are dropped
                            // untranslated.
                            if (targets.Exists(x => x.TargetId.Equals(item.Id)))
                            {
                                // The enum name is the translation key, and Value is replaced only
                                // on kept entries.
                                item.Value = TranslateLabel.Translate(message.Language, item.Value);
                                data.Add(item);
                            }
                        }

                        break;

                    case RelatedType.Ci:
                        targets = relationService.ListTargets(message.ItemType);
                        var cis = new List<DataInfo>();
                        data = new List<DataInfo>();
                        // Only CI and Model are offered for the Ci family, filtered the same way
                        // as items.
                        cis.Add(new DataInfo { Id = (int)RenlazaType.CI, Value = RenlazaType.CI.ToString() });
                        cis.Add(new DataInfo { Id = (int)RenlazaType.Model, Value = RenlazaType.Model.ToString() });

                        foreach (var item in cis)
                        {
                            if (targets.Exists(x => x.TargetId.Equals(item.Id)))
                            {
                                item.Value = TranslateLabel.Translate(message.Language, item.Value);
                                data.Add(item);
                            }
                        }

                        break;

                    case RelatedType.Article:
                        // Article requests return an empty list with Count 0, without any target
                        // lookup.
                        data = new List<DataInfo>();
                        break;

                    default:
                        throw new ArgumentException("InvalidRelatedItemType");
                }

                response.Data = data;
                // Count is the length of the filtered list, not the number of targets returned by
                // the service.
                response.Count = data.Count;
                return response;
            }
        }
    }
}
