/*
 * Exercises the project, service, state, priority, risk, view, template and mail endpoints of the
 * running site over HTTP, one test per group of related routes. Every request goes through the
 * shared site fixture. Get keeps only the body of a GET, site.Call is used directly when the
 * status matters or a body is posted, and SendMail builds the one multipart request. Bodies are
 * checked as text, by substring or regex, so the asserted fragments depend on the exact JSON field
 * order and spelling the site writes. The expected names and ids come from the data the site ships
 * with. Two tests create records (an article, templates), and the template test deletes its own.
 */
namespace Renlaza.Tests.Jobs
{
    using System.Net;
    using System.Net.Http;
    using System.Text.RegularExpressions;
    using Renlaza.Tests.Rest;
    using Xunit;
    using static Renlaza.Tests.Rest.ShippedSite;

    /// <summary>
    /// Projects, services, states, priority, risk, views, templates and mail (/api/v9/project,
    /// service, state, priority, risk, view, template, mail). Other tests add items, articles and
    /// users to the shipped projects, so these look for what they name rather than count.
    /// </summary>
    [Collection("shipped")]
    public class ProjectsJobTests
    {
        /// <summary>
        /// Each route prefix ends in a slash, so an id or sub-route is appended straight on:
        /// Project + "1/news" gives "api/v9/project/1/news".
        /// </summary>
        private const string Project = "api/v9/project/";

        private const string Service = "api/v9/service/";

        private const string View = "api/v9/view/";

        private const string Template = "api/v9/template/";

        /// <summary>
        /// xUnit injects one fixture into every test of the "shipped" collection, so anything a
        /// test writes through it, such as the article created below, stays visible to later tests
        /// in that collection.
        /// </summary>
        private readonly ShippedSite site;

        public ProjectsJobTests(ShippedSite site)
        {
            this.site = site;
        }

        [Fact]
        public void NewsOfAProjectByVisibilityAndText()
        {
            // The same project is read three ways. active=true and active=false split its news by
            // visibility, filter narrows it by text, and project 2 shows that news belongs to its
            // own project.
            var active = Get(Project + "1/news?active=true");
            var hidden = Get(Project + "1/news?active=false");
            var search = Get(Project + "1/news?filter=VPN");
            var other = Get(Project + "2/news");

            Assert.Contains("Mantenimiento del correo", active);
            Assert.Contains("Nueva VPN", hidden);
            // The negative checks prove each query excludes the other items rather than returning
            // the whole list.
            Assert.DoesNotContain("Mantenimiento", hidden);
            Assert.Contains("Nueva VPN", search);
            Assert.DoesNotContain("Mantenimiento", search);
            Assert.Contains("Vacaciones colectivas", other);
            Assert.DoesNotContain("Nueva VPN", other);
        }

        [Fact]
        public void TopArticlesAreTheProjectsOwn()
        {
            // A fresh public article in project 2 gives the latest-added list at least one id
            // known to belong to that project.
            var created = site.Call("POST", "api/v9/article", "{\"tempItemId\":-1,\"listAdditionalField\":[],\"typeId\":20,\"stateId\":5,\"consoleType\":\"Specialist\",\"title\":\"Top del proyecto 2\",\"description\":\"d\",\"identifier\":\"KB-P2\",\"groupId\":1,\"responsibleId\":2,\"classId\":1,\"projectId\":2,\"isPublic\":true,\"public\":1}").Body;
            // Takes the first "id" field of the response as the new article's id.
            var id = Regex.Match(created, "\"id\":(\\d+)").Groups[1].Value;

            var latest = site.Call("POST", Project + "2/article/list", "{\"privacy\":\"PRIVATE\",\"filter\":\"LASTADDEDBYPROJECT\"}").Body;
            var visited = site.Call("POST", Project + "1/article/list", "{\"privacy\":\"PUBLIC\",\"filter\":\"MOSTVISITEDBYPROJECT\"}").Body;

            // The trailing comma keeps a short id from matching a longer one, so id 12 does not
            // match "\"id\":120,".
            Assert.Contains("\"id\":" + id + ",", latest);
            // Both lists are scoped to the project in the path, so no article of the other project
            // may appear in either.
            Assert.DoesNotContain("\"projectId\":1,", latest);
            Assert.Contains("Reinicio seguro", visited);
            Assert.DoesNotContain("\"projectId\":2,", visited);
        }

