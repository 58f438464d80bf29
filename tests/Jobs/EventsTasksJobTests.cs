/*
 * xUnit tests that drive the site's v9 REST services for events, alerts, tasks, files, chat and
 * surveys over the seeded data, all through one ShippedSite fixture. Request bodies are JSON built
 * by string concatenation in the helpers at the end, and each answer is checked by substring
 * search on the raw response rather than by parsing it. Records that a test adds carry a T13xx
 * marker in their identifier, subject or file name, so searches and counts see only that test's
 * own records. A test that changes seeded records picks ones that the other tests don't read in
 * the changed respect, because xUnit fixes no order among the tests.
 */
namespace Renlaza.Tests.Jobs
{
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Text.RegularExpressions;
    using Renlaza.Tests.Rest;
    using Xunit;

    /// <summary>
    /// Events, alerts, tasks, files and the chat integration (/api/v9/event, /alert, /task, /file,
    /// /chat, /chatextend, /survey) through the running site over the shipped data.
    /// </summary>
    [Collection("shipped")]
    public class EventsTasksJobTests
    {
        /// <summary>
        /// One ShippedSite serves every test in the shipped collection, so what one test adds,
        /// changes or deletes is visible to the others.
        /// </summary>
        private readonly ShippedSite site;

        public EventsTasksJobTests(ShippedSite site)
        {
            this.site = site;
        }

        [Fact]
        public void AddedEventReadsBackWithTheIntegrationsProjectAndResponsible()
        {
            // lgomez is the responsible of integration 1 (project 1): its project wins over the one sent
            var id = AddEvent(1, "EVT-T1301", "Disco lleno en db13", "db13", 2);

            // language=ESP makes the state come back by its Spanish name; state 6 is the one the
            // Event helper always sends.
            var (status, body) = site.Call("GET", "api/v9/event/" + id + "?language=ESP");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"identifier\":\"EVT-T1301\"", body);
            Assert.Contains("\"description\":\"Disco lleno en db13\"", body);
            Assert.Contains("\"machineName\":\"db13\"", body);
            Assert.Contains("\"projectId\":1", body);
            Assert.Contains("\"responsibleId\":1", body);
            Assert.Contains("\"stateName\":\"Evento abierto\"", body);
            Assert.Contains("\"isClosed\":false", body);
        }

        [Fact]
        public void EventListFindsEventsByTextTypeAndRepository()
        {
            // Both events go in as lgomez, whose integration puts them in project 1 whatever
            // project is sent, so the list calls below can filter on project 1.
            AddEvent(2, "EVT-T1302", "Portal caido T1302", "web13", 1);
            AddEvent(1, "EVT-T1302B", "Portal lento T1302", "web13", 1);

            // Both events contain T1302, so a count of 1 shows that every word of the search must
            // be found, not just one of them.
            var byText = site.Call("POST", "api/v9/event/list", "{\"projectId\":1,\"search\":\"caido T1302\"}");
            // The type filter is sent as the string "2", yet it must match the numeric type 2 of
            // the first event and leave out the type-1 event.
            var byType = site.Call("POST", "api/v9/event/list", "{\"projectId\":1,\"type\":\"2\"}");
            // Only seeded events show up here: EVT-1002 is expected in the Closed repository and
            // EVT-1001 is expected to be absent.
            var closed = site.Call("POST", "api/v9/event/list", "{\"projectId\":1,\"repository\":\"Closed\"}");
            var types = site.Call("GET", "api/v9/event/types/list");

            Assert.Contains("\"count\":1", byText.Body);
            Assert.Contains("\"identifier\":\"EVT-T1302\"", byText.Body);
            Assert.Contains("\"identifier\":\"EVT-T1302\"", byType.Body);
            Assert.DoesNotContain("EVT-T1302B", byType.Body);
            Assert.Contains("\"identifier\":\"EVT-1002\"", closed.Body);
            Assert.DoesNotContain("EVT-1001", closed.Body);
            Assert.Contains("{\"id\":2,\"name\":\"Warning\"}", types.Body);
        }

