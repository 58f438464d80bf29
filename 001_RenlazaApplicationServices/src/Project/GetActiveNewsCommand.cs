/*
 * Returns news entries as a serializable list, drawn either from all projects of a client or from
 * one project. The handler resolves the news and project logic through Factory and builds a list
 * of business news records from one of four sources. It then projects each record into the
 * NewsInfo contract, turning dates into long values with Date.DateToLong. Request carries the
 * selection inputs, and Response carries the mapped items plus their count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Interfaces;
using Renlaza.Application.Services.Utils;
using Renlaza.Common.Entities;
using MediatR;
namespace Renlaza.Application.Services.Project
{
    public static class GetActiveNewsCommand
    {
        public class Handler : IRequestHandler<Request, Response>
        {
            public Response Handle(Request message)
            {
                var response = new Response();
                INews logic = Factory.Resolve<INews>();
                IProjects logicp = Factory.Resolve<IProjects>();
                List<ASMS.Entities.NewsInfo> Listnews = new List<ASMS.Entities.NewsInfo>();
                // The branches are checked in order and the first match wins: a UserId means Id,
                // Filter and Active are ignored, and a non-blank Filter means Active is ignored.
                if (message.UserId.HasValue)
                {
                    // News from each of the client's projects is appended in the order
                    // ListAllByClient returns the projects, so a client with two projects holding
                    // 3 and 2 items yields 5 entries.
                    foreach (var item in logicp.ListAllByClient(message.UserId.Value)) Listnews.AddRange(logic.ListbyProject(item.Id));
                }
                else if (!string.IsNullOrWhiteSpace(message.Filter))
                    Listnews = logic.SearchbyProject(message.Filter.Trim(), message.Id);
                else if (message.Active)
                    Listnews = logic.ListbyProject(message.Id);
                else
                    Listnews = logic.ListbyProject(message.Id).Where(x => x.Visible.Equals(0)).ToList();

                response.Data = Listnews.Select(x => new NewsInfo
                {
                    Body = x.Body,
                    Id = x.Id,
                    NewsDate = Date.DateToLong(x.NewsDate),
                    Order = x.Order,
                    ProjectId = x.ProjectId,
                    PublishDate = Date.DateToLong(x.PublishDate),
                    Subtitle = x.Subtitle,
                    Title = x.Title,
                    UserId = x.UserId,
                    Visible = x.Visible
                }).ToList();

                // Count is the size of the whole list, since no paging or limit is applied here.
                response.Count = Listnews.Count;

                return response;
            }
        }

        public class Request : IRequest<Response>
        {
            public int Id { get; set; }
            /// <summary>
            /// When false and neither UserId nor a non-blank Filter is given, only news whose
            /// Visible equals 0 is returned.
            /// </summary>
            public bool Active { get; set; }
            public string Filter { get; set; }
            public int? UserId { get; set; }

        }

        [DataContract]
        public class Response : ListDataInfo<NewsInfo>
        {
        }


        [DataContract]
        public class NewsInfo
        {
            [DataMember(Name = "body")]
            public string Body { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "newsDate")]
            public long? NewsDate { get; set; }

            [DataMember(Name = "order")]
            public int? Order { get; set; }

            [DataMember(Name = "projectId")]
            public int ProjectId { get; set; }

            [DataMember(Name = "publishDate")]
            public long? PublishDate { get; set; }

            [DataMember(Name = "subtitle")]
            public string Subtitle { get; set; }

            [DataMember(Name = "title")]
            public string Title { get; set; }

            [DataMember(Name = "userId")]
            public int UserId { get; set; }

            [DataMember(Name = "visible")]
            public int Visible { get; set; }
        }
    }
}