        [Fact]
        public void FormLookUpsSearchTheProjectsCisPeopleAndGroups()
        {
            // The CI search needs the application parameter; without it the site answers
            // applicationIsRequired, as the error test below shows.
            var cis = Get(Project + "2/Incident/cis/search?application=API&criteria=correo");
            var clients = Get(Project + "1/Incident/clients/search?criteria=ana");
            var companies = Get(Project + "1/Incident/companies/search?criteria=caf");
            var providers = Get(Project + "1/providers?criteria=tecno");
            var specialists = Get(Project + "1/specialist?criteria=carlos");
            var groups = Get(Project + "1/groups?criteria=infra");
            // Lists the members of group 2 of project 1. The member is matched by userName, and
            // another user must be absent.
            var members = Get(Project + "1/groups/2/users");

            Assert.Contains("\"name\":\"Correo corporativo\"", cis);
            Assert.Contains("Ana Torres", clients);
            Assert.DoesNotContain("Pedro", clients);
            Assert.Contains("Café del Valle", companies);
            Assert.DoesNotContain("Andes", companies);
            Assert.Contains("TecnoSuministros", providers);
            Assert.DoesNotContain("Redes del Norte", providers);
            Assert.Contains("Carlos Ruiz", specialists);
            Assert.DoesNotContain("Laura", specialists);
            Assert.Contains("Infraestructura", groups);
            Assert.DoesNotContain("Soporte", groups);
            Assert.Contains("\"userName\":\"cruiz\"", members);
            Assert.DoesNotContain("lgomez", members);
        }

        [Fact]
        public void ClientsOfACompanyAndCompaniesOfAClient()
        {
            // The two lookups filter in opposite directions: clients narrowed by company id, and
            // companies narrowed by client id.
            var clients = Get(Project + "1/Incident/clients/search?companyId=2");
            var companies = Get(Project + "1/Incident/companies/search?clientId=3");

            Assert.Contains("Pedro Díaz", clients);
            Assert.DoesNotContain("Ana Torres", clients);
            Assert.Contains("Andes Logística", companies);
            Assert.DoesNotContain("Café", companies);
        }

        [Fact]
        public void CostCentresAndCostModelsByType()
        {
            // The segment after costcenter is a type. Types 1 and 2 return disjoint lists, and a
            // non-numeric type is rejected with InvalidcostCenterType.
            var centres = Get(Project + "1/costcenter/1/list");
            var internals = Get(Project + "1/costcenter/2/list");
            var models = Get(Project + "1/costmodel/1/list");

            Assert.Contains("CC-100", centres);
            Assert.Contains("CC-110", centres);
            Assert.DoesNotContain("IC-200", centres);
            Assert.Contains("IC-200", internals);
            Assert.DoesNotContain("CC-100", internals);
            Assert.Contains("Costo por hora de especialista", models);
        }

        [Fact]
        public void FormFieldSettingsOfEachConsole()
        {
            // The same project, item type and state are asked for under two consoles. The ITSM
            // settings leave Description out, while the Customer settings list it with visible
            // false.
            var itsm = site.Call("POST", Project + "1/data/list", "{\"consoleType\":\"ITSM\",\"registerType\":\"Incident\",\"stateId\":1}").Body;
            var customer = site.Call("POST", Project + "1/data/list", "{\"consoleType\":\"Customer\",\"registerType\":\"Incident\",\"stateId\":1}").Body;
            var fields = Get(Project + "1/interfacefield?type=Incident&consoleType=ITSM&statusId=1");
            // The author field set is only checked for a 200 status, since its content is not
            // asserted.
            var author = site.Call("GET", Project + "1/interfacefield?type=author&consoleType=ITSM");

            Assert.Contains("\"member\":\"Subject\"", itsm);
            Assert.DoesNotContain("Description", itsm);
            Assert.Contains("\"member\":\"Description\"", customer);
            Assert.Contains("\"visible\":false", customer);
            Assert.Contains("\"member\":\"subject\"", fields);
            Assert.Contains("\"mandatory\":true", fields);
            Assert.Equal(HttpStatusCode.OK, author.Status);
        }

        [Fact]
        public void FoldersOfAProjectByItemType()
        {
            // The unfiltered list reports a count of 4. Filtering on Article keeps Laptops and
            // drops Software.
            var all = Get(Project + "1/folders");
            var articles = Get(Project + "1/folders?itemType=Article");

            Assert.Contains("\"count\":4", all);
            Assert.Contains("Batteries", all);
            Assert.Contains("Software", all);
            Assert.Contains("Laptops", articles);
            Assert.DoesNotContain("Software", articles);
        }

