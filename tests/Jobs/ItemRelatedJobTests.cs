/*
 * Integration tests that call the item endpoints of a running site through ShippedSite.Call and
 * check the returned status and JSON body, mostly by substring matching. Most tests first make
 * fresh items with Create, which posts a new item and reads its id out of the answer, so their
 * writes stay on rows no other test reads. Other checks read seeded rows such as items 100 and 200
 * and projects 20 and 21, so they depend on the data file. Relation and Risk build the request
 * bodies as raw JSON text, and Refused checks the shape of a 400 answer.
 */
namespace Renlaza.Tests.Jobs
{
    using System.Net;
    using System.Text.RegularExpressions;
    using Renlaza.Tests.Rest;
    using Xunit;

    /// <summary>
    /// The jobs around an item (/api/v9/item): relations, risk, voting, effort and times, tasks, surveys,
    /// files, similar items and the forward schedule of changes. Writes go to items the tests create,
    /// except the vote, which needs the data file's open round on item 200.
    /// </summary>
    [Collection("shipped")]
    public class ItemRelatedJobTests
    {
        /// <summary>
        /// Relative base route for every call. Ids and segments are concatenated onto it, which is
        /// why ids are handled as strings throughout.
        /// </summary>
        private const string Item = "api/v9/item";

        /// <summary>
        /// The fixture xUnit injects for the "shipped" collection. Every test in that collection
        /// shares this instance and its data, so a row written by one test is visible to the
        /// others.
        /// </summary>
        private readonly ShippedSite site;

        public ItemRelatedJobTests(ShippedSite site)
        {
            this.site = site;
        }

        [Fact]
        public void RelatableTypesAndCausesComeFromTheRelationTypes()
        {
            var types = site.Call("GET", Item + "/Incident/relate/type/list?relatedType=Item&language=ESP");
            var causes = site.Call("GET", Item + "/Change/Incident/relations/causes?language=ESP");

            // The pairs are matched as exact JSON text, so a change in the serializer's property
            // order or spacing fails these checks even when the data is unchanged. The names come
            // back in Spanish because language=ESP was asked for.
            Assert.Contains("{\"id\":4,\"value\":\"Cambios\"}", types.Body);
            Assert.Contains("{\"id\":2,\"value\":\"Problemas\"}", types.Body);
            Assert.Contains("\"sourceName\":\"Resuelve\"", causes.Body);
            Assert.Contains("\"targetName\":\"Resuelto por\"", causes.Body);
        }

        [Fact]
        public void RelatedItemIsListedUntilUnrelated()
        {
            var incident = Create("Incident", "Incidente con causa");
            var problem = Create("Problem", "Causa raiz comun");

            var relate = site.Call("POST", Item + "/" + incident + "/relation", Relation("Incident", problem, "Problem", 1));
            var listed = site.Call("POST", Item + "/" + incident + "/type/Incident/relations/list?repository=Opened&language=ESP", "{}");
            // The DELETE names both ends with their item types and the same relation type 1, with
            // isReverse false, matching how the relation was created.
            var unrelate = site.Call("DELETE", Item + "/" + incident + "/Incident/" + problem + "/Problem/relation/?relationTypeId=1&isReverse=false&isSolution=false");
            var gone = site.Call("POST", Item + "/" + incident + "/type/Incident/relations/list?repository=Opened&language=ESP", "{}");

            Assert.Contains("\"result\":true", relate.Body);
            // The trailing comma stops a prefix match: for problem id 12, "\"id\":12," does not
            // match inside "\"id\":123,".
            Assert.Contains("\"id\":" + problem + ",", listed.Body);
            Assert.Contains("\"relationTypeName\":\"Causa de\"", listed.Body);
            Assert.Contains("\"result\":true", unrelate.Body);
            // Zero holds only because the incident is fresh and this was its only relation.
            Assert.Contains("\"count\":0", gone.Body);
        }

