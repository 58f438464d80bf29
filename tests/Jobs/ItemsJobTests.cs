/*
 * Drives the item endpoints of the running site through the ShippedSite fixture that xUnit gives
 * every class in the "shipped" collection, and checks each reply by matching substrings of its raw
 * JSON. Most tests first post their own incident through Create, which sends the body built by New
 * and takes the first "id" number from the reply. Follow-up calls then work on that id, often a
 * write followed by reads that show whether it took effect. Update builds PUT bodies that carry a
 * target state and the expected item version. Refused checks a status code together with the
 * exceptionMessage key.
 */
namespace Renlaza.Tests.Jobs
{
    using System.IO;
    using System.Net;
    using System.Text.RegularExpressions;
    using Renlaza.Tests.Rest;
    using Xunit;

    /// <summary>
    /// The items jobs (/api/v9/item): each test works on items it creates itself, or only reads seeded ones.
    /// </summary>
    [Collection("shipped")]
    public class ItemsJobTests
    {
        /// <summary>
        /// Relative path with no leading slash; tests append "/" + id or a sub-route to it.
        /// </summary>
        private const string Item = "api/v9/item";

        /// <summary>
        /// One fixture instance is shared by every test class in the collection, so items created
        /// here stay on the server for the later tests in the run.
        /// </summary>
        private readonly ShippedSite site;

        /// <summary>
        /// xUnit passes the collection fixture in through this constructor; it is not created per
        /// test.
        /// </summary>
        public ItemsJobTests(ShippedSite site)
        {
            this.site = site;
        }

        [Fact]
        public void CreatedItemReadsBackWithItsStateResponsibleAndDescription()
        {
            // The extra fields start with a comma because New writes them straight after the
            // closing quote of the subject.
            var id = Create("Buzon creado", ",\"serviceId\":1,\"categoryId\":2,\"responsibleId\":2,\"groupId\":5,\"customerId\":1,\"description\":\"<p>Texto <b>C</b></p>\"");

            // The three sub-resource reads that follow return separate bodies, so each assertion
            // below checks the body it belongs to.
            var item = site.Call("GET", Item + "/" + id + "?language=ESP");
            var state = site.Call("GET", Item + "/" + id + "/state");
            var responsible = site.Call("GET", Item + "/" + id + "/responsible");
            var description = site.Call("GET", Item + "/" + id + "/description");

            Assert.Contains("\"subject\":\"Buzon creado\"", item.Body);
            Assert.Contains("\"customerName\":\"Laura Gómez\"", item.Body);
            Assert.Contains("\"categoryName\":\"Buzón lleno\"", item.Body);
            // A freshly created item answers version 1, which is why later tests pass 1 as the
            // expected version in their first Update.
            Assert.Contains("\"itemVersion\":1", item.Body);
            Assert.Contains("\"name\":\"Registrado\"", state.Body);
            Assert.Contains("\"name\":\"Carlos Ruiz\"", responsible.Body);
            Assert.Contains("Texto <b>C", description.Body);
        }

        [Fact]
        public void ClientListsTheItemsItRaised()
        {
            var id = Create("Caso propio del cliente", ",\"customerId\":1");

            // The page size of 100 keeps the newly created item on the first page of this list.
            var own = site.Call("POST", Item + "/project/1/Incident/list", "{\"criteria\":[],\"pageSize\":100}");
            // The filter text "zzz" is assumed to match no subject, so the reply must report a
            // count of 0.
            var none = site.Call("POST", Item + "/project/1/Incident/list", "{\"criteria\":[],\"filterText\":\"zzz\"}");

            Assert.Contains("\"id\":" + id + ",", own.Body);
            // The same subject appears as item 1's summary in the calendar export test, so this
            // list must leave out at least one seeded item.
            Assert.DoesNotContain("No llegan correos externos", own.Body);
            Assert.Contains("\"count\":0", none.Body);
        }

        [Fact]
        public void ListAndSearchInColumnFindTheItemBySubject()
        {
            // The token "Qx7" in the subject is what both queries below filter on, so the
            // count-of-1 assertions depend on no other item in project 1 containing it.
            var id = Create("Pantalla azul Qx7");
            // This shared fragment ends with a comma so it can be spliced right after "{" and
            // before the type and criteria keys.
            var scope = "\"projects\":[{\"project\":1}],\"viewId\":0,\"orderType\":\"Asc\",\"pageSize\":10,";

            // This call filters by item type and free text, while the search call below filters
            // through a LIKE criterion on the Subject column.
            var list = site.Call("POST", Item + "/list", "{" + scope + "\"types\":[{\"itemType\":3}],\"criteria\":[],\"filterText\":\"Qx7\"}");
            var search = site.Call("POST", Item + "/search?language=ESP", "{" + scope + "\"types\":[],\"criteria\":[{\"fieldName\":\"Subject\",\"fieldValue\":\"Subject\",\"operatorValue\":\"LIKE\",\"type\":9,\"value\":\"Qx7\"}]}");

            Assert.Contains("\"count\":1", list.Body);
            Assert.Contains("\"id\":" + id + ",", list.Body);
            Assert.Contains("\"count\":1", search.Body);
            Assert.Contains("\"subject\":\"Pantalla azul Qx7\"", search.Body);
        }