        [Fact]
        public void ServicesForTheFormAndOfAUser()
        {
            // The console parameter picks which service list is returned. criteria then narrows it
            // by name, and clientId limits it to the services of that client.
            var newService = Get(Project + "1/Incident/services/search?console=NewService&application=API");
            var catalog = Get(Project + "1/Incident/services/search?console=ServiceCatalog&application=API&criteria=red");
            var client = Get(Project + "1/Incident/services/search?console=AgenteWeb&application=API&clientId=3");
            var user = Get(Project + "1/users/3/services");

            Assert.Contains("Correo electrónico", newService);
            Assert.Contains("Red corporativa", newService);
            Assert.DoesNotContain("Impresión", newService);
            Assert.Contains("Red corporativa", catalog);
            Assert.DoesNotContain("Correo", catalog);
            Assert.Contains("Red corporativa", client);
            Assert.Contains("\"name\":\"Correo electrónico\"", user);
            Assert.Contains("\"name\":\"Red corporativa\"", user);
        }

        [Fact]
        public void StatesInitialAndNext()
        {
            // Without statusInitialId the list holds the initial states. With statusInitialId=1 it
            // holds the states reachable from state 1, which no longer include that state itself.
            var initial = Get(Project + "1/states/list?itemType=Incident");
            var next = Get(Project + "1/states/list?itemType=Incident&statusInitialId=1");

            Assert.Contains("Registrado", initial);
            Assert.DoesNotContain("En progreso", initial);
            Assert.Contains("En progreso", next);
            Assert.DoesNotContain("Registrado", next);
        }