        [Fact]
        public void SearchToRelateFindsItemsOfTheRelatedType()
        {
            // Wq4 is a token that appears only in these two subjects, so each search should return
            // exactly one item. An item with the same token elsewhere in the data would break the
            // count of 1.
            var incident = Create("Incident", "Incidente Wq4 por relacionar");
            var problem = Create("Problem", "Problema Wq4 por relacionar");

            var problems = site.Call("GET", Item + "/Incident/" + incident + "/search?relatedItemType=Problem&relationTypeId=1&projectId=1&criteria=Wq4");
            // The same search from the other side: from the problem, looking for incidents.
            var incidents = site.Call("GET", Item + "/Problem/" + problem + "/search?relatedItemType=Incident&relationTypeId=1&projectId=1&criteria=Wq4");

            Assert.Contains("\"count\":1", problems.Body);
            Assert.Contains("\"id\":" + problem + ",", problems.Body);
            Assert.Contains("\"count\":1", incidents.Body);
            Assert.Contains("\"subject\":\"Incidente Wq4 por relacionar\"", incidents.Body);
        }

        [Fact]
        public void RiskAnswersReadBackAndScoreALevel()
        {
            var change = Create("Change", "Cambio con riesgo");

            site.Call("POST", Item + "/" + change + "/risk", Risk(1, 0, 0));
            // Posting again replaces the answers rather than adding to them. The read-back below
            // still has 3 rows, and question 2 shows the second post's response of 1.
            var answer = site.Call("POST", Item + "/" + change + "/risk", Risk(1, 1, 0));
            var answers = site.Call("GET", Item + "/" + change + "/risk/answers");
            // Evaluate scores the answers sent in the body. The language parameter picks the
            // language of the level name: Medio under ESP, High under ING.
            var medium = site.Call("POST", Item + "/" + change + "/risk/evaluate?language=ESP", Risk(1, 1, 1));
            var high = site.Call("POST", Item + "/" + change + "/risk/evaluate?language=ING", Risk(1, 0, 0));

            Assert.Contains("\"result\":true", answer.Body);
            Assert.Contains("\"count\":3", answers.Body);
            Assert.Contains("\"questionId\":2,\"response\":1,\"userId\":1,\"userName\":\"Laura Gómez\"", answers.Body);
            Assert.Contains("\"name\":\"Medio\"", medium.Body);
            Assert.Contains("\"name\":\"High\"", high.Body);
        }

        [Fact]
        public void LastVoteClosesTheOpenRound()
        {
            // Item 200's voting rows are the data file's only round; this test is the only one that votes on it.
            var actual = site.Call("GET", Item + "/200/vote/process/actual");
            var vote = site.Call("POST", Item + "/200/vote", "{\"vote\":1,\"description\":\"De acuerdo con el plan\"}");
            // After this test's vote, the round lists both votes, including the description just
            // sent.
            var previous = site.Call("GET", Item + "/200/Change/vote/process/previous?isClosed=false");
            // An item with no open round answers result false instead of an error status.
            var noRound = site.Call("POST", Item + "/" + Create("Incident", "Sin ronda") + "/vote", "{\"vote\":1,\"description\":\"Sin ronda abierta\"}");

            // Read before the vote, so these counts are the data file's: one vote completed out of
            // two.
            Assert.Contains("\"completedVotes\":1", actual.Body);
            Assert.Contains("\"totalItems\":2", actual.Body);
            Assert.Contains("\"result\":true", vote.Body);
            Assert.Contains("\"count\":2", previous.Body);
            Assert.Contains("\"description\":\"De acuerdo con el plan\"", previous.Body);
            Assert.Contains("\"result\":false", noRound.Body);
        }

        [Fact]
        public void EffortAddsToTheItemsTimeAndSlaTimesGiveItsProgress()
        {
            var id = Create("Incident", "Con esfuerzo");

            // Effort is sent as a string. The item's time becomes 120 after both posts: 30 with
            // timeType 2 plus 1.5 with timeType 1 counted as 90 gives 30 + 90 = 120.
            site.Call("POST", Item + "/" + id + "/effort", "{\"effort\":\"30\",\"specialistId\":1,\"timeType\":2}");
            var hours = site.Call("POST", Item + "/" + id + "/effort", "{\"effort\":\"1.5\",\"specialistId\":2,\"timeType\":1}");
            var item = site.Call("GET", Item + "/" + id);
            // The SLA and progress reads use seeded item 100, not the item created above.
            var slas = site.Call("GET", Item + "/100/Incident/slas?isClosed=false");
            var progress = site.Call("GET", Item + "/100/modelId/10/progres");

            Assert.Contains("\"result\":true", hours.Body);
            Assert.Contains("\"currentTime\":120", item.Body);
            Assert.Contains("\"progress\":75,", slas.Body);
            Assert.Contains("\"timeName\":\"Solution time\"", slas.Body);
            Assert.Contains("\"progress\":62.5", progress.Body);
        }