        [Fact]
        public void UpdatedItemReadsBackInItsNewState()
        {
            var id = Create("Antes de editar", ",\"responsibleId\":2");

            // Moves the item from state 1 to state 2 at expected version 1 and reassigns it; a
            // successful reply reports the bumped version 2.
            var update = site.Call("PUT", Item + "/" + id, Update(2, 1, ",\"subject\":\"Editado\",\"responsibleId\":21"));
            var state = site.Call("GET", Item + "/" + id + "/state");
            var item = site.Call("GET", Item + "/" + id);

            Assert.Contains("\"itemVersion\":2", update.Body);
            Assert.Contains("\"result\":true", update.Body);
            Assert.Contains("\"name\":\"En progreso\"", state.Body);
            Assert.Contains("\"subject\":\"Editado\"", item.Body);
            Assert.Contains("\"responsibleName\":\"Diego Peña\"", item.Body);
        }

        [Fact]
        public void StaleVersionIsRefusedAndLeavesTheItemAsItWas()
        {
            var id = Create("Version uno");
            // The first update succeeds and raises the stored version to 2, which makes version 1
            // stale for both calls below.
            site.Call("PUT", Item + "/" + id, Update(2, 1, ",\"subject\":\"Version dos\""));

            var stale = site.Call("PUT", Item + "/" + id, Update(2, 1, ",\"subject\":\"Tarde\""));
            // Update(2, 1, ...) produces the text
            // ',"stateId":2,"itemVersion":1,"subject":"Tarde"', so this Replace cuts out exactly
            // the version pair and leaves ',"stateId":2,"subject":"Tarde"'.
            var unversioned = site.Call("PUT", Item + "/" + id, Update(2, 1, ",\"subject\":\"Tarde\"").Replace(",\"itemVersion\":1", string.Empty));
            var item = site.Call("GET", Item + "/" + id);

            Refused(stale, "ItemBlocked");
            Refused(unversioned, "ItemVersionIsRequired");
            // Neither refused call may have changed the item: the subject and the version still
            // come from the one accepted update.
            Assert.Contains("\"subject\":\"Version dos\"", item.Body);
            Assert.Contains("\"itemVersion\":2", item.Body);
        }

        [Fact]
        public void ClosedItemReopensInItsStateBeforeClosing()
        {
            // Created directly in state 2 so that reopening has a state other than the initial one
            // to return to.
            var id = Create("Para cerrar", string.Empty, 2);

            // Closes the item by moving it to state 3 at version 1, the version of a freshly
            // created item.
            var close = site.Call("PUT", Item + "/" + id, Update(3, 1, string.Empty));
            var closed = site.Call("GET", Item + "/" + id + "/state");
            var reopen = site.Call("PUT", Item + "/" + id + "/open", "{}");
            var reopened = site.Call("GET", Item + "/" + id + "/state");
            // Opening an item that is already open must fail: the reply holds a result of false
            // instead of an error status.
            var again = site.Call("PUT", Item + "/" + id + "/open", "{}");

            Assert.Contains("\"result\":true", close.Body);
            Assert.Contains("\"name\":\"Cerrado\"", closed.Body);
            // The reopen reply's newId carries the same id, so reopening keeps the item rather
            // than issuing a new number.
            Assert.Contains("\"newId\":" + id, reopen.Body);
            Assert.Contains("\"name\":\"En progreso\"", reopened.Body);
            Assert.Contains("\"result\":false", again.Body);
        }

        [Fact]
        public void ConvertedItemIsOfTheNewType()
        {
            var id = Create("Para convertir");

            var convert = site.Call("PUT", Item + "/" + id + "/convert/Problem", "{}");
            var item = site.Call("GET", Item + "/" + id);
            // Converting to the type the item already has is answered with a result of false.
            var again = site.Call("PUT", Item + "/" + id + "/convert/Problem", "{}");

            Assert.Contains("\"result\":true", convert.Body);
            // After the conversion the item reads type 2; the permission test below shows an
            // unconverted incident reading type 3.
            Assert.Contains("\"itemTypeId\":2", item.Body);
            Assert.Contains("\"result\":false", again.Body);
        }