        [Fact]
        public void TasksOfAProject()
        {
            // The tasks list is a POST with an empty filter object. The status is asserted so that
            // a failed call is not mistaken for an empty list.
            var (status, body) = site.Call("POST", Project + "1/tasks/list?itemType=Incident", "{}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("VPN no conecta desde casa", body);
            Assert.Contains("No llegan correos externos", body);
            Assert.DoesNotContain("Latencia en SAN", body);
        }

        [Fact]
        public void ViewsOfAnItemType()
        {
            // Views are listed per item type, and no view of one type may show up under the other.
            var incidents = Get(Project + "1/items/Incident/views");
            var changes = Get(Project + "1/items/Change/views");

            Assert.Contains("Incidentes abiertos de correo", incidents);
            Assert.Contains("Mis casos de redes", incidents);
            Assert.DoesNotContain("Cambios programados", incidents);
            Assert.Contains("Cambios programados", changes);
            Assert.DoesNotContain("Mis casos", changes);
        }

        [Fact]
        public void MetricsOfAProjectWithTheirServices()
        {
            // The metrics of the project come with their services nested in a "services" array.
            var body = Get(Project + "1/metrics");

            Assert.Contains("\"result\":true", body);
            Assert.Contains("ANS Oro 4h", body);
            Assert.Contains("Casos fuera de tiempo", body);
            Assert.Contains("\"services\":[", body);
        }

        [Fact]
        public void GroupsOfAServiceByProfileAndState()
        {
            // Service 10's groups are read whole, then narrowed by profile 1 and by state 3. Each
            // narrowed list must drop a group that the other one keeps.
            var all = Get(Service + "10/groups");
            var byProfile = Get(Service + "10/profile/1/group/list");
            var byState = Get(Service + "10/state/3/group/list");

            Assert.Contains("Infraestructura", all);
            Assert.Contains("Usuarios VIP", all);
            Assert.Contains("Soporte nivel 1", byProfile);
            Assert.DoesNotContain("Infraestructura", byProfile);
            Assert.Contains("Infraestructura", byState);
            Assert.DoesNotContain("Soporte", byState);
        }

        [Fact]
        public void ServiceDetailAndImpact()
        {
            // The language parameter takes codes such as ESP and ING. The detail carries the SLA,
            // group, responsible and category count flattened into the service object.
            var mail = Get(Service + "1?language=ESP");
            var network = Get(Service + "2?language=ING");
            var impact = Get(Service + "1/impact?language=ESP");

            Assert.Contains("\"name\":\"Correo electrónico\"", mail);
            Assert.Contains("\"slaName\":\"ANS Plata 8h\"", mail);
            Assert.Contains("\"groupName\":\"Soporte N1\"", mail);
            Assert.Contains("\"quantityCategories\":3", mail);
            Assert.Contains("\"name\":\"Red corporativa\"", network);
            Assert.Contains("\"responsibleName\":\"Diego Peña\"", network);
            Assert.Contains("\"id\":5,\"name\":\"Alto\"", impact);
        }

        [Fact]
        public void SlaUcAndOlaOfAService()
        {
            // The SLA is resolved by relation type and related id. Equipment 501 yields SLA 3.
            // Equipment 999 is expected to yield ANS Oro 4h, the SLA the test calls the service's
            // own.
            var equipment = Get(Service + "2/Equipment/501/sla");
            var own = Get(Service + "2/Equipment/999/sla");
            var providers = Get(Service + "2/relationType/Provider/sla");
            // UC is resolved per provider and OLA per unit, each under the service in the path.
            var uc = Get(Service + "2/providers/101/uc");
            var ola = Get(Service + "1/units/900/ola");

            Assert.Contains("\"id\":3", equipment);
            Assert.Contains("ANS Bronce 24h", equipment);
            Assert.Contains("ANS Oro 4h", own);
            Assert.Contains("Redes del Sur", providers);
            Assert.Contains("ANS Plata 8h", providers);
            Assert.Contains("\"id\":2", uc);
            Assert.Contains("ANS Plata 8h", uc);
            Assert.Contains("\"id\":3,\"name\":\"ANS Bronce 24h\"", ola);
        }

        [Fact]
        public void ProvidersAndUnitsOfAService()
        {
            // A provider search with no parameters succeeds. The error test below shows that a
            // criteria without projectId is answered with ProjectIdIsRequired.
            var providers = Get(Service + "2/providers/search");
            // A criteria that matches nothing returns an empty list with count 0, not an error.
            var none = Get(Service + "2/providers/search?projectId=1&criteria=zzz");
            var units = Get(Service + "1/units/search?projectId=1&criteria=gerencia");

            Assert.Contains("Redes del Sur", providers);
            Assert.Contains("\"count\":0", none);
            Assert.Contains("Gerencia financiera", units);
        }

        [Fact]
        public void ServiceSearchByName()
        {
            // The search body is a list of field, operator and value triples. Since "red" finds
            // "Red corporativa", the like match is expected to ignore case.
            var body = site.Call("POST", Service + "search?projectId=1", "{\"criteria\":[{\"fieldName\":\"Name\",\"operatorValue\":\"like\",\"value\":\"red\"}]}").Body;

            Assert.Contains("Red corporativa", body);
            Assert.DoesNotContain("Correo electrónico", body);
        }

        [Fact]
        public void StateReasonsAndActiveTasks()
        {
            // State 2 has no reasons, so its list is expected to hold a single placeholder with a
            // null id named Undefined.
            var initial = Get("api/v9/state/1/reasons/list?language=ESP");
            var none = Get("api/v9/state/2/reasons/list?language=ING");
            // Reasons into state 4 depend on the state the item leaves: from state 1 the list
            // offers Duplicate, from state 2 it offers Solved.
            var fromNew = Get("api/v9/state/4/reasons?originalStateId=1");
            var fromProgress = Get("api/v9/state/4/reasons?originalStateId=2");
            // The tasks route answers result true for a state with active tasks and false for one
            // without.
            var withTasks = Get("api/v9/state/3/tasks");
            var withoutTasks = Get("api/v9/state/1/tasks");

            Assert.Contains("Reported by phone", initial);
            Assert.Contains("Reported by mail", initial);
            Assert.Contains("\"id\":null,\"name\":\"Undefined\"", none);
            Assert.Contains("Duplicate", fromNew);
            Assert.DoesNotContain("Solved", fromNew);
            Assert.Contains("Solved", fromProgress);
            Assert.DoesNotContain("Duplicate", fromProgress);
            Assert.Contains("\"result\":true", withTasks);
            Assert.Contains("\"result\":false", withoutTasks);
        }

        [Fact]
        public void PriorityComesFromTheMostSpecificMatrix()
        {
            // Impact 5 and urgency 5 in project 1 are expected to give priority 20 for Incident,
            // from a matrix specific to project and type, and 21 for Change, from the general
            // matrix. Impact 6 in project 1 gives 22 from a project-wide matrix. The same impact
            // in project 2 has no match and returns a null id.
            var projectAndType = site.Call("POST", "api/v9/priority/Incident", "{\"impactId\":5,\"urgencyId\":5,\"projectId\":1}").Body;
            var general = site.Call("POST", "api/v9/priority/Change", "{\"impactId\":5,\"urgencyId\":5,\"projectId\":1}").Body;
            var project = site.Call("POST", "api/v9/priority/Incident", "{\"impactId\":6,\"urgencyId\":5,\"projectId\":1}").Body;
            var none = site.Call("POST", "api/v9/priority/Incident", "{\"impactId\":6,\"urgencyId\":5,\"projectId\":2}").Body;

            Assert.Contains("\"id\":20", projectAndType);
            Assert.Contains("\"id\":21", general);
            Assert.Contains("\"id\":22", project);
            Assert.Contains("\"id\":null", none);
        }

        [Fact]
        public void RiskLevelsAndQuestions()
        {
            // Level names come back in the language asked for. Risk 1 has three questions, and
            // risk 2 has none, so its count is 0.
            var english = Get("api/v9/risk/list?language=ING");
            var spanish = Get("api/v9/risk/list?language=ESP");
            var questions = Get("api/v9/risk/1/questions");
            var none = Get("api/v9/risk/2/questions");

            Assert.Contains("\"name\":\"Low\"", english);
            Assert.Contains("\"name\":\"High\"", english);
            Assert.Contains("\"name\":\"Bajo\"", spanish);
            Assert.Contains("\"name\":\"Alto\"", spanish);
            Assert.Contains("\"count\":3", questions);
            Assert.Contains("Is there a rollback plan?", questions);
            Assert.Contains("\"negativeScore\":4", questions);
            Assert.Contains("\"count\":0", none);
        }

        [Fact]
        public void ViewColumns()
        {
            // The column assertion fixes the field order key, member, name, position, so a change
            // in the order the JSON fields are written breaks it even when the values are right.
            var (status, body) = site.Call("GET", View + "1/itemtype/Incident/columns");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"key\":\"Id\",\"member\":\"Id\",\"name\":\"Número\",\"position\":1", body);
            Assert.Contains("\"name\":\"Asunto\",\"position\":2", body);
        }

