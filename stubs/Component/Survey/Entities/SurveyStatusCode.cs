// Stand-in for the maker's Renlaza.Component.Survey.Entities.SurveyStatusCode: the status of a survey (SurveyInfo.StatusCode); the project names no member.
namespace Renlaza.Component.Survey.Entities
{
    public enum SurveyStatusCode
    {
    }
}