        [Fact]
        public void DeletedItemIsGone()
        {
            var id = Create("Para borrar");

            var delete = site.Call("DELETE", Item + "/" + id);
            var state = site.Call("GET", Item + "/" + id + "/state");

            Assert.Contains("\"result\":true", delete.Body);
            // Once the item is deleted, reading its state is refused with InvalidItemId and a 400.
            Refused(state, "InvalidItemId");
        }

        [Fact]
        public void QuickManagementListsAClientsItemsAndFindsACompany()
        {
            // The item is raised for customer 4, the same id the quick-management list below is
            // asked for.
            Create("Gestion rapida de Pedro", ",\"customerId\":4");

            var list = site.Call("POST", Item + "/quickmanagement/list?language=ESP", "{\"projects\":[{\"project\":1}],\"types\":[],\"sortDirection\":3,\"pageSize\":50,\"type\":51,\"id\":4}");
            // Here criteria is a plain text string rather than an array; the reply must name a
            // matching company entry tagged type 49.
            var search = site.Call("POST", Item + "/quickmanagement/search?language=ESP", "{\"projects\":[{\"project\":1}],\"criteria\":\"Andes\",\"sortDirection\":1,\"pageSize\":10}");

            Assert.Contains("\"subject\":\"Gestion rapida de Pedro\"", list.Body);
            Assert.Contains("\"name\":\"Andes Logística S.A.\",\"type\":49", search.Body);
        }

        [Fact]
        public void ReassignmentMovesOnlyTheSpecialistsOwnItems()
        {
            var id = Create("Para reasignar", ",\"responsibleId\":21,\"groupId\":6");

            var reasons = site.Call("GET", Item + "/reassignmentreasons");
            // Item 1 is listed along with the new item but does not belong to the specialist being
            // relieved, so it must land in the fail list while the new item lands in the success
            // list.
            var reassign = site.Call("PUT", Item + "/reassignment", "{\"itemType\":\"Incident\",\"causeId\":-1,\"groupId\":6,\"specialistId\":21,\"newSpecialistId\":2,\"items\":[{\"id\":" + id + "},{\"id\":1}]}");
            var responsible = site.Call("GET", Item + "/" + id + "/responsible");

            Assert.Contains("\"name\":", reasons.Body);
            Assert.Contains("\"fail\":{\"content\":[{\"id\":1}],\"count\":1}", reassign.Body);
            Assert.Contains("\"success\":{\"content\":[{\"id\":" + id + "}],\"count\":1}", reassign.Body);
            // After reassignment, the responsible user is the one the first test reads for
            // responsibleId 2.
            Assert.Contains("\"name\":\"Carlos Ruiz\"", responsible.Body);
        }

        [Fact]
        public void SpecialistWithoutPermissionMayNotConvertOrReassign()
        {
            var id = Create("Sin permiso", ",\"responsibleId\":2");

            // Both calls run under another user passed as the fourth argument, and both must be
            // answered 403 with the permission key.
            var convert = site.Call("PUT", Item + "/" + id + "/convert/Problem", "{}", "cruiz");
            var reassign = site.Call("PUT", Item + "/reassignment", "{\"itemType\":\"Incident\",\"causeId\":-1,\"specialistId\":2,\"newSpecialistId\":21,\"items\":[{\"id\":" + id + "}]}", "cruiz");
            var item = site.Call("GET", Item + "/" + id);

            Refused(convert, "DoNotHavePermissionForThisAction", HttpStatusCode.Forbidden);
            Refused(reassign, "DoNotHavePermissionForThisAction", HttpStatusCode.Forbidden);
            // Type 3 and the unchanged responsible user show that neither refused call wrote
            // anything.
            Assert.Contains("\"itemTypeId\":3", item.Body);
            Assert.Contains("\"responsibleName\":\"Carlos Ruiz\"", item.Body);
        }

        [Fact]
        public void NoteShowsInTheItemsHistory()
        {
            var id = Create("Con nota");

            var note = site.Call("POST", Item + "/" + id + "/note", "{\"itemType\":\"Incident\",\"description\":\"Llamé al usuario\",\"visible\":true}");
            // The history is read with isClosed=false, and the note's text must appear in it.
            var history = site.Call("GET", Item + "/" + id + "/history/list?isClosed=false&consoleType=Administrator&language=ESP");

            Assert.Contains("\"result\":true", note.Body);
            Assert.Contains("Llamé al usuario", history.Body);
        }