        [Fact]
        public void BoardCountsLanesAndGroupingsAgree()
        {
            // View 1 counts items per state lane, and view 0 counts items per specialist lane. A
            // lane holding no items, such as Cerrado here, is left out of the counts.
            var byState = site.Call("POST", View + "1/board/State/item/count", "{}").Body;
            var bySpecialist = site.Call("POST", View + "0/board/Specialist/item/count", "{}").Body;
            // sortDirection is sent on every lane request; an empty body is answered with
            // InvalidsortDirection, as the error test below shows.
            var lane = site.Call("POST", View + "1/board/State/identifier/2/items", "{\"sortDirection\":3}").Body;
            // pageSize 2 limits how many of specialist 21's items come back, but not the count
            // reported for that lane.
            var specialistLane = site.Call("POST", View + "0/board/Specialist/identifier/21/items", "{\"sortDirection\":4,\"pageSize\":2}").Body;
            var grouped = site.Call("POST", View + "0/board/Specialist/identifier/20/groupby/State/items", "{\"sortDirection\":1,\"selectedId\":2}").Body;
            var groupCount = site.Call("POST", View + "0/board/Specialist/identifier/21/groupby/State/item/count", "{\"sortDirection\":3}").Body;
            var banner = site.Call("POST", View + "0/groupby/State/banner/item/count", "{\"projects\":[{\"project\":1}]}").Body;

            Assert.Contains("\"name\":\"En progreso\"", byState);
            Assert.DoesNotContain("Cerrado", byState);
            Assert.Contains("No llegan correos externos", lane);
            Assert.DoesNotContain("VPN no conecta", lane);
            Assert.Contains("\"id\":21,\"itemList\"", specialistLane);
            // The regex [^{}]* keeps the count and id 21 inside one JSON object. If the board
            // count reads "count":5,...,"id":21, the lane must also report "count":5,"id":21, even
            // though it lists only 2 items.
            Assert.Equal(Match(bySpecialist, "\"count\":(\\d+),[^{}]*\"id\":21,"), Match(specialistLane, "\"count\":(\\d+),\"id\":21,"));
            // With pageSize 2, exactly two items assigned to responsible 21 are listed.
            Assert.Equal(2, Regex.Matches(specialistLane, "\"responsibleId\":21").Count);
            // The grouped lane picks specialist 20's items in the state given by selectedId 2.
            Assert.Contains("No llegan correos externos", grouped);
            Assert.DoesNotContain("Impresora", grouped);
            Assert.Contains("\"name\":\"Registrado\"", groupCount);
            Assert.Contains("\"name\":\"Pendiente\"", banner);
        }

