// Stand-in for the maker's Renlaza.ASMS.Interfaces.IRisk: the members the project calls.
namespace Renlaza.ASMS.Interfaces
{
    using System;
    using System.Collections.Generic;

    public partial interface IRisk
    {
        Renlaza.ASMS.Entities.RiskLevel EvaluateRiskLevel(List<Renlaza.ASMS.Entities.RiskAnswerInfo> list, int stateId);

        Renlaza.ASMS.Entities.RiskInfo GetbyModel(int id, int? stateId);

        List<Renlaza.ASMS.Entities.RiskAnswerInfo> ListAnswer(int _itemId);

        List<Renlaza.ASMS.Entities.RiskQuestionInfo> ListQuestion(int id);

        void SaveAnswers(List<Renlaza.ASMS.Entities.RiskAnswerInfo> answers, int stateId);
    }
}