        [Fact]
        public void InitialStatesAreListedByModel()
        {
            // Asks for the initial states of item types 3 and 4 together; the reply must name at
            // least one model and carry state ids.
            var (status, body) = site.Call("POST", Item + "/states?language=ESP", "{\"types\":[{\"itemType\":3},{\"itemType\":4}]}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"name\":\"Incidente estándar\"", body);
            Assert.Contains("\"stateId\":", body);
        }

        [Fact]
        public void TemplatesAndPrefillsCarryTheirSourcesValues()
        {
            var id = Create("Origen del problema", ",\"serviceId\":1,\"categoryId\":2");

            var templates = site.Call("GET", Item + "/Incident/projects/1/templates");
            var fromTemplate = site.Call("GET", Item + "/template/1");
            var detail = site.Call("GET", Item + "/template/1/detail?language=ESP");
            // Prefilling a Problem from the item carries over its subject and sets RelationTypeId
            // to 1.
            var fromItem = site.Call("GET", Item + "/" + id + "/Problem/template");
            var fromEvent = site.Call("GET", Item + "/event/1");

            Assert.Contains("\"name\":\"VPN caída\"", templates.Body);
            // The template list for incidents in project 1 must leave out a template that belongs
            // elsewhere.
            Assert.DoesNotContain("Alta de cuenta", templates.Body);
            Assert.Contains("\"groupName\":\"Soporte N1\"", fromTemplate.Body);
            Assert.Contains("\"modelName\":\"Incidente estándar\"", detail.Body);
            Assert.Contains("\"subject\":\"Origen del problema\"", fromItem.Body);
            Assert.Contains("\"key\":\"RelationTypeId\",\"value\":\"1\"", fromItem.Body);
            Assert.Contains("\"ciName\":\"Firewall perimetral\"", fromEvent.Body);
        }

        [Fact]
        public void FormSetupFollowsModelStateAndService()
        {
            // Model 10 in state 2 has a mandatory field, the same one the mistakes test below
            // leaves empty to trigger AdditionalFieldIsRequired.
            var fields = site.Call("POST", Item + "/additionalfields", "{\"itemType\":\"Incident\",\"consoleType\":\"ITSM\",\"modelId\":10,\"stateId\":2}");
            var model = site.Call("GET", Item + "/Change/categories/5/model");
            // The child categories of parent 1 under service 1 must include one name and leave out
            // another.
            var categories = site.Call("GET", Item + "/Incident/services/1/categories?dataType=Child&parentId=1");
            var mails = site.Call("GET", Item + "/type/Incident/model/1/mail/templates");
            var majorProblem = site.Call("GET", Item + "/majorproblem/interface?language=Ing");
            var licences = site.Call("GET", Item + "/types/licenses");

            Assert.Contains("\"mandatory\":true,\"name\":\"Affected users\"", fields.Body);
            Assert.Contains("\"name\":\"Incidente mayor\"", model.Body);
            Assert.Contains("\"name\":\"Buzón lleno\"", categories.Body);
            Assert.DoesNotContain("\"name\":\"Correo\"", categories.Body);
            Assert.Contains("\"name\":\"Caso cerrado\"", mails.Body);
            Assert.Contains("\"label\":\"Recommendations for future\"", majorProblem.Body);
            Assert.Contains("\"name\":\"PROBLEMS\"", licences.Body);
        }

        [Fact]
        public void SearchFieldsTheirValuesAndOperators()
        {
            var fields = site.Call("GET", Item + "/Items/fields?itemType=Incident&projectId=1");
            var values = site.Call("GET", Item + "/fieldList?fieldType=Category&fieldId=1");
            // Operators for Date fields include ">=" but must not include Like.
            var operators = site.Call("GET", Item + "/operators?searchFieldType=Date");

            Assert.Equal(HttpStatusCode.OK, fields.Status);
            Assert.Contains("\"count\":", fields.Body);
            Assert.Equal(HttpStatusCode.OK, values.Status);
            Assert.Contains("\"count\":", values.Body);
            Assert.Contains("\"name\":\">=\"", operators.Body);
            Assert.DoesNotContain("Like", operators.Body);
        }

