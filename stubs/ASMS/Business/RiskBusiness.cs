// Stand-in for the maker's ASMS risk business service: in-memory, over the stand-in's store.
namespace Renlaza.ASMS.Business
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Renlaza.ASMS.Entities;
    using Renlaza.Stubs;

    /// <summary>
    /// Risk forms over the store: a form (RiskInfo) is set on a state of a model; its questions
    /// (RiskQuestionInfo) score PositiveScore when answered yes (Response above 0) and
    /// NegativeScore when answered no (0); the answers given on an item are RiskAnswerInfo.
    /// </summary>
    public class RiskBusiness : Interfaces.IRisk
    {
        private static readonly object Sync = new object();

        /// <summary>
        /// The level of the answers: their score below or at the form's LowRange is low, at or
        /// above its HighRange high, medium between. The form is that of the questions answered
        /// (else the one set on the state).
        /// </summary>
        public RiskLevel EvaluateRiskLevel(List<RiskAnswerInfo> list, int stateId)
        {
            var answers = list ?? new List<RiskAnswerInfo>();
            var questions = answers.Select(x => Store.Find<RiskQuestionInfo>(x.QuestionId)).ToList();
            var riskId = questions.Where(x => x != null && x.RiskId.HasValue).Select(x => x.RiskId).FirstOrDefault();
            var risk = riskId.HasValue
                ? Store.Find<RiskInfo>(riskId)
                : Store.Table<RiskInfo>().FirstOrDefault(x => x.StatusId == stateId);
            var score = answers.Zip(questions, (a, q) => q == null || !a.Response.HasValue ? 0
                : a.Response.Value > 0 ? q.PositiveScore : q.NegativeScore).Sum();
            if (risk == null || (risk.LowRange.HasValue && score <= risk.LowRange.Value))
            {
                return RiskLevel.LOW;
            }

            return risk.HighRange.HasValue && score >= risk.HighRange.Value ? RiskLevel.HIGH : RiskLevel.MEDIUM;
        }

        /// <summary>
        /// The risk form set on the state of the model (on any of its states when none is given), or null.
        /// </summary>
        public RiskInfo GetbyModel(int id, int? stateId)
        {
            return Store.Table<RiskInfo>()
                .Where(x => x.ModelId == id && (stateId == null || x.StatusId == stateId))
                .OrderByDescending(x => x.IsActive).ThenBy(x => x.Id)
                .FirstOrDefault();
        }

        /// <summary>
        /// The answers given on the item, with the names of those who gave them.
        /// </summary>
        public List<RiskAnswerInfo> ListAnswer(int _itemId)
        {
            var answers = Store.Table<RiskAnswerInfo>().Where(x => x.ItemId == _itemId).OrderBy(x => x.QuestionId).ToList();
            foreach (var answer in answers.Where(x => x.UserName == null && x.UserId.HasValue))
            {
                answer.UserName = Store.Find<UserInfo>(answer.UserId)?.Name;
            }

            return answers;
        }

        /// <summary>
        /// The questions of the risk form.
        /// </summary>
        public List<RiskQuestionInfo> ListQuestion(int id)
        {
            return Store.Table<RiskQuestionInfo>().Where(x => x.RiskId == id).OrderBy(x => x.Id).ToList();
        }

        /// <summary>
        /// Stores the answers, each replacing the item's earlier answer to the same question.
        /// </summary>
        public void SaveAnswers(List<RiskAnswerInfo> answers, int stateId)
        {
            if (answers == null)
            {
                return;
            }

            lock (Sync)
            {
                var table = Store.Table<RiskAnswerInfo>();
                foreach (var answer in answers.Where(x => x != null))
                {
                    table.RemoveAll(x => x.ItemId == answer.ItemId && x.QuestionId == answer.QuestionId);
                    answer.UserName = answer.UserName ?? Store.Find<UserInfo>(answer.UserId)?.Name;
                    table.Add(answer);
                }
            }
        }
    }
}