        [Fact]
        public void ClosedEventReopensInItsPreviousStateAndDeletedEventIsGone()
        {
            // cruiz has no integration: the event stays in the project sent
            var id = AddEvent(1, "EVT-T1303", "Latencia SAN T1303", "san13", 2, "cruiz");

            // State 7 closes the event; the same PUT also moves it to project 2 and sets its
            // priority and group, which the read below checks.
            site.Call("PUT", "api/v9/event/" + id, "{\"consoleType\":\"Specialist\",\"projectId\":2,\"stateId\":7,\"priorityId\":3,\"groupId\":6}", "cruiz");
            // previousStateId keeps the state the event had before closing (6, from the Event
            // helper), and the reopen call below relies on it.
            var closed = site.Call("GET", "api/v9/event/" + id, null, "cruiz").Body;
            // Reopening must come after the close, so that the event returns to its previous state
            // 6 and not to some default state.
            var open = site.Call("PUT", "api/v9/event/" + id + "/open", "{}", "cruiz").Body;
            var reopened = site.Call("GET", "api/v9/event/" + id, null, "cruiz").Body;
            // The delete comes last because every read before it needs the event; afterwards a
            // read answers InvalidEventId.
            var deleted = site.Call("DELETE", "api/v9/event/" + id, null, "cruiz").Body;
            var gone = site.Call("GET", "api/v9/event/" + id, null, "cruiz").Body;

            Assert.Contains("\"stateId\":7", closed);
            Assert.Contains("\"isClosed\":true", closed);
            Assert.Contains("\"previousStateId\":6", closed);
            Assert.Contains("\"priorityId\":3", closed);
            Assert.Contains("\"groupId\":6", closed);
            Assert.Contains("\"result\":true", open);
            Assert.Contains("\"stateId\":6", reopened);
            Assert.Contains("\"stateName\":\"Evento abierto\"", reopened);
            Assert.Contains("\"result\":true", deleted);
            Assert.Contains("InvalidEventId", gone);
        }

        [Fact]
        public void EventRelatedToAnIncidentIsListedUnderTheIncidentsService()
        {
            // incident 2 is on service 2: the events of service 2 are those linked to its items
            var id = AddEvent(1, "EVT-T1304", "Enlace T1304", "fw13", 2);
            // The T1304 search narrows the service-2 list to this test's event, so the count
            // before linking is 0 whatever other events service 2 has.
            const string List = "{\"projectId\":1,\"serviceId\":2,\"search\":\"T1304\"}";
            var before = site.Call("POST", "api/v9/event/list", List).Body;

            // Linking to incident 2 is what places the event under service 2; this relation is
            // accepted without isReverse.
            var toIncident = site.Call("POST", "api/v9/event/" + id + "/relation", "{\"relatedItemId\":2,\"relatedItemType\":\"Incident\",\"relationTypeId\":1}").Body;
            // For a link from an event to an event, isReverse has to be sent (see
            // IsReverseIsRequired below), here false.
            var toEvent = site.Call("POST", "api/v9/event/" + id + "/relation", "{\"relatedItemId\":1,\"relatedItemType\":\"Event\",\"relationTypeId\":1,\"isReverse\":false}").Body;

            Assert.Contains("\"count\":0", before);
            Assert.Contains("\"result\":true", toIncident);
            Assert.Contains("\"result\":true", toEvent);
            Assert.Contains("\"identifier\":\"EVT-T1304\"", site.Call("POST", "api/v9/event/list", List).Body);
        }