        [Fact]
        public void TemplatesAreAddedUpdatedAndDeleted()
        {
            // Two templates of different item types are created, and their ids are read from the
            // first "id" in each response.
            var first = Match(site.Call("POST", Template + "itemtype/Incident", "{\"name\":\"Clave bloqueada\",\"projectId\":1,\"serviceId\":1,\"categoryId\":2,\"groupId\":5,\"responsibleId\":1}").Body, "\"id\":(\\d+)");
            var second = Match(site.Call("POST", Template + "itemtype/Request", "{\"name\":\"Alta VPN\",\"projectId\":1,\"serviceId\":2,\"customerId\":3,\"companyId\":1}").Body, "\"id\":(\\d+)");

            var incidents = Get("api/v9/item/Incident/projects/1/templates");
            // The update renames the second template and moves it to service 1 and customer 4. The
            // detail read after it must show both new values resolved to names.
            var update = site.Call("PUT", Template + second, "{\"name\":\"Alta VPN revisada\",\"projectId\":1,\"serviceId\":1,\"customerId\":4}").Body;
            var requests = Get("api/v9/item/Request/projects/1/templates");
            var detail = Get("api/v9/item/template/" + second + "/detail");
            // Only the first delete's body is checked. The second template is deleted so that it
            // does not remain in the site for other tests.
            var delete = site.Call("DELETE", Template + first).Body;
            site.Call("DELETE", Template + second);
            var after = Get("api/v9/item/Incident/projects/1/templates");
            var requestsAfter = Get("api/v9/item/Request/projects/1/templates");

            // The template list entries carry only an id and a name, so the whole object is
            // matched.
            Assert.Contains("{\"id\":" + first + ",\"name\":\"Clave bloqueada\"}", incidents);
            Assert.Contains("\"result\":true", update);
            Assert.Contains("{\"id\":" + second + ",\"name\":\"Alta VPN revisada\"}", requests);
            Assert.Contains("\"serviceId\":1,\"serviceName\":\"Correo electrónico\"", detail);
            Assert.Contains("\"customerName\":\"Pedro Díaz\"", detail);
            Assert.Contains("\"result\":true", delete);
            Assert.DoesNotContain("Clave bloqueada", after);
            // A shipped template is still listed after the delete, showing that only the targeted
            // template was removed.
            Assert.Contains("Buzón lleno", after);
            Assert.DoesNotContain("Alta VPN", requestsAfter);
        }

        [Fact]
        public void MailTemplateIsRead()
        {
            // Mail templates are read by id under the template route, and an unknown id gives
            // InvalidTemplateId.
            var registered = Get(Template + "1/mail/detail");
            var closed = Get(Template + "2/mail/detail");

            Assert.Contains("\"name\":\"Caso registrado\"", registered);
            Assert.Contains("\"subject\":\"Su caso fue registrado\"", registered);
            Assert.Contains("\"name\":\"Caso cerrado\"", closed);
            Assert.Contains("cerramos su caso", closed);
        }

        [Fact]
        public void MailTagsAndTheirReplacement()
        {
            // Without a language parameter the tag names come back in Spanish ("Nombre"). With ING
            // they are English ("Name").
            var spanish = Get("api/v9/mail/type/User/tag/list");
            var english = Get("api/v9/mail/type/User/tag/list?language=ING");
            var caseTags = Get("api/v9/mail/type/Case/tag/list?itemtype=Incident");
            // Tags in the subject and body are filled from item 2 and user 2. "Caso
            // {{IdbyProject}}: {{Subject}}" becomes "Caso 2: VPN no conecta desde casa", and
            // {{User.Name}} becomes "Carlos Ruiz".
            var replaced = site.Call("POST", "api/v9/mail/tag/replace", "{\"itemId\":2,\"userId\":2,\"subject\":\"Caso {{IdbyProject}}: {{Subject}}\",\"body\":\"Hola {{User.Name}}, su caso {{Id}}\"}").Body;

            Assert.Contains("\"key\":\"{{User.Email}}\"", spanish);
            Assert.Contains("\"name\":\"Nombre\"", spanish);
            Assert.Contains("\"key\":\"{{User.Name}}\"", english);
            Assert.Contains("\"name\":\"Name\"", english);
            Assert.Contains("\"key\":\"{{Subject}}\"", caseTags);
            Assert.Contains("\"body\":\"Hola Carlos Ruiz, su caso 2\"", replaced);
            Assert.Contains("\"subject\":\"Caso 2: VPN no conecta desde casa\"", replaced);
        }