        [Fact]
        public void CalendarAndExcelExportsHoldTheItems()
        {
            // The Excel request asks for two columns, Id and Subject, for type-3 items of project
            // 1.
            var excel = "{\"searchMethod\":1,\"viewId\":-1,\"projects\":[{\"project\":1}],\"types\":[{\"itemType\":3}],\"criteria\":[],\"fileName\":\"reporte\",\"orderType\":\"Asc\",\"pageSize\":50,"
                + "\"column\":[{\"key\":\"Id\",\"member\":\"Id\",\"name\":\"Id\"},{\"key\":\"Subject\",\"member\":\"Subject\",\"name\":\"Subject\"}]}";

            // The dates are Unix times in milliseconds; item 1 must fall inside this window for
            // its summary to appear.
            var calendar = site.Call("GET", Item + "/project/1/export/document?language=ESP&startDate=1714521600000&endDate=1715817600000");
            var book = site.Call("POST", Item + "/export/excel?language=ESP", excel);
            // The export leaves files under a TempFiles folder of the service project, found by
            // walking up four directory levels from the test assembly's folder.
            var made = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ItemsJobTests).Assembly.Location), "../../../../003_RenlazaRestAPIServices/src/TempFiles"));
            // Searches recursively for folders named after the current session token; when
            // TempFiles does not exist the loop runs over an empty array.
            foreach (var folder in Directory.Exists(made) ? Directory.GetDirectories(made, site.Token(), SearchOption.AllDirectories) : new string[0])
            {
                // The delete is recursive and runs before the assertions, so the files are cleared
                // even when an assertion fails.
                Directory.Delete(folder, true);
            }

            Assert.Contains("BEGIN:VCALENDAR", calendar.Body);
            Assert.Contains("SUMMARY:1 No llegan correos externos", calendar.Body);
            Assert.Equal(HttpStatusCode.OK, book.Status);
            // An .xlsx workbook is a ZIP archive, so its body starts with the ZIP signature "PK".
            Assert.StartsWith("PK", book.Body);
        }

        [Fact]
        public void HarmlessMistakesAnswerTheCodesOwnMessage()
        {
            // New always writes a subject key, here ',"subject":""'; the Replace removes it so the
            // request carries no subject at all.
            var noSubject = site.Call("POST", Item, New("Incident", 10, 1, string.Empty).Replace(",\"subject\":\"\"", string.Empty));
            // Model 10 in state 2 with no additional fields misses its mandatory field, and the
            // expected key names that field.
            var noMandatoryField = site.Call("POST", Item, New("Incident", 10, 2, "Sin campo"));
            var emptyNote = site.Call("POST", Item + "/1/note", "{\"itemType\":\"Incident\",\"description\":\"\",\"visible\":true}");
            // Id 999999 is taken as one no item has.
            var unknown = site.Call("GET", Item + "/999999");

            Refused(noSubject, "subjectIsRequired");
            Refused(noMandatoryField, "AdditionalFieldIsRequired Affected users");
            Refused(emptyNote, "DescriptionIsRequired");
            Refused(unknown, "InvalidItemId");
        }

        /// <summary>
        /// Subject and extra are pasted in without escaping, and extra lands just before the
        /// closing brace, so it must be empty or start with a comma.
        /// </summary>
        private static string New(string type, int model, int state, string subject, string extra = "") =>
            "{\"itemType\":\"" + type + "\",\"consoleType\":\"ITSM\",\"tempItemId\":-1,\"listAdditionalField\":[],\"modelId\":" + model + ",\"stateId\":" + state + ",\"projectId\":1,\"subject\":\"" + subject + "\"" + extra + "}";

        /// <summary>
        /// The version is written before extra, so extra can add or override fields but cannot
        /// change the model or item type, which are fixed here.
        /// </summary>
        private static string Update(int state, int version, string extra) =>
            "{\"itemType\":\"Incident\",\"consoleType\":\"ITSM\",\"listAdditionalField\":[],\"modelId\":1,\"stateId\":" + state + ",\"itemVersion\":" + version + extra + "}";

        /// <summary>
        /// The status defaults to 400, and the key must match the whole exceptionMessage value,
        /// quotes included.
        /// </summary>
        private static void Refused((HttpStatusCode Status, string Body) answer, string key, HttpStatusCode status = HttpStatusCode.BadRequest)
        {
            Assert.Equal(status, answer.Status);
            Assert.Contains("\"exceptionMessage\":\"" + key + "\"", answer.Body);
        }

        /// <summary>
        /// A new incident of project 1 (model 1) with the given subject; answers its id.
        /// </summary>
        private string Create(string subject, string extra = "", int state = 1)
        {
            // Posts a model-1 incident for project 1 and fails the test at once if the create is
            // not answered 200.
            var (status, body) = site.Call("POST", Item, New("Incident", 1, state, subject, extra));
            Assert.Equal(HttpStatusCode.OK, status);
            // Takes the digits of the first "id" in the reply; if there is none, Groups[1].Value
            // is an empty string.
            return Regex.Match(body, "\"id\":(\\d+)").Groups[1].Value;
        }
    }
}