        [Fact]
        public void OpenTasksOfAnItemArePendingAndActive()
        {
            // Relates the new item to the data file's open task 4 (a link of the new item only).
            var id = Create("Incident", "Con tareas");
            // Read before any relation exists, so the fresh item has nothing pending.
            var before = site.Call("GET", Item + "/" + id + "/task/haspending?state=");
            site.Call("POST", Item + "/" + id + "/relation", Relation("Incident", "4", "Task", 2));
            // A child incident created in state 3 is also related by type 2. The active count of 1
            // below shows it is not listed, only task 4.
            site.Call("POST", Item + "/" + id + "/relation", Relation("Incident", Create("Incident", "Hijo cerrado", 3), "Incident", 2));

            var pending = site.Call("GET", Item + "/" + id + "/task/haspending?state=");
            var active = site.Call("GET", Item + "/" + id + "/tasks/active?relationTypeId=2");

            Assert.Contains("\"result\":false", before.Body);
            Assert.Contains("\"result\":true", pending.Body);
            Assert.Contains("\"count\":1,", active.Body);
            Assert.Contains("\"stateName\":\"Pendiente\"", active.Body);
        }

        [Fact]
        public void SurveysSentAboutAnItemAreListed()
        {
            var answered = site.Call("GET", Item + "/100/Incident/surveys/answered");
            // Item 1 has no answered survey, so the answer is false rather than an error.
            var none = site.Call("GET", Item + "/1/Incident/surveys/answered");
            var surveys = site.Call("GET", Item + "/100/surveys");

            Assert.Contains("\"result\":true", answered.Body);
            Assert.Contains("\"result\":false", none.Body);
            Assert.Contains("\"token\":\"tok-1-100\"", surveys.Body);
            Assert.Contains("\"name\":\"Satisfaction\"", surveys.Body);
        }

        [Fact]
        public void FilesOfAnItemAreListed()
        {
            var files = site.Call("GET", Item + "/100/files?itemType=Incident&uploadType=Case");
            // A fresh item answers an empty list with count 0 rather than an error.
            var none = site.Call("GET", Item + "/" + Create("Incident", "Sin archivos") + "/files?itemType=Incident&uploadType=0");

            Assert.Contains("\"name\":\"manual.pdf\"", files.Body);
            Assert.Contains("\"description\":\"Printer manual\"", files.Body);
            Assert.Contains("\"count\":0", none.Body);
        }

        [Fact]
        public void SimilarItemsMatchTheGivenFilters()
        {
            // The extra text is appended after the subject, so it must begin with a comma to stay
            // valid JSON.
            var id = Create("Incident", "Parecido Zk3", 1, ",\"serviceId\":1,\"categoryId\":2,\"ciId\":500");

            var count = site.Call("GET", Item + "/Incident/similars/count?filter=Zk3&category=2&ci=500&project=1&service=1");
            // Blank category, ci and service leave only the text filter and the project to narrow
            // the list. The Zk3 token still yields exactly the one item.
            var list = site.Call("POST", Item + "/Incident/similars/list?filter=Zk3&category=&ci=&project=1&service=", "{}");

            // The whole body is compared, so any extra property in the count answer fails this
            // check.
            Assert.Equal("{\"count\":1}", count.Body);
            Assert.Contains("\"count\":1", list.Body);
            Assert.Contains("\"id\":" + id + ",", list.Body);
        }

