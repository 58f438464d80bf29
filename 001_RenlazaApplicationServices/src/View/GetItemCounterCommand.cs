/*
 * Counts items on a board, grouped either by responsible person or by state, for the view
 * identified by the request Id. The handler turns the optional project and type lists into arrays,
 * picks a grouping from the Board value and calls CountByGroup on the resolved item service. It
 * maps each returned group into an Item with its colours, count and identity. For state groups it
 * also asks the approval service whether a voting approval is active for that state. A Board value
 * other than the two handled ones raises an ArgumentException.
 */
namespace Renlaza.Application.Services.View
{
    #region Using Directives

    using Renlaza.ASDK.Entities;
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.Common.Entities;
    using MediatR;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// Class GetItemCounterCommand
    /// </summary>
    public class GetItemCounterCommand
    {
        public GetItemCounterCommand()
        {
        }

        /// <summary>
        /// Class Handler
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                Response response = new Response();

                IItems iItems = Factory.Resolve<IItems>();

                List<SearchCondition> filters = null;
                int[] projects = null;

                // Types and projects stay null when the request omits them or sends an empty list;
                // only a non-empty list is copied into an array, keeping its order.
                RenlazaType[] types = null;
                if (message.Types != null && message.Types.Count > 0)
                {
                    types = new RenlazaType[message.Types.Count];
                    int pos = 0;
                    foreach (Type item in message.Types)
                    {
                        types[pos] = item.ItemType;
                        pos++;
                    }
                }

                if (message.Projects != null && message.Projects.Count > 0)
                {
                    projects = new int[message.Projects.Count];
                    int pos = 0;
                    foreach (Projects item in message.Projects)
                    {
                        // Project is nullable, so an entry without a project value makes Value
                        // throw InvalidOperationException and the whole request fails.
                        projects[pos] = item.Project.Value;
                        pos++;
                    }
                }

                RepositoryType repository = RepositoryType.Main;

                switch (message.BoardId)
                {
                    case Board.Specialist:
                        // Groups by ResponsibleId, with State as the grouping property and the
                        // View board; no filters are built here, so null is passed for them.
                        var lstSpecialist = iItems.CountByGroup(x => new { x.ResponsibleId }, message.Id, filters, GroupingProperty.State, ASMS.Entities.Board.View, projects, types, repository);

                        // A null result leaves Data null and Count untouched; otherwise every
                        // group becomes one Item and Count equals the number of groups.
                        if (lstSpecialist != null)
                        {
                            response.Data = new List<Item>();
                            Item item = null;

                            foreach (ItemInfo element in lstSpecialist)
                            {
                                // The group's count arrives in AddInt1; Value throws if a group
                                // comes back without it.
                                item = new Item
                                {
                                    BackgroundColor = element.BackgroundColorRgb,
                                    Count = element.AddInt1.Value,
                                    ForegroundColor = element.ForegroundColorRgb,
                                    Id = element.ResponsibleId,
                                    Name = element.ResponsibleName,
                                };

                                response.Data.Add(item);
                            }

                            response.Count = response.Data.Count;
                        }

                        break;

                    case Board.State:
                        // Groups by StateId, this time with Type as the grouping property and the
                        // Category board; these Items also carry the item type id and name and the
                        // model of each state.
                        var resultState = iItems.CountByGroup(x => new { x.StateId }, message.Id, filters, GroupingProperty.Type, ASMS.Entities.Board.Category, projects, types, repository);

                        // Only a non-empty result fills Data; an empty one leaves Data unset.
                        if (resultState.Count > 0)
                        {
                            response.Data = new List<Item>();
                            Item item = null;

                            foreach (ItemInfo element in resultState)
                            {
                                item = new Item
                                {
                                    BackgroundColor = element.BackgroundColorRgb,
                                    Count = element.AddInt1.Value,
                                    Id = element.StateId,
                                    ItemTypeId = (int)element.Type,
                                    ItemType = element.TypeName,
                                    ModelId = element.ModelId,
                                    ModelName = element.ModelName,
                                    Name = element.StateName,
                                };

                                // One approval lookup per state row, keyed by the state id just
                                // copied into the Item.
                                IApprovals iApprovals = Factory.Resolve<IApprovals>();
                                var approval = iApprovals.GetObjectVoting(item.Id.Value);

                                // IsVotingProcess is true only when an approval exists and its
                                // Active value equals 1; a missing approval or any other Active
                                // value gives false.
                                if (approval == null)
                                {
                                    item.IsVotingProcess = false;
                                }
                                else
                                {
                                    if (approval.Active.Equals(1))
                                    {
                                        item.IsVotingProcess = true;
                                    }
                                    else
                                    {
                                        item.IsVotingProcess = false;
                                    }
                                }

                                response.Data.Add(item);
                            }

                            response.Count = response.Data.Count;
                        }
                        break;

                    default:
                        // Unknown board values fail here rather than returning an empty response.
                        throw new System.ArgumentException("InvalidBoard");
                }

                return response;
            }
        }

        /// <summary>
        /// Class Request
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {
            /// <summary>
            /// Id and BoardId have no DataMember attribute, so they sit outside the data contract
            /// that covers projects and types.
            /// </summary>
            public int Id { get; set; }

            public Board BoardId { get; set; }

            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }
        }

        /// <summary>
        /// Class Response
        /// </summary>
        public class Response : ListDataInfo<Item>
        {
        }

        /// <summary>
        /// Class Item
        /// </summary>
        [DataContract]
        public class Item
        {
            [DataMember(Name = "backgroundColorRgb")]
            public string BackgroundColor { get; set; }

            [DataMember(Name = "count")]
            public int Count { get; set; }

            [DataMember(Name = "foregroundColorRgb")]
            public string ForegroundColor { get; set; }

            /// <summary>
            /// Holds the responsible id for specialist groups and the state id for state groups.
            /// </summary>
            [DataMember(Name = "id")]
            public int? Id { get; set; }

            /// <summary>
            /// Set only for state groups; specialist groups leave it null.
            /// </summary>
            [DataMember(Name = "isVotingProcess")]
            public bool? IsVotingProcess { get; set; }

            /// <summary>
            /// ItemTypeId, ItemType, ModelId and ModelName are filled only for state groups.
            /// </summary>
            [DataMember(Name = "itemTypeId")]
            public int? ItemTypeId { get; set; }

            [DataMember(Name = "itemType")]
            public string ItemType { get; set; }

            [DataMember(Name = "modelId")]
            public int? ModelId { get; set; }

            [DataMember(Name = "modelName")]
            public string ModelName { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }
        }

        /// <summary>
        /// Class Projects
        /// </summary>
        [DataContract]
        public class Projects
        {
            [DataMember(Name = "project")]
            public int? Project { get; set; }
        }

        /// <summary>
        /// Class Type
        /// </summary>
        [DataContract]
        public class Type
        {
            #region Properties

            /// <summary>
            /// Item type to count; the handler copies these values into the types array in list
            /// order.
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }

            #endregion Properties
        }

        /// <summary>
        /// Enum for Board.
        /// </summary>
        public enum Board
        {
            /// <summary>
            /// Specialist groups by responsible person and State groups by state; the handler
            /// accepts only these two.
            /// </summary>
            Specialist,
            State
        }
    }
}