        [Fact]
        public void EventHistoryListsItsEntries()
        {
            // consoleType is required for the history list (omitting it gives
            // ConsoleTypeIsRequired below); this reads seeded event 2.
            var (status, body) = site.Call("GET", "api/v9/event/2/history/list?consoleType=Specialist&isClosed=true");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"description\":\"Evento cerrado: cola de correo reanudada\"", body);
            Assert.Contains("\"authorName\":\"Carlos Ruiz\"", body);
        }

        [Fact]
        public void EventFormFieldsOfAProjectState()
        {
            // The additional fields depend on project, state and console; state 0 is refused as
            // InvalidStateId below.
            var (status, body) = site.Call("POST", "api/v9/event/additionalfields", "{\"projectId\":1,\"stateId\":6,\"consoleType\":\"Specialist\"}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"fieldId\":9", body);
            Assert.Contains("\"name\":\"Monitoring tool\"", body);
        }

        [Fact]
        public void EventMistakesAreAnsweredWithTheirMessages()
        {
            // Each call leaves out one requirement: an empty identifier is refused even though a
            // guid is sent, and the next call sends an identifier but no guid.
            Assert.Contains("IdentifierIsRequired", site.Call("POST", "api/v9/event", Event(1, string.Empty, "x", "x", ",\"projectId\":1,\"guid\":\"g\"")).Body);
            Assert.Contains("GuIdIsRequiredForIntegration", site.Call("POST", "api/v9/event", Event(1, "EVT-T1390", "x", "x", ",\"projectId\":1")).Body);
            // An empty filter is refused because projectId is required for the event list.
            Assert.Contains("ProjectIdIsRequired", site.Call("POST", "api/v9/event/list", "{}").Body);
            Assert.Contains("IsReverseIsRequired", site.Call("POST", "api/v9/event/1/relation", "{\"relatedItemId\":2,\"relatedItemType\":\"Event\",\"relationTypeId\":1}").Body);
            Assert.Contains("ConsoleTypeIsRequired", site.Call("GET", "api/v9/event/2/history/list").Body);
            Assert.Contains("InvalidStateId", site.Call("POST", "api/v9/event/additionalfields", "{\"projectId\":1,\"stateId\":0,\"consoleType\":\"Specialist\"}").Body);
            // An unknown id answers 400 with the error code in exceptionMessage, not 404.
            var (status, body) = site.Call("PUT", "api/v9/event/999/open", "{}");
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("\"exceptionMessage\":\"InvalidEventId\"", body);
        }

        [Fact]
        public void AlertsAreListedReadTypedAndDeleted()
        {
            // alert 1 is deleted here; no other test reads it
            var list = site.Call("POST", "api/v9/alert/list", "{}").Body;
            // The alert reads and the list are taken before alert 1 is deleted, so the deletion
            // cannot hide anything from the list assertions.
            var alert = site.Call("GET", "api/v9/alert/2").Body;
            var types = site.Call("GET", "api/v9/alert/types").Body;

            // Alert 1 is deleted here and nowhere else, and no other test reads it.
            var deleted = site.Call("DELETE", "api/v9/alert/1").Body;

            Assert.Contains("\"title\":\"CPU above 90%\"", list);
            Assert.Contains("\"title\":\"Disk almost full\"", list);
            Assert.Contains("\"title\":\"Backup failed\"", alert);
            Assert.Contains("\"categoryId\":2", alert);
            Assert.Contains("\"severity\":\"1\"", alert);
            Assert.Contains("\"name\":\"Monitoring\"", types);
            // The alert type list must not include the seeded type named Legacy.
            Assert.DoesNotContain("Legacy", types);
            Assert.Contains("\"result\":true", deleted);
            Assert.Contains("InvalidAlertId", site.Call("GET", "api/v9/alert/1").Body);
        }

        [Fact]
        public void AlertFiltersSeveritiesAndStates()
        {
            // A lowercase search word is expected to match the title "Backup failed", and only
            // that alert.
            var byText = site.Call("POST", "api/v9/alert/list", "{\"search\":\"backup\"}").Body;
            var byCategory = site.Call("POST", "api/v9/alert/list", "{\"categoryId\":1}").Body;
            // Severity and state filters are sent as strings, as the alert service takes them.
            var bySeverity = site.Call("POST", "api/v9/alert/list", "{\"severity\":\"1\"}").Body;
            // AlertStateChangeIsKept may already have moved alert 2 (Backup failed) into state 2,
            // so these assertions check only Disk almost full and CPU, which hold either way.
            var byState = site.Call("POST", "api/v9/alert/list", "{\"state\":\"2\"}").Body;
            var severities = site.Call("GET", "api/v9/alert/severity?language=ESP").Body;
            var states = site.Call("GET", "api/v9/alert/state/list?language=ESP").Body;

            Assert.Contains("\"count\":1", byText);
            Assert.Contains("\"title\":\"Backup failed\"", byText);
            Assert.Contains("\"title\":\"Disk almost full\"", byCategory);
            Assert.DoesNotContain("Backup", byCategory);
            Assert.Contains("\"title\":\"Backup failed\"", bySeverity);
            Assert.DoesNotContain("CPU", bySeverity);
            Assert.Contains("\"title\":\"Disk almost full\"", byState);
            Assert.DoesNotContain("CPU", byState);
            // With language=ESP, severity and state names come back in Spanish, each as an id/name
            // pair.
            Assert.Contains("{\"id\":1,\"name\":\"Crítica\"}", severities);
            Assert.Contains("{\"id\":2,\"name\":\"Revisado\"}", states);
        }

        [Fact]
        public void AlertStateChangeIsKept()
        {
            // alert 2 goes to state 2; the other tests read only its title, category and severity
            var (status, body) = site.Call("PUT", "api/v9/alert/2", "{\"state\":\"2\"}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"result\":true", body);
            Assert.Contains("\"state\":2", site.Call("GET", "api/v9/alert/2").Body);
        }

        [Fact]
        public void AlertNoteShowsInItsHistory()
        {
            // The note added to alert 3 must show up in that alert's history list.
            var (status, body) = site.Call("POST", "api/v9/alert/3/note", "{\"description\":\"Revisado T1305\"}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"result\":true", body);
            Assert.Contains("Revisado T1305", site.Call("GET", "api/v9/alert/3/history/list?language=ESP").Body);
        }

        [Fact]
        public void AlertMistakesAreAnsweredWithTheirMessages()
        {
            // An empty state, an empty note description and an unknown alert id each give their
            // own error; the unknown id answers 400.
            Assert.Contains("StateIsRequired", site.Call("PUT", "api/v9/alert/2", "{\"state\":\"\"}").Body);
            Assert.Contains("DescriptionIsRequired", site.Call("POST", "api/v9/alert/2/note", "{\"description\":\"\"}").Body);
            var (status, body) = site.Call("GET", "api/v9/alert/77");
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("\"exceptionMessage\":\"InvalidAlertId\"", body);
        }

        [Fact]
        public void TaskIsReadListedWithItsEffortAndSearched()
        {
            // Seeded task 4 is read before anything is added; it belongs to case 1 and is in the
            // state Pendiente.
            var task = site.Call("GET", "api/v9/task/4?language=ESP").Body;
            var id = AddTask("Effort T1306");
            // The list below expects a time of 120, which is 1.5 × 60 + 30: the effort with
            // timeType 1 counts in hours, the one with timeType 2 in minutes.
            site.Call("POST", "api/v9/task/" + id + "/effort", "{\"effort\":\"1.5\",\"timeType\":1,\"specialistId\":2}");
            site.Call("POST", "api/v9/task/" + id + "/effort", "{\"effort\":\"30\",\"timeType\":2,\"specialistId\":2}");

            // Project 2 and the filter text together narrow the list to the one task just added,
            // so count is 1 and its time is the sum of both efforts.
            var list = site.Call("POST", "api/v9/task/list", "{\"projects\":[{\"project\":2}],\"orderType\":\"DESC\",\"pageSize\":10,\"startIndex\":0,\"criteria\":[],\"filterText\":\"Effort T1306\"}").Body;
            // The search takes conditions built by SubjectLike instead of a filter text, and finds
            // seeded task 4 in project 1.
            var search = site.Call("POST", "api/v9/task/search?language=ESP", "{" + SubjectLike("antispam") + ",\"projects\":[{\"project\":1}],\"orderType\":\"DESC\",\"pageSize\":10}").Body;

            Assert.Contains("\"subject\":\"Revisar reglas del antispam\"", task);
            Assert.Contains("\"parentId\":1", task);
            Assert.Contains("\"stateName\":\"Pendiente\"", task);
            Assert.Contains("\"count\":1", list);
            Assert.Contains("\"time\":120", list);
            Assert.Contains("\"id\":4,", search);
        }

        [Fact]
        public void GanttShowsStatesDependenciesAndTheTasksOfACase()
        {
            // Filter shared by the two Gantt list calls: project 1, item type 3, newest first by
            // OpenedDate, ten per page.
            const string Gantt = "\"projects\":[{\"project\":1}],\"types\":[{\"itemType\":3}],\"orderType\":\"DESC\",\"columnOrder\":\"OpenedDate\",\"pageSize\":10";

            // Both case 1 and its task 4 are expected among the Gantt items for the text antispam.
            var items = site.Call("POST", "api/v9/task/gantt/item/list?language=ESP", "{" + Gantt + ",\"criteria\":[],\"filterText\":\"antispam\"}").Body;
            var search = site.Call("POST", "api/v9/task/gantt/search?language=ESP", "{" + Gantt + "," + SubjectLike("antispam") + "}").Body;
            // The tasks that model 11 attaches to state 2 of item 1 are expected to include the
            // antispam task by name.
            var byState = site.Call("POST", "api/v9/task/gantt/bystate/list", "{\"itemId\":1,\"modelId\":11,\"stateId\":2}").Body;
            var states = site.Call("GET", "api/v9/task/gantt/model/10/type/Incident/state/list").Body;
            // Template 2 of model 11 depends on template 1, the same pair
            // TaskStateChangeWaitsForAnOpenPredecessor uses.
            var dependencies = site.Call("POST", "api/v9/task/gantt/dependency", "{\"modelId\":11,\"templateId\":2}").Body;

            Assert.Contains("\"id\":1,", items);
            Assert.Contains("\"id\":4,", items);
            Assert.Contains("\"id\":4,", search);
            Assert.Contains("\"name\":\"Revisar reglas del antispam\"", byState);
            Assert.Contains("\"stateName\":\"En progreso\"", states);
            Assert.Contains("\"predecessorId\":1", dependencies);
            Assert.Contains("\"successorId\":2", dependencies);
        }

        [Fact]
        public void TaskFormFieldsComeInTheLanguageAsked()
        {
            // The same call in ESP and ING must answer the labels in the language asked; member
            // names such as parentId do not change.
            var spanish = site.Call("GET", "api/v9/task/interfaceField?language=ESP").Body;
            var english = site.Call("GET", "api/v9/task/interfaceField?language=ING").Body;

            Assert.Contains("\"label\":\"Fecha final\"", spanish);
            Assert.Contains("\"member\":\"parentId\"", spanish);
            Assert.Contains("\"label\":\"End date\"", english);
        }

        [Fact]
        public void AddedTaskReadsBackUnderItsCase()
        {
            // The extra text goes straight into the JSON body, so it starts with a comma.
            var id = AddTask("Revisar logs T1307", ",\"description\":\"<p>Revisar</p><p>logs</p>\"");

            var (status, body) = site.Call("GET", "api/v9/task/" + id + "?language=ESP");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"subject\":\"Revisar logs T1307\"", body);
            Assert.Contains("\"parentId\":7", body);
            Assert.Contains("\"duration\":2", body);
            // The plain-text description drops the tags and joins the two paragraphs with a space.
            Assert.Contains("\"descriptionNoHtml\":\"Revisar logs\"", body);
        }

        [Fact]
        public void UpdatedTaskReadsBackAndDeletedTaskIsGone()
        {
            var id = AddTask("Actualizar T1308");

            // The update sends the version it read (1) and is answered with the next one (2);
            // state 5 is a closed state, as isClosed below shows.
            var update = site.Call("PUT", "api/v9/task/" + id, "{\"consoleType\":\"Specialist\",\"itemType\":\"Task\",\"itemVersion\":1,\"modelId\":11,\"stateId\":5,\"subject\":\"Actualizada T1308\"}").Body;
            var updated = site.Call("GET", "api/v9/task/" + id + "?language=ESP").Body;
            // A task is deleted through a path that names the console; after that, reading it
            // gives TaskIdNotFound.
            var deleted = site.Call("DELETE", "api/v9/task/" + id + "/console/Specialist").Body;

            Assert.Contains("\"itemVersion\":2", update);
            Assert.Contains("\"subject\":\"Actualizada T1308\"", updated);
            Assert.Contains("\"isClosed\":true", updated);
            Assert.Contains("\"parentId\":7", updated);
            Assert.Contains("\"result\":true", deleted);
            Assert.Contains("TaskIdNotFound", site.Call("GET", "api/v9/task/" + id).Body);
        }

        [Fact]
        public void TaskUpdateOnAStaleVersionIsRefused()
        {
            var id = AddTask("Version T1309");
            // The same body is sent twice: the first PUT raises the version to 2, so the second,
            // still claiming version 1, is refused with ItemBlocked and status 400.
            const string Update = "{\"consoleType\":\"Specialist\",\"itemType\":\"Task\",\"itemVersion\":1,\"modelId\":11,\"stateId\":4,\"subject\":\"Version T1309\"}";
            site.Call("PUT", "api/v9/task/" + id, Update);

            var (status, body) = site.Call("PUT", "api/v9/task/" + id, Update);

            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("\"exceptionMessage\":\"ItemBlocked\"", body);
        }

        [Fact]
        public void TaskStateChangeWaitsForAnOpenPredecessor()
        {
            // In model 11 template 1 precedes template 2; relation 78 puts the predecessor under the task
            var task = AddTask("Sucesora T1313");
            // The predecessor is a new task whose parent is the task itself, linked by relation
            // 78; its id is read from the answer.
            var predecessor = IdIn(site.Call("POST", "api/v9/task", "{\"consoleType\":\"Specialist\",\"parentId\":" + task + ",\"relationTypeId\":78,\"startDate\":1717200000000,\"endDate\":1717372800000,\"duration\":2,\"stateId\":4,\"projectId\":2,\"subject\":\"Predecesora T1313\"}").Body);
            // Giving the predecessor template 1 while it stays in the open state 4 is what blocks
            // the other task below; this PUT raises the predecessor to version 2.
            site.Call("PUT", "api/v9/task/" + predecessor, "{\"consoleType\":\"Specialist\",\"itemType\":\"Task\",\"itemVersion\":1,\"modelId\":11,\"stateId\":4,\"templateId\":1}");
            // Closing with template 2 needs the template-1 task to be closed first.
            const string Close = "{\"consoleType\":\"Specialist\",\"itemType\":\"Task\",\"itemVersion\":1,\"modelId\":11,\"stateId\":5,\"templateId\":2}";

            // The refused PUT must leave the task at version 1, because the later PUT reuses this
            // body with itemVersion 1 and is expected to succeed.
            var blocked = site.Call("PUT", "api/v9/task/" + task, Close).Body;
            // The predecessor is at version 2 after the earlier update, and state 5 closes it.
            site.Call("PUT", "api/v9/task/" + predecessor, "{\"consoleType\":\"Specialist\",\"itemType\":\"Task\",\"itemVersion\":2,\"modelId\":11,\"stateId\":5}");
            var done = site.Call("PUT", "api/v9/task/" + task, Close).Body;

            Assert.Contains("\"exceptionMessage\":\"PendingTasks\"", blocked);
            Assert.Contains("\"result\":true", done);
        }

        [Fact]
        public void TaskMistakesAreAnsweredWithTheirMessages()
        {
            // Each call breaks one rule: a User console cannot add tasks, the parent is required,
            // the effort must be a number, and the project list and criteria must not be empty.
            Assert.Contains("InvalidConsole", site.Call("POST", "api/v9/task", "{\"consoleType\":\"User\",\"parentId\":1,\"startDate\":1,\"endDate\":2,\"duration\":2}").Body);
            Assert.Contains("ParentIdIsRequired", site.Call("POST", "api/v9/task", "{\"consoleType\":\"Specialist\",\"startDate\":1,\"endDate\":2,\"duration\":2}").Body);
            Assert.Contains("InvalidEffort", site.Call("POST", "api/v9/task/4/effort", "{\"effort\":\"abc\",\"timeType\":1}").Body);
            Assert.Contains("ProjectsListNeedsSomeArguments", site.Call("POST", "api/v9/task/list", "{\"projects\":[],\"criteria\":[],\"orderType\":\"DESC\"}").Body);
            Assert.Contains("CriteriaNeedsSomeArguments", site.Call("POST", "api/v9/task/search?language=ESP", "{\"criteria\":[],\"projects\":[{\"project\":1}]}").Body);
            // Model 77 has no states for Change, and XX is not a known language.
            Assert.Contains("ThereAreNoStatusForTheModel", site.Call("GET", "api/v9/task/gantt/model/77/type/Change/state/list").Body);
            Assert.Contains("InvalidLanguage", site.Call("GET", "api/v9/task/interfaceField?language=XX").Body);
            // An unknown task id answers 400 with TaskIdNotFound.
            var (status, body) = site.Call("GET", "api/v9/task/999");
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("\"exceptionMessage\":\"TaskIdNotFound\"", body);
        }

        [Fact]
        public void UploadedFileDownloadsWithItsNameAndContent()
        {
            // The upload goes to incident 7, which no other job test changes.
            var upload = Upload("7", "Incident", "Undefined", "subida-t1310.txt", "notas de guardia T1310");
            // FileId takes the object in incident 7's file list that contains the quoted file name
            // and reads the id from it; the name has to be unique in that list for this to work.
            var id = FileId("7", "subida-t1310.txt");

            // The download is plain content, not JSON, so it goes through site.Get with a token
            // and the raw response is kept to check both the body and the headers.
            var download = site.Get("api/v9/file/" + id, site.Token());
            var seeded = site.Get("api/v9/file/1", site.Token());

            Assert.Contains("\"fileName\":\"subida-t1310.txt\"", upload);
            Assert.Contains("\"result\":true", upload);
            Assert.Equal("notas de guardia T1310", SiteHost.Body(download));
            // The file name is expected in the response's content headers, both for the uploaded
            // file and for the seeded file 1.
            Assert.Contains("subida-t1310.txt", download.Content.Headers.ToString());
            Assert.Contains("manual.pdf", seeded.Content.Headers.ToString());
        }

        [Fact]
        public void ImagesOfAUserOrTheDefaultImage()
        {
            // User 7's image answers its id and a relative URL; the slashes come escaped as \/ in
            // the JSON.
            var picture = site.Call("GET", "api/v9/file/image/me.jpg/type/User/id/7").Body;
            // An image name the user doesn't have falls back to the default client picture with
            // imageId 0, not to an error.
            var missing = site.Call("GET", "api/v9/file/image/none.jpg/type/User/id/7").Body;

            Assert.Contains("\"imageId\":2", picture);
            Assert.Contains("\"imageUrl\":\"ServiceDesk\\/Photos\\/7\\/me.jpg\"", picture);
            Assert.Contains("ic_client_nf.png", missing);
            Assert.Contains("\"imageId\":0", missing);
        }

        [Fact]
        public void DeletedFileIsNotThereToDeleteAgain()
        {
            Upload("7", "Incident", "Undefined", "borrar-t1311.txt", "borrar");
            var path = "api/v9/file/" + FileId("7", "borrar-t1311.txt") + "?uploadType=Case";
            const string Item = "{\"itemId\":7,\"itemType\":\"Incident\"}";

            // Both deletes send the same item in the body; the second one answers result false,
            // not an error.
            var deleted = site.Call("DELETE", path, Item).Body;
            var again = site.Call("DELETE", path, Item).Body;

            Assert.Contains("\"result\":true", deleted);
            Assert.Contains("\"result\":false", again);
            // The file list of incident 7 must no longer contain the deleted file.
            Assert.DoesNotContain("borrar-t1311.txt", site.Call("GET", "api/v9/item/7/files?itemType=Incident&uploadType=Case").Body);
        }

        [Fact]
        public void TemporaryFileIsDownloadedAndDeleted()
        {
            // A negative item id with the Task concept sends the file to the temporary folder, as
            // the info code shows.
            var upload = Upload("-13", "Task", "Task", "temporal-t1312.txt", "temporal T1312");

            // The temporary file is fetched by name, concept, item id and upload type, and its
            // content is compared exactly.
            var download = SiteHost.Body(site.Get("api/v9/file/temporary/temporal-t1312.txt/concept/Task/itemId/-13/upload/Case", site.Token()));
            // This answer reports success under the key "return", not "result".
            var deleted = site.Call("DELETE", "api/v9/file/temporary/itemId/-13/concept/Task").Body;

            Assert.Contains("\"info\":\"FileUpdateToTempFolder\"", upload);
            Assert.Equal("temporal T1312", download);
            Assert.Contains("\"return\":true", deleted);
        }

        [Fact]
        public void FileMistakesAreAnsweredWithTheirMessages()
        {
            // A null item id makes Upload leave out the FileItemId field, which gives
            // InvalidItemId.
            Assert.Contains("InvalidItemId", Upload(null, "Incident", "Undefined", "sin-item.txt", "x"));
            Assert.Contains("InvalidFileId", site.Call("DELETE", "api/v9/file/0?uploadType=Case", "{\"itemId\":100,\"itemType\":\"Incident\"}").Body);
            // Ci is refused as a concept for temporary files, while Task is accepted above.
            Assert.Contains("InvalidConcept", site.Call("DELETE", "api/v9/file/temporary/itemId/-13/concept/Ci").Body);
            // An unknown image type answers 400 with InvalidType.
            var (status, body) = site.Call("GET", "api/v9/file/image/me.jpg/type/Bogus/id/7");
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("\"exceptionMessage\":\"InvalidType\"", body);
        }

        [Fact]
        public void SpecialistWithoutTheRightCannotDeleteAFile()
        {
            // cruiz's Specialist role has no Remove_Incident_Files
            var (status, body) = site.Call("DELETE", "api/v9/file/1?uploadType=Case", "{\"itemId\":100,\"itemType\":\"Incident\"}", "cruiz");

            // A permission refusal answers 403, unlike the 400 used for invalid input.
            Assert.Equal(HttpStatusCode.Forbidden, status);
            Assert.Contains("DoNotHavePermissionForThisAction", body);
        }

        [Fact]
        public void ChatProjectKeepsItsIdWhenRenamedAndKnowsItsAgents()
        {
            // Posting project 713 a second time with a new name renames it; its Id must stay the
            // same.
            var added = site.Call("POST", "api/v9/chat/project", ChatProject(713, "Soporte T13")).Body;
            var renamed = site.Call("POST", "api/v9/chat/project", ChatProject(713, "Soporte T13 bis")).Body;
            site.Call("POST", "api/v9/chat/project", ChatProject(714, "Ventas T13"));
            // The agent is added to project 713 only, so asking about 714 below must answer false.
            var agent = site.Call("POST", "api/v9/chat/user/add/projectid/713", "{\"Email\":\"ana13@x.example\",\"Name\":\"Ana\"}").Body;

            // These answers are a bare JSON true or false, not an object, so they are compared
            // whole.
            var ofHisProject = site.Call("POST", "api/v9/chat/agent/isassociated", Agent(713, "ana13@x.example")).Body;
            var ofAnother = site.Call("POST", "api/v9/chat/agent/isassociated", Agent(714, "ana13@x.example")).Body;

            // The chat answers use PascalCase keys (Name, Code, Id), unlike the camelCase of the
            // v9 services.
            Assert.Contains("\"Name\":\"Soporte T13\"", added);
            Assert.Contains("\"Code\":713", renamed);
            Assert.Contains("\"Name\":\"Soporte T13 bis\"", renamed);
            // The pattern needs a quote right before Id, so keys such as UserId don't match; the
            // first Id in the added answer must reappear in the renamed one.
            Assert.Contains(Regex.Match(added, "\"Id\":\\d+").Value, renamed);
            Assert.Contains("\"Active\":true", agent);
            Assert.Equal("true", ofHisProject);
            Assert.Equal("false", ofAnother);
        }

        [Fact]
        public void ChatConversationAndConnectionParameters()
        {
            var conversation = site.Call("GET", "api/v9/chat/conversation/1").Body;
            // The body is a JSON string whose content is itself JSON text, so the inner quotes are
            // escaped twice.
            var (status, _) = site.Call("PUT", "api/v9/chat/connection/conn-t13/customparameters", "\"{\\\"lang\\\":\\\"es\\\"}\"");

            Assert.Contains("\"Message\":\"El error 809\"", conversation);
            Assert.Equal(HttpStatusCode.OK, status);
        }

        [Fact]
        public void ChatMistakesAreAnsweredWithTheirMessages()
        {
            // A project without a name, a non-numeric project id, a non-numeric session id and an
            // empty parameter string each give their own error.
            Assert.Contains("ProjectNameIsRequired", site.Call("POST", "api/v9/chat/project", "{\"applicationId\":13,\"codeProject\":715,\"userId\":1}").Body);
            Assert.Contains("InvalidProjectId", site.Call("POST", "api/v9/chat/user/add/projectid/abc", "{\"Email\":\"z@x.example\"}").Body);
            Assert.Contains("InvalidSessionId", site.Call("GET", "api/v9/chat/conversation/abc").Body);
            // An empty JSON string answers 400 with CustomParametersIsNull.
            var (status, body) = site.Call("PUT", "api/v9/chat/connection/conn-t13/customparameters", "\"\"");
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("\"exceptionMessage\":\"CustomParametersIsNull\"", body);
        }

        [Fact]
        public void ChatComponentServiceServesTheConversations()
        {
            // All conversations are listed from the chatextend service, which is separate from the
            // /chat routes.
            var all = site.Call("GET", "api/v9/chatextend/").Body;
            var one = site.Call("GET", "api/v9/chatextend/conversation/1").Body;
            var (status, body) = site.Call("GET", "api/v9/chatextend/conversation/abc");

            Assert.Contains("\"SessionId\":1", all);
            Assert.Contains("\"Message\":\"Hola, no me conecta la VPN desde casa\"", one);
            // The conversation 1 answer must not include anything from session 2.
            Assert.DoesNotContain("\"SessionId\":2", one);
            Assert.Equal(HttpStatusCode.BadRequest, status);
            // This service answers an error as a bare JSON string, not as an object with
            // exceptionMessage.
            Assert.Equal("\"InvalidSessionId\"", body);
        }

        [Fact]
        public void SurveyComponentServiceServesTheSurveysAndTheirAnswers()
        {
            var surveys = site.Call("GET", "api/v9/survey/").Body;
            var answers = site.Call("GET", "api/v9/survey/1/answers").Body;
            var (status, body) = site.Call("GET", "api/v9/survey/99/answers");

            // The keys are matched in this exact order, so the serialized order of Id, IsAnswered
            // and Name matters.
            Assert.Contains("\"Id\":1,\"IsAnswered\":true,\"Name\":\"Satisfaction\"", surveys);
            Assert.Contains("\"Token\":\"tok-1-101\"", answers);
            Assert.DoesNotContain("tok-2-100", answers);
            Assert.Equal(HttpStatusCode.BadRequest, status);
            // An unknown survey answers 400 with the error as a bare JSON string.
            Assert.Equal("\"InvalidSurveyId\"", body);
        }

        /// <summary>
        /// Values go into the JSON unescaped, so they must hold no quote or backslash; `more` is
        /// put before the closing brace and so must start with a comma. The state is always 6 and
        /// the console always Specialist.
        /// </summary>
        private static string Event(int type, string identifier, string description, string machine, string more) =>
            "{\"consoleType\":\"Specialist\",\"type\":" + type + ",\"stateId\":6,\"identifier\":\"" + identifier + "\",\"description\":\"" + description + "\",\"machineName\":\"" + machine + "\"" + more + "}";

        /// <summary>
        /// Gives a criteria member with one LIKE condition on Subject, filling both the name and
        /// the value forms of the field and the operator; callers add the braces and the other
        /// members around it.
        /// </summary>
        private static string SubjectLike(string text) =>
            "\"criteria\":[{\"fieldName\":\"Subject\",\"fieldValue\":\"Subject\",\"operatorName\":\"LIKE\",\"operatorValue\":\"LIKE\",\"value\":\"" + text + "\"}]";

        /// <summary>
        /// Application 13 and user 1 are the same in every chat call; only the project code and
        /// name change.
        /// </summary>
        private static string ChatProject(int code, string name) =>
            "{\"applicationId\":13,\"codeProject\":" + code + ",\"projectName\":\"" + name + "\",\"userId\":1,\"active\":true}";

        private static string Agent(int code, string email) =>
            "{\"applicationId\":13,\"tenantId\":0,\"codeProject\":" + code + ",\"email\":\"" + email + "\",\"userId\":1}";

        /// <summary>
        /// Takes the number after the first lowercase "id" key, for example 57 from
        /// {"id":57,"result":true}; PascalCase "Id" keys are not matched.
        /// </summary>
        private static string IdIn(string body) => Regex.Match(body, "\"id\":(\\d+)").Groups[1].Value;

        /// <summary>
        /// Adds an event as the user (the integration's guid goes along); answers its id.
        /// </summary>
        private string AddEvent(int type, string identifier, string description, string machine, int project, string user = "lgomez") =>
            IdIn(site.Call("POST", "api/v9/event", Event(type, identifier, description, machine, ",\"projectId\":" + project + ",\"guid\":\"g-" + identifier + "\""), user).Body);

        /// <summary>
        /// Adds a pending task under incident 7 (project 2, touched by no other job test); answers its id.
        /// </summary>
        private string AddTask(string subject, string more = "") =>
            IdIn(site.Call("POST", "api/v9/task", "{\"consoleType\":\"Specialist\",\"parentId\":7,\"relationTypeId\":6,\"startDate\":1717200000000,\"endDate\":1717372800000,\"duration\":2,\"stateId\":4,\"projectId\":2,\"subject\":\"" + subject + "\"" + more + "}").Body);

        /// <summary>
        /// Uploads one file as the browser form does (no item id when null); answers the body.
        /// </summary>
        private string Upload(string itemId, string itemType, string concept, string name, string content)
        {
            // The form fields use the names the upload service reads; the file itself is the part
            // named "f".
            var form = new MultipartFormDataContent();
            // Leaving FileItemId out entirely, rather than sending it empty, is what the
            // InvalidItemId test needs.
            if (itemId != null)
            {
                form.Add(new StringContent(itemId), "FileItemId");
            }

            form.Add(new StringContent(itemType), "FileItemType");
            form.Add(new StringContent("Case"), "UploadType");
            form.Add(new StringContent(concept), "Concept");
            form.Add(new StringContent("true"), "IsPublic");
            // The name given here is the file name that FileId and the downloads later look for.
            form.Add(new StreamContent(new MemoryStream(Encoding.UTF8.GetBytes(content))), "f", name);
            // The raw request goes out with a token and the response body is returned as text for
            // the callers to search.
            return SiteHost.Body(site.Send(new HttpRequestMessage(HttpMethod.Post, "api/v9/file") { Content = form }, site.Token()));
        }

        /// <summary>
        /// The id of the incident's file of that name, from the incident's file list.
        /// </summary>
        private string FileId(string itemId, string name) =>
            IdIn(Regex.Match(site.Call("GET", "api/v9/item/" + itemId + "/files?itemType=Incident&uploadType=Case").Body, "\\{[^{}]*\"" + Regex.Escape(name) + "\"[^{}]*\\}").Value);
    }
}