        [Fact]
        public void MailIsSentToAnAddressOrAUser()
        {
            // A mail is addressed either by a Receiver address or by a UserId. A receiver that is
            // not an address is refused with 400, and the body is exactly the JSON string
            // "InvalidEmail".
            var toAddress = SendMail(("Body", "Hola"), ("Subject", "Prueba"), ("Receiver", "ana@example.com"), ("ProjectId", "1"));
            var toUser = SendMail(("Body", "Hola"), ("Subject", "Prueba"), ("UserId", "3"));
            var badAddress = SendMail(("Body", "Hola"), ("Subject", "Prueba"), ("Receiver", "notanemail"));

            Assert.Equal(HttpStatusCode.OK, toAddress.Status);
            Assert.Contains("\"result\":true", toAddress.Body);
            Assert.Equal(HttpStatusCode.OK, toUser.Status);
            Assert.Contains("\"result\":true", toUser.Body);
            Assert.Equal(HttpStatusCode.BadRequest, badAddress.Status);
            Assert.Equal("\"InvalidEmail\"", badAddress.Body);
        }

        [Fact]
        public void SpecialistMayNotAddATemplate()
        {
            // Call's fourth argument names the user the request is sent as. Here that user is
            // cruiz, listed as a group member above, and the post must be refused with 403 and
            // leave no template behind.
            var (status, body) = site.Call("POST", Template + "itemtype/Incident", "{\"name\":\"Sin permiso\",\"projectId\":1}", "cruiz");
            var listed = Get("api/v9/item/Incident/projects/1/templates");

            Assert.Equal(HttpStatusCode.Forbidden, status);
            Assert.Contains("\"exceptionMessage\":\"DoNotHavePermissionForThisAction\"", body);
            Assert.DoesNotContain("Sin permiso", listed);
        }

        [Fact]
        public void ProjectMistakesAreAnsweredWithTheCodesOwnMessage()
        {
            // AssertError is given the expected message and the call's result. The message casing
            // differs between routes (Invalidid, InvalidItemType, InvaliditemType), and each
            // assertion keeps the exact casing of its route.
            AssertError("Invalidid", site.Call("GET", Project + "abc/news"));
            AssertError("InvalidFilter", site.Call("POST", Project + "1/article/list", "{\"privacy\":\"PUBLIC\",\"filter\":\"BAD\"}"));
            AssertError("applicationIsRequired", site.Call("GET", Project + "1/Incident/cis/search"));
            AssertError("InvalidProjectId", site.Call("GET", Project + "0/providers"));
            AssertError("InvalidcostCenterType", site.Call("GET", Project + "1/costcenter/abc/list"));
            AssertError("ConsoleTypeIsRequired", site.Call("POST", Project + "1/data/list", "{\"registerType\":\"Incident\",\"stateId\":1}"));
            AssertError("InvalidItemType", site.Call("GET", Project + "1/interfacefield?type=Problem&consoleType=ITSM"));
            AssertError("InvalidItemType", site.Call("GET", Project + "1/folders?itemType=Bad"));
            AssertError("consoleIsRequired", site.Call("GET", Project + "1/Incident/services/search?application=API"));
            AssertError("InvaliditemType", site.Call("POST", Project + "1/tasks/list?itemType=Bad", "{}"));
            AssertError("InvaliditemType", site.Call("GET", Project + "1/items/Bad/views"));
            AssertError("Invalidid", site.Call("GET", Project + "x/metrics"));
        }