        [Fact]
        public void ForwardScheduleListsTheChangesInTheirWindow()
        {
            var specialist = site.Call("POST", Item + "/fsc/specialist/list?project=21", "{}");
            // The window bounds are sent in the JSON body as epoch milliseconds.
            var may = site.Call("POST", Item + "/fsc/customer/list?project=20", "{\"initialDate\":1715385600000,\"finalDate\":1715558400000}");
            var january = site.Call("POST", Item + "/fsc/customer/list?project=20", "{\"initialDate\":1672531200000,\"finalDate\":1675209600000}");
            // The project id is passed in the body's id field instead of the query. It yields the
            // same change 5 as the query form above.
            var byBody = site.Call("POST", Item + "/fsc/customer/list", "{\"id\":20,\"initialDate\":1715385600000,\"finalDate\":1715558400000}");

            Assert.Contains("\"subject\":\"Actualizar firmware del firewall\"", specialist.Body);
            Assert.Contains("\"id\":5,", may.Body);
            Assert.Contains("\"count\":0", january.Body);
            Assert.Contains("\"id\":5,", byBody.Body);
        }

        [Fact]
        public void HarmlessMistakesAnswerTheCodesOwnMessage()
        {
            var id = Create("Incident", "Con errores");

            var noRelated = site.Call("POST", Item + "/" + id + "/relation", Relation("Incident", "0", "Problem", 1));
            var noEffort = site.Call("POST", Item + "/" + id + "/effort", "{\"effort\":\"\",\"specialistId\":1,\"timeType\":2}");
            // Replace only works while Risk emits the exact text "\"stateId\":3", so changing
            // Risk's state or spacing silently stops this substitution.
            var noState = site.Call("POST", Item + "/" + id + "/risk", Risk(1, 0, 0).Replace("\"stateId\":3", "\"stateId\":0"));
            var badType = site.Call("GET", Item + "/Bogus/similars/count?filter=x");

            Refused(noRelated, "InvalidRelatedItemId");
            Refused(noEffort, "EffortIsRequired");
            Refused(noState, "StateIdIsRequired");
            Refused(badType, "InvaliditemType");
        }

        /// <summary>
        /// relatedId goes in unquoted as a JSON number, so it must be digits, such as an id from
        /// Create or "0". typeIsReverse is sent as the string "false".
        /// </summary>
        private static string Relation(string type, string relatedId, string relatedType, int relationType) =>
            "{\"itemType\":\"" + type + "\",\"relatedItemId\":" + relatedId + ",\"relatedItemType\":\"" + relatedType + "\",\"relationTypeId\":" + relationType + ",\"typeIsReverse\":\"false\"}";

        /// <summary>
        /// Three answers to questions 1, 2 and 3, always with state 3.
        /// </summary>
        private static string Risk(int first, int second, int third) =>
            "{\"listAnswer\":[{\"questionId\":1,\"response\":" + first + "},{\"questionId\":2,\"response\":" + second + "},{\"questionId\":3,\"response\":" + third + "}],\"stateId\":3}";

        /// <summary>
        /// Takes the tuple Call returns. The key is matched with quotes on both sides, so it must
        /// equal the whole exceptionMessage value, not just a prefix of it.
        /// </summary>
        private static void Refused((HttpStatusCode Status, string Body) answer, string key)
        {
            Assert.Equal(HttpStatusCode.BadRequest, answer.Status);
            Assert.Contains("\"exceptionMessage\":\"" + key + "\"", answer.Body);
        }

        /// <summary>
        /// A new item of project 1 (a change: of project 2, model 3); answers its id.
        /// </summary>
        private string Create(string type, string subject, int state = 1, string extra = "")
        {
            // A change goes to model 3 of project 2, and every other type goes to model 1 of
            // project 1. Tests that search or list by project depend on this.
            var where = type == "Change" ? "\"modelId\":3,\"projectId\":2" : "\"modelId\":1,\"projectId\":1";
            // Subject and extra are pasted into the JSON without escaping, so they must not
            // contain quotes or backslashes.
            var (status, body) = site.Call("POST", Item, "{\"itemType\":\"" + type + "\",\"consoleType\":\"ITSM\",\"tempItemId\":-1,\"listAdditionalField\":[]," + where + ",\"stateId\":" + state + ",\"subject\":\"" + subject + "\"" + extra + "}");
            // Checking the status here makes a failed creation stop the test at its cause, not at
            // a later unrelated assertion.
            Assert.Equal(HttpStatusCode.OK, status);
            // Takes the digits of the first "id" property in the body, so the answer must give the
            // new item's id before any other id.
            return Regex.Match(body, "\"id\":(\\d+)").Groups[1].Value;
        }
    }
}
