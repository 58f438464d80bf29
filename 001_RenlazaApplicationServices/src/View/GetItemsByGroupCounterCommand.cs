/*
 * Counts items grouped by a chosen property for one of two boards and returns one row per group.
 * The Handler turns the request's project and type lists into arrays and builds one equality
 * condition on the board's id field: ResponsibleId for the Specialist board and StateId for the
 * State board. It then calls IItems.CountByGroup with a key selector that matches the grouping and
 * maps each returned ItemInfo to an Item, reading the group's count from AddInt1. The State board
 * first loads the status named by GenericId and queries only when that status is not final. Its
 * rows also carry the status colour and the item type and model fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using MediatR;

namespace Renlaza.Application.Services.View
{
    /// <summary>
    /// Obtiene los datos para alimentar la consulta de items por totalizador
    /// </summary>
    public class GetItemsByGroupCounterCommand
    {
        /// <summary>
        /// Request de la consulta
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Agrupación a realizar en la consulta
            /// </summary>
            public Group GroupBy { get; set; }

            /// <summary>
            /// Indentificador de item seleccionado
            /// </summary>
            public int Id { get; set; }

            /// <summary>
            /// Vista
            /// </summary>
            public Board Board { get; set; }
            /// <summary>
            /// General id (tablero o especialista)
            /// </summary>
            public int GenericId { get; set; }

            /// <summary>
            /// Lista de proyectos seleccionados
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            /// <summary>
            /// Lista de tipos de items seleccionados
            /// </summary>
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }
        }

        /// <summary>
        /// Respuesta del handler
        /// </summary>
        public class Response : ListDataInfo<Item>
        {

        }

        /// <summary>
        /// Contenedor de dato de retorno para el handler
        /// </summary>
        [DataContract]
        public class Item
        {
            /// <summary>
            /// Color de fondo del estado
            /// </summary>
            [DataMember(Name = "backgrounColor")]
            public string BackgrounColor { get; set; }

            /// <summary>
            /// Cantidad de items
            /// </summary>
            [DataMember(Name = "count")]
            public int Count { get; set; }

            /// <summary>
            /// Identificador del elemento agrupado
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Nombre del tipo de item
            /// </summary>
            [DataMember(Name = "itemType")]
            public string ItemType { get; set; }

            /// <summary>
            /// Identificador del tipo de item
            /// </summary>
            [DataMember(Name = "itemTypeId")]
            public int? ItemTypeId { get; set; }

            /// <summary>
            /// Identificador del modelo
            /// </summary>
            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            /// <summary>
            /// Nombre del modelo
            /// </summary>
            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }

            /// <summary>
            /// Nombre del elemento agrupado
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }

            /// <summary>
            /// Identificador del proyecto
            /// </summary>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Nombre del proyecto
            /// </summary>
            [DataMember(Name = "projectName")]
            public string ProjectName { get; set; }
        }

        /// <summary>
        /// Proyectos seleccionados
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Proyecto
            /// </summary>
            [DataMember(Name = "project")]
            public int? Project { get; set; }
        }

        /// <summary>
        /// Tipo de items seleccionados
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            /// Tipo de item a consultar
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Manejo de la consulta
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Builds the result in one pass through nested switches on Board and then GroupBy. A
            /// Board value outside Specialist and State, or a GroupBy value with no case in the
            /// chosen board, runs no query. The response then comes back with an empty Data list
            /// and a Count of 0 rather than failing.
            /// </summary>
            public Response Handle(Request message)
            {
                Response result = new Response() { };

                // One items service is resolved per call and shared by every grouping branch
                // below.
                IItems itemService = Factory.Resolve<IItems>();

                // Stays null until a board branch sets it, so an unmatched board never builds a
                // condition.
                List<SearchCondition> conditions = null;

                // Both filters stay null when the request omits them, and null is passed as is to
                // CountByGroup rather than as an empty array. The repository is always
                // LiveModelItems in this handler.
                int[] projects = null;
                RenlazaType[] types = null;
                RepositoryType repository = RepositoryType.LiveModelItems;

                // A null or empty Types list leaves types null. For example, two entries give an
                // array of two RenlazaType values in request order.
                if (message.Types != null && message.Types.Count > 0)
                {
                    types = new RenlazaType[message.Types.Count];
                    int count = 0;

                    foreach (Type type in message.Types) { types[count] = type.ItemType; count++; }
                }

                if (message.Projects != null && message.Projects.Count > 0)
                {
                    projects = new int[message.Projects.Count];
                    int count = 0;

                    // Every project entry must carry a value, because Value on a null Project
                    // throws InvalidOperationException. For example, entries holding 3 and 8 give
                    // the array {3, 8}.
                    foreach (Projects project in message.Projects) { projects[count] = project.Project.Value; count++; }
                }

                // Data is created before the switch so that the unmatched paths still return an
                // empty list, and the final Count line never reads a null list.
                result.Data = new List<Item>();

                // Shared across all loops, but every iteration assigns a fresh Item, so no two
                // rows are the same object.
                Item dataItem = null;

                switch (message.Board)
                {
                    case Board.Specialist:
                        // Restricts counting to one responsible person. For example, GenericId 42
                        // gives Value and ValueName "42" compared with "==" on ResponsibleId.
                        conditions = new List<SearchCondition>()
                        {
                            new SearchCondition() { FieldName = "ResponsibleId", FieldValue = "ResponsibleId", OperatorName = "==", OperatorValue = "==", Value = message.GenericId.ToString(), ValueName = message.GenericId.ToString() }
                        };

                        // Each case pairs an anonymous key selector with the matching
                        // GroupingProperty. Board.Specialist is written with its full namespace
                        // because the nested Board enum of this class has the same name.
                        switch (message.GroupBy)
                        {
                            case Group.Author:
                                IEnumerable<ItemInfo> itemsByAuthor = itemService.CountByGroup(x => new { AuthorId = x.AuthorId }, message.Id, conditions, GroupingProperty.Author, Renlaza.ASMS.Entities.Board.Specialist, projects, types, repository);

                                // The Specialist branch guards against a null result but not an
                                // empty one. An empty sequence simply adds no rows.
                                if (itemsByAuthor != null)
                                {
                                    foreach (ItemInfo item in itemsByAuthor)
                                    {
                                        // AddInt1 holds the count for the group, and Value throws
                                        // if it is null. Specialist rows fill only Count, Id and
                                        // Name, so colour, type, model and project stay null.
                                        dataItem = new Item()
                                        {
                                            Count = item.AddInt1.Value,
                                            Id = item.AuthorId,
                                            Name = item.AuthorName
                                        };

                                        result.Data.Add(dataItem);
                                    }
                                }
                                break;
                            // The CI grouping keys on CiId and names each row with CiName.
                            case Group.Ci:
                                IEnumerable<ItemInfo> itemsByCi = itemService.CountByGroup(x => new { CiId = x.CiId }, message.Id, conditions, GroupingProperty.Ci, Renlaza.ASMS.Entities.Board.Specialist, projects, types, repository);

                                if (itemsByCi != null)
                                {
                                    foreach (ItemInfo item in itemsByCi)
                                    {
                                        dataItem = new Item()
                                        {
                                            Count = item.AddInt1.Value,
                                            Id = item.CiId,
                                            Name = item.CiName
                                        };

                                        result.Data.Add(dataItem);
                                    }
                                }
                                break;
                            // The Client grouping keys on CustomerId and fills the row from the
                            // customer fields.
                            case Group.Client:
                                IEnumerable<ItemInfo> itemsByClient = itemService.CountByGroup(x => new { CustomerId = x.CustomerId }, message.Id, conditions, GroupingProperty.Client, Renlaza.ASMS.Entities.Board.Specialist, projects, types, repository);

                                if (itemsByClient != null)
                                {
                                    foreach (ItemInfo item in itemsByClient)
                                    {
                                        dataItem = new Item()
                                        {
                                            Count = item.AddInt1.Value,
                                            Id = item.CustomerId,
                                            Name = item.CustomerName
                                        };

                                        result.Data.Add(dataItem);
                                    }
                                }
                                break;
                            // The Company grouping here keys on CompanyId alone, unlike the State
                            // board, which adds type and model to the key.
                            case Group.Company:
                                IEnumerable<ItemInfo> itemsByCompany = itemService.CountByGroup(x => new { CompanyId = x.CompanyId }, message.Id, conditions, GroupingProperty.Company, Renlaza.ASMS.Entities.Board.Specialist, projects, types, repository);

                                if (itemsByCompany != null)
                                {
                                    foreach (ItemInfo item in itemsByCompany)
                                    {
                                        dataItem = new Item()
                                        {
                                            Count = item.AddInt1.Value,
                                            Id = item.CompanyId,
                                            Name = item.CompanyName
                                        };

                                        result.Data.Add(dataItem);
                                    }
                                }
                                break;
                            // Grouping by state exists only on the Specialist board; the State
                            // board has no State case and returns no rows for it.
                            case Group.State:
                                IEnumerable<ItemInfo> itemsByState = itemService.CountByGroup(x => new { StateId = x.StateId }, message.Id, conditions, GroupingProperty.State, Renlaza.ASMS.Entities.Board.Specialist, projects, types, repository);

                                if (itemsByState != null)
                                {
                                    foreach (ItemInfo item in itemsByState)
                                    {
                                        dataItem = new Item()
                                        {
                                            Count = item.AddInt1.Value,
                                            Id = item.StateId,
                                            Name = item.StateName
                                        };

                                        result.Data.Add(dataItem);
                                    }
                                }
                                break;
                        }

                        break;
                    case Board.State:
                        // Restricts counting to items whose StateId equals GenericId, so GenericId
                        // is both the status to load and the filter value.
                        conditions = new List<SearchCondition>()
                        {
                            new SearchCondition() { FieldName = "StateId", FieldValue = "StateId", OperatorName = "==", OperatorValue = "==", Value = message.GenericId.ToString(), ValueName = message.GenericId.ToString() }
                        };

                        // The status is used without a null check, so GenericId must name an
                        // existing status or reading IsFinal throws.
                        StatusInfo status = Factory.Resolve<IStatus>().GetObject(message.GenericId);

                        // A final status skips every query, and the response holds no rows with a
                        // Count of 0.
                        if (!status.IsFinal)
                        {
                            switch (message.GroupBy)
                            {
                                case Group.Author:
                                    // Here the result is read through its Count property and is
                                    // not checked for null, unlike the Specialist branch.
                                    var itemsByAuthor = itemService.CountByGroup(x => new { AuthorId = x.AuthorId }, message.Id, conditions, GroupingProperty.Author, Renlaza.ASMS.Entities.Board.State, projects, types, repository);

                                    if (itemsByAuthor.Count > 0)
                                    {
                                        foreach (ItemInfo item in itemsByAuthor)
                                        {
                                            // Every row on this board gets the same
                                            // BackgroundColorRgb from the loaded status.
                                            // ItemTypeId is the numeric value of the item's Type,
                                            // and ItemType is the text of TypeName.
                                            dataItem = new Item()
                                            {
                                                BackgrounColor = status.BackgroundColorRgb,
                                                Count = item.AddInt1.Value,
                                                Id = item.AuthorId,
                                                ItemTypeId = (int?)item.Type,
                                                ItemType = item.TypeName.ToString(),
                                                ModelId = item.ModelId,
                                                ModelName = item.ModelName,
                                                Name = item.AuthorName
                                            };

                                            result.Data.Add(dataItem);
                                        }
                                    }
                                    break;
                                case Group.Ci:
                                    // The CI grouping on the State board keys on CiId and fills
                                    // the same extra type and model fields as the author grouping.
                                    var itemsByCi = itemService.CountByGroup(x => new { CiId = x.CiId }, message.Id, conditions, GroupingProperty.Ci, Renlaza.ASMS.Entities.Board.State, projects, types, repository);

                                    if (itemsByCi.Count > 0)
                                    {
                                        foreach (ItemInfo item in itemsByCi)
                                        {
                                            dataItem = new Item()
                                            {
                                                BackgrounColor = status.BackgroundColorRgb,
                                                Count = item.AddInt1.Value,
                                                Id = item.CiId,
                                                ItemTypeId = (int?)item.Type,
                                                ItemType = item.TypeName.ToString(),
                                                ModelId = item.ModelId,
                                                ModelName = item.ModelName,
                                                Name = item.CiName
                                            };

                                            result.Data.Add(dataItem);
                                        }
                                    }
                                    break;
                                case Group.Client:
                                    // The Client grouping keys on CustomerId and names each row
                                    // from CustomerName.
                                    var itemsByClient = itemService.CountByGroup(x => new { CustomerId = x.CustomerId }, message.Id, conditions, GroupingProperty.Client, Renlaza.ASMS.Entities.Board.State, projects, types, repository);

                                    if (itemsByClient.Count > 0)
                                    {
                                        foreach (ItemInfo item in itemsByClient)
                                        {
                                            dataItem = new Item()
                                            {
                                                BackgrounColor = status.BackgroundColorRgb,
                                                Count = item.AddInt1.Value,
                                                Id = item.CustomerId,
                                                ItemTypeId = (int?)item.Type,
                                                ItemType = item.TypeName.ToString(),
                                                ModelId = item.ModelId,
                                                ModelName = item.ModelName,
                                                Name = item.CustomerName
                                            };

                                            result.Data.Add(dataItem);
                                        }
                                    }
                                    break;
                                case Group.Company:
                                    // The key also includes Type and ModelId, so one company can
                                    // give several rows. For example, company 7 with items of two
                                    // types gives two rows, both with Id 7 but different
                                    // ItemTypeId.
                                    var itemsByCompany = itemService.CountByGroup(x => new { CompanyId = x.CompanyId, Type = x.Type, ModelId = x.ModelId }, message.Id, conditions, GroupingProperty.Company, Renlaza.ASMS.Entities.Board.State, projects, types, repository);

                                    if (itemsByCompany.Count > 0)
                                    {
                                        foreach (ItemInfo item in itemsByCompany)
                                        {
                                            dataItem = new Item()
                                            {
                                                BackgrounColor = status.BackgroundColorRgb,
                                                Count = item.AddInt1.Value,
                                                Id = item.CompanyId,
                                                ItemTypeId = (int?)item.Type,
                                                ItemType = item.TypeName.ToString(),
                                                ModelId = item.ModelId,
                                                ModelName = item.ModelName,
                                                Name = item.CompanyName
                                            };

                                            result.Data.Add(dataItem);
                                        }
                                    }
                                    break;
                            }
                        }

                        break;
                }

                // Count is the number of group rows, not the total number of items. For example,
                // three authors with 5, 2 and 1 items give Count 3, while the row counts add up to
                // 8.
                result.Count = result.Data.Count;

                return result;
            }
        }

        /// <summary>
        /// Tableros de consulta
        /// </summary>
        public enum Board
        {
            /// <summary>
            /// Especialista
            /// </summary>
            Specialist = 0,

            /// <summary>
            /// Estado
            /// </summary>
            State = 1
        }

        /// <summary>
        /// Agrupaciones a realizar en la consultar
        /// </summary>
        public enum Group
        {
            /// <summary>
            /// Autores
            /// </summary>
            Author = 0,
            /// <summary>
            /// CIs
            /// </summary>
            Ci = 1,
            /// <summary>
            /// Cliente
            /// </summary>
            Client = 2,
            /// <summary>
            /// Empresas
            /// </summary>
            Company = 3,
            /// <summary>
            /// Estados
            /// </summary>
            State = 4,
        }
    }
}
