// Stand-in for the maker's ASMS survey business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Component.Survey.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// A survey sent to a user about an item (DataConcept holds the item's Id as text), with the
    /// token that opens it and whether the user answered it.
    /// </summary>
    public class SurveyRespondent : SurveyUserInfo
    {
        public int Id { get; set; }

        public int SurveyId { get; set; }

        public RenlazaType? ItemType { get; set; }

        public bool IsAnswered { get; set; }
    }

    /// <summary>
    /// Surveys (SurveyInfo) and the users they were sent to (SurveyRespondent), over the store.
    /// </summary>
    public class SurveyBusiness : Interfaces.ISurvey
    {
        /// <summary>
        /// The users the survey was sent to.
        /// </summary>
        public List<SurveyUserInfo> GetRespondents(int id)
        {
            return Store.Table<SurveyRespondent>().Where(x => x.SurveyId == id).OrderBy(x => x.Id)
                .Select(x => new SurveyUserInfo { DataConcept = x.DataConcept, Token = x.Token, UserId = x.UserId })
                .ToList();
        }

        /// <summary>
        /// The surveys sent about the item; a survey counts as answered once someone answered it about the item.
        /// </summary>
        public List<SurveyInfo> ListbyItem(int id, RenlazaType? type)
        {
            var concept = id.ToString();
            return Surveys(Store.Table<SurveyRespondent>()
                .Where(x => x.DataConcept == concept && (type == null || x.ItemType == null || x.ItemType == type)), false);
        }

        /// <summary>
        /// The surveys sent to the user; a survey counts as answered once the user answered every
        /// sending of it (one per item).
        /// </summary>
        public List<SurveyInfo> ListbyUser(int userId)
        {
            return Surveys(Store.Table<SurveyRespondent>().Where(x => x.UserId == userId), true);
        }

        /// <summary>
        /// The surveys of the sendings, once each, answered when all (or any) of those sendings
        /// were answered, or when the survey itself says so.
        /// </summary>
        private static List<SurveyInfo> Surveys(IEnumerable<SurveyRespondent> sent, bool all)
        {
            return sent.GroupBy(x => x.SurveyId)
                .Select(g => new { Survey = Store.Find<SurveyInfo>(g.Key), Answered = all ? g.All(x => x.IsAnswered) : g.Any(x => x.IsAnswered) })
                .Where(x => x.Survey != null)
                .OrderBy(x => x.Survey.Id)
                .Select(x => new SurveyInfo
                {
                    EndDate = x.Survey.EndDate,
                    Id = x.Survey.Id,
                    IsAnswered = x.Answered || x.Survey.IsAnswered,
                    Name = x.Survey.Name,
                    StatusCode = x.Survey.StatusCode
                }).ToList();
        }
    }
}