        [Fact]
        public void ServiceAndStateMistakesAreAnsweredWithTheCodesOwnMessage()
        {
            // Each case sends one bad value to a service, state, priority or risk route, such as a
            // non-numeric id, an unknown language code or impact 0, and expects that route's own
            // message.
            AssertError("Invalidstate", site.Call("GET", Service + "10/state/x/group/list"));
            AssertError("ServiceIdNotExist", site.Call("GET", Service + "99"));
            AssertError("InvalidType", site.Call("GET", Service + "2/Incident/1/sla"));
            AssertError("InvalidRelationType", site.Call("GET", Service + "1/relationType/Incident/sla"));
            AssertError("InvalidProjectId", site.Call("GET", Service + "1/units/search?criteria=gerencia"));
            AssertError("ProjectIdIsRequired", site.Call("GET", Service + "2/providers/search?criteria=sur"));
            AssertError("Invalidlanguage", site.Call("GET", "api/v9/state/1/reasons/list?language=XX"));
            AssertError("InvalidoriginalStateId", site.Call("GET", "api/v9/state/4/reasons?originalStateId=x"));
            AssertError("Invalidid", site.Call("GET", "api/v9/state/x/tasks"));
            AssertError("InvalidImpactId", site.Call("POST", "api/v9/priority/Incident", "{\"impactId\":0,\"urgencyId\":5,\"projectId\":1}"));
            AssertError("InvalidLanguage", site.Call("GET", "api/v9/risk/list?language=XX"));
            AssertError("Invalidid", site.Call("GET", "api/v9/risk/x/questions"));
        }

        [Fact]
        public void ViewTemplateAndMailMistakesAreAnsweredWithTheCodesOwnMessage()
        {
            // View errors cover an unknown item type, board or group-by, and a missing
            // sortDirection. Template errors include id 0 on update, a missing id on delete, and
            // an unknown mail template.
            AssertError("InvalidItemType", site.Call("GET", View + "1/itemtype/Bad/columns"));
            AssertError("InvalidBoard", site.Call("POST", View + "0/board/Bad/item/count", "{}"));
            AssertError("InvalidsortDirection", site.Call("POST", View + "0/board/Specialist/identifier/21/items", "{}"));
            AssertError("InvalidGroupBy", site.Call("POST", View + "0/board/Specialist/identifier/21/groupby/Bad/items", "{}"));
            AssertError("NameIsRequired", site.Call("POST", Template + "itemtype/Incident", "{\"name\":\"\",\"projectId\":1}"));
            AssertError("ServiceIdIsRequired", site.Call("POST", Template + "itemtype/Incident", "{\"name\":\"x\",\"projectId\":1,\"categoryId\":2}"));
            AssertError("InvalidTemplateId", site.Call("PUT", Template + "0", "{\"name\":\"x\",\"projectId\":1}"));
            AssertError("InvalidTemplateId", site.Call("DELETE", Template + "999"));
            AssertError("InvalidTemplateId", site.Call("GET", Template + "9/mail/detail"));
            AssertError("InvalidType", site.Call("GET", "api/v9/mail/type/Bad/tag/list"));
            // A Case-type tag list needs an item type, as in the tag test above, and the JSON type
            // is expected to need one as well.
            AssertError("ItemTypeIsRequired", site.Call("GET", "api/v9/mail/type/JSON/tag/list"));
            AssertError("InvalidItemId", site.Call("POST", "api/v9/mail/tag/replace", "{\"itemId\":0,\"userId\":1,\"subject\":\"x\"}"));
        }

        /// <summary>
        /// Returns the first capture group of the first match, or an empty string when nothing
        /// matches. It reads the new template ids and the lane counts compared above.
        /// </summary>
        private static string Match(string body, string pattern) => Regex.Match(body, pattern).Groups[1].Value;

        /// <summary>
        /// The status is discarded, so a failed GET shows up only as a missing or unexpected
        /// substring in its body.
        /// </summary>
        private string Get(string path) => site.Call("GET", path).Body;

        /// <summary>
        /// SendMail reads a multipart form, as the console's mail dialog posts it.
        /// </summary>
        private (HttpStatusCode Status, string Body) SendMail(params (string Name, string Value)[] fields)
        {
            // Each name and value pair becomes one named string part of the form, in the order
            // given.
            var form = new MultipartFormDataContent();
            foreach (var field in fields)
            {
                form.Add(new StringContent(field.Value), field.Name);
            }

            // The multipart body goes out as a hand-built request on the fixture's Send, with the
            // token from site.Token(), because Call is only ever given a string body.
            var response = site.Send(new HttpRequestMessage(HttpMethod.Post, "api/v9/mail") { Content = form }, site.Token());
            // Returns the status and the response text as a pair shaped like Call's result, so
            // callers read .Status and .Body the same way.
            return (response.StatusCode, SiteHost.Body(response));
        }
    }
}
