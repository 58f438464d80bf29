/*
 * Exercises the customer endpoints under service/api/v9 against the running site over its shipped
 * data, signed in as the seeded client account. Every request goes through Call, which takes its
 * session from Session; Session signs in once per test instance and caches the token. Cases are
 * built as dataElements lists of field/value pairs by Fields, Case and Update. Tests that change
 * shared data (the password, the favourite, uploaded files) undo the change before their
 * assertions run, so a failed assertion cannot leave that data changed. New cases carry a marker
 * such as T1320 in the subject and a matching negative temporary id, which is how later requests
 * find them.
 */
namespace Renlaza.Tests.Jobs
{
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Text.RegularExpressions;
    using Renlaza.Tests.Rest;
    using Xunit;

    /// <summary>
    /// The customer layer (/service/api/v9) as the client atorres uses it after the service login,
    /// through the running site over the shipped data.
    /// </summary>
    [Collection("shipped")]
    public class CustomerJobTests
    {
        /// <summary>
        /// The seeded password of the client account. The profile test changes it and sets it back
        /// before asserting, so later sign-ins with this value still work.
        /// </summary>
        private const string Password = "Renlaza.2026";

        /// <summary>
        /// Fixture shared by every class in the "shipped" collection; xUnit runs tests of one
        /// collection one after another, not in parallel.
        /// </summary>
        private readonly ShippedSite site;

        /// <summary>
        /// Null until Session first signs in; xUnit builds a new instance for each test, so each
        /// test starts without a session.
        /// </summary>
        private string session;

        public CustomerJobTests(ShippedSite site)
        {
            this.site = site;
        }

        [Fact]
        public void SettingsServersListsAndValues()
        {
            var servers = Call("GET", "setting/servers").Body;
            var list = Call("GET", "setting/ASSWEB/list").Body;
            // The same key is read with valueType STRING here and INT on the next line, and both
            // answers are the quoted text "5".
            var value = Call("POST", "setting/value", "{\"key\":\"FileMaxSize\",\"valueType\":\"STRING\"}").Body;
            var asms = Call("POST", "setting/asms", "{\"key\":\"FileMaxSize\",\"valueType\":\"INT\"}").Body;

            // Field "1" is the server id that Login sends as SERVERID.
            Assert.Contains("\"field\":\"1\",\"value\":\"directory.renlaza.example\"", servers);
            Assert.Contains("\"key\":\"AdministratorURL\"", list);
            Assert.DoesNotContain("ServiceDetailURL", list);
            Assert.Equal("\"5\"", value);
            Assert.Equal("\"5\"", asms);
        }

        [Fact]
        public void ProfileIsReadUpdatedAndItsPasswordChanged()
        {
            // atorres keeps the seeded name and e-mail; only the phone changes, and the password is put back
            var detail = Call("GET", "user/3").Body;
            var projects = Call("GET", "user/projects").Body;
            // The update sends the full data element list, not only the changed phone.
            var update = Call("PUT", "user/3", "{\"dataElements\":[" + Fields("NAME", "Ana Torres", "USERNAME", "atorres", "EMAIL", "atorres@andes.example", "PHONE1", "6015550113", "COMPANYID", "1", "ISACTIVE", "true") + "],\"additionals\":[]}").Body;
            // The session was taken on the first call of this test, with the old password, and
            // stays in use after the change.
            var changed = Call("PUT", "user/password", "[" + Fields("OLDPASSWORD", Password, "NEWPASSWORD", "Andes.2713") + "]").Body;
            // Signing in with the new password proves the change took effect. The tuple's body is
            // discarded.
            var (status, _, token) = Login("atorres", "Andes.2713");
            // Sets the password back before any assertion can throw.
            var back = Call("PUT", "user/password", "[" + Fields("OLDPASSWORD", "Andes.2713", "NEWPASSWORD", Password) + "]").Body;

            Assert.Contains("\"userName\":\"atorres\"", detail);
            Assert.Contains("\"companyId\":1", detail);
            Assert.Contains("\"name\":\"Mesa de servicio TI\"", projects);
            Assert.DoesNotContain("Recursos humanos", projects);
            Assert.Equal("true", update);
            // Reads the profile again so the new phone is checked as stored, not as the update
            // answered it.
            Assert.Contains("\"phone1\":\"6015550113\"", Call("GET", "user/3").Body);
            Assert.Equal("true", changed);
            Assert.Equal(HttpStatusCode.OK, status);
            Assert.NotEmpty(token);
            Assert.Equal("true", back);
        }

        [Fact]
        public void SurveysPendingForTheClient()
        {
            var surveys = Call("GET", "user/3/survey/list").Body;
            var pending = Call("GET", "item/2/Incident/hassurvey").Body;

            Assert.Contains("\"ConceptItemId\":2", surveys);
            Assert.Equal("true", pending);
        }

        [Fact]
        public void CatalogsStateReasonsAndModelStates()
        {
            var catalog = Call("GET", "catalog/CITY").Body;
            var reasons = Call("GET", "state/1/reasons").Body;
            // Asks for the states that model 10 allows after state 1.
            var next = Call("GET", "model/10/Incident/states?stateId=1").Body;
            // Unlike the previous line, this asks for the user states of a Change model, and the
            // test expects the closed state to be marked final.
            var final = Call("GET", "model/11/Change/userStates").Body;

            Assert.Contains("\"field\":\"BOGOTÁ\",\"value\":\"1\"", catalog);
            Assert.Contains("\"name\":\"Reported by phone\"", reasons);
            Assert.Contains("\"name\":\"En progreso\"", next);
            Assert.Contains("\"name\":\"Cerrado\"", final);
            Assert.Contains("\"isFinal\":true", final);
        }

        [Fact]
        public void ServicesFoldersAndCategories()
        {
            var service = Call("GET", "service/1?language=Esp").Body;
            var categories = Call("GET", "service/1/categories").Body;
            var folder = Call("GET", "folder/1/services").Body;
            var hierarchy = Call("GET", "category/2/hierarchy").Body;
            var types = Call("GET", "category/5/enabled/itemtypes").Body;

            Assert.Contains("\"name\":\"Correo electrónico\"", service);
            Assert.Contains("\"slaName\":\"ANS Plata 8h\"", service);
            Assert.Contains("\"name\":\"Buzón lleno\"", categories);
            Assert.Contains("\"name\":\"Red corporativa\"", folder);
            // The C# text is Correo\/Buzón lleno, because the JSON answer escapes the slash in the
            // category path.
            Assert.Contains("Correo\\/Buzón lleno", hierarchy);
            Assert.Contains("\"name\":\"Change\",\"script\":\"notify('comite');\"", types);
        }

        [Fact]
        public void ProjectFoldersCategoriesAndStates()
        {
            var folders = Call("GET", "project/1/folders").Body;
            var categories = Call("GET", "project/1/Incident/category/list").Body;
            var states = Call("GET", "project/1/Incident/status").Body;
            var withServices = Call("GET", "project/1/folders/services?language=Esp").Body;

            Assert.Contains("\"name\":\"Comunicaciones\"", folders);
            Assert.DoesNotContain("Facilities", folders);
            Assert.Contains("\"name\":\"Software\"", categories);
            Assert.Contains("\"backgroundColor\":\"#3366FF\"", states);
            Assert.Contains("\"isFolder\":true", withServices);
        }

        [Fact]
        public void ServicesTheClientMayUse()
        {
            var (status, body) = Call("GET", "project/1/services");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"name\":\"Correo electrónico\"", body);
        }

        [Fact]
        public void NewsOfProjectsAndUserAndActiveBanners()
        {
            var ofProject = Call("GET", "project/2/news").Body;
            var ofUser = Call("GET", "project/user/3/news").Body;
            var all = Call("GET", "project/news").Body;
            // The banners are asked for by posting the list of project ids. The test expects only
            // some of the texts to come back as active.
            var banners = Call("POST", "project/banners", "{\"projects\":[{\"id\":1},{\"id\":2}]}").Body;

            Assert.Contains("\"title\":\"Vacaciones colectivas\"", ofProject);
            Assert.Contains("\"title\":\"Mantenimiento del correo\"", ofUser);
            Assert.Contains("\"title\":\"Mantenimiento del correo\"", all);
            Assert.Contains("Bienvenido a la mesa de servicio", banners);
            Assert.DoesNotContain("Califique", banners);
        }

        [Fact]
        public void CiCardsOfAProjectAndOfACi()
        {
            var ofProject = Call("GET", "project/2/ci/search?filter=correo").Body;
            // An empty criteria still answers a non-empty data array.
            var ofCi = Call("GET", "ci/1/search?projectId=1&type=1&criteria=").Body;

            Assert.Contains("\"name\":\"Correo corporativo\"", ofProject);
            Assert.Contains("\"data\":[{", ofCi);
        }

        [Fact]
        public void ArticleVisitsRatingFavouritesAndLists()
        {
            // article 3 gets the visit and the rating; the seeded counts of the other articles stay
            var visits = Hits(Call("GET", "article/3?addHit=true").Body);
            // With addHit=false the article is read without counting. The test expects it to show
            // one hit more than the earlier read, whose answer showed the count before its own
            // hit.
            var visited = Hits(Call("GET", "article/3?addHit=false").Body);
            // Rate 2 is in the accepted range, unlike rate 9 in the mistakes test. The answer is
            // the bare JSON literal true.
            var rated = Call("POST", "article/rate", "{\"id\":3,\"rate\":2,\"comment\":\"Incompleto\"}").Body;
            // The favourite is added here and removed two lines below, before the assertions, so
            // the user's favourites end as they began.
            Call("POST", "article/3/favorite", "{}");
            var favourites = Call("GET", "article/FAVORITEBYUSER/public/list?project=&category=").Body;
            Call("DELETE", "article/3/favorite");

            // Article 3 is expected in project 2's most visited list.
            var mostVisited = Call("GET", "article/MOSTVISITEDBYPROJECT/public/list?project=2&category=").Body;
            // Keeps status and body, because both are asserted: a 200 with an empty array.
            var files = Call("GET", "article/1/file/list");

            Assert.Equal(visits + 1, visited);
            Assert.Equal("true", rated);
            // The seeded article had no rating, so a single rate of 2 makes ratingTotal 2.
            Assert.Contains("\"ratingTotal\":2", Call("GET", "article/3?addHit=false").Body);
            Assert.Contains("\"identifier\":\"KB-3\"", favourites);
            // Reads the favourites again after the DELETE to show the removal.
            Assert.DoesNotContain("KB-3", Call("GET", "article/FAVORITEBYUSER/public/list?project=&category=").Body);
            Assert.Contains("\"identifier\":\"KB-3\"", mostVisited);
            Assert.Equal(HttpStatusCode.OK, files.Status);
            Assert.Equal("[]", files.Body);
        }

        [Fact]
        public void ArticleTypesSearchAndRelatedArticles()
        {
            var types = Call("GET", "article/types").Body;
            // The search is limited to project 1 and one page of up to 10 results from index 0.
            var search = Call("POST", "article/list", "{\"projects\":[{\"id\":1}],\"search\":\"vlan\",\"pageSize\":10,\"startIndex\":0}").Body;
            var related = Call("GET", "article/1/related/articles").Body;

            Assert.Contains("\"name\":\"Error conocido\"", types);
            Assert.Contains("\"identifier\":\"KB-2\"", search);
            Assert.DoesNotContain("KB-1", search);
            Assert.Contains("\"title\":\"Configurar VLAN en switch de núcleo\"", related);
        }

        [Fact]
        public void LookupValuesByLevelAndTheirHierarchy()
        {
            var all = Call("GET", "additionalsfields/3/type/Lookup/values?dataType=All&parentId=&catalogId=").Body;
            // Hierarchical with parentId=1 answers only the children of value 1, so a top-level
            // value such as Software is left out.
            var children = Call("GET", "additionalsfields/3/type/Lookup/values?dataType=Hierarchical&parentId=1&catalogId=").Body;
            var catalog = Call("GET", "additionalsfields/6/type/Combobox/values?dataType=All&parentId=&catalogId=1").Body;
            // Hierarchy paths join level names with a dot.
            var hierarchy = Call("GET", "additionalsfields/7/catalog/2/fieldType/TreeList/hierarchy").Body;

            Assert.Contains("\"name\":\"Software\"", all);
            Assert.Contains("\"name\":\"Disk failure\"", children);
            Assert.DoesNotContain("Software", children);
            Assert.Contains("\"name\":\"Cali\"", catalog);
            Assert.Contains("\"hierarchy\":\"Analista.Analista junior\"", hierarchy);
        }

        [Fact]
        public void AddedCaseIsListedUpdatedAndReadBack()
        {
            // The negative temporary id carries the same number as the subject marker, so each
            // test's case is set apart.
            var id = AddCase("Impresora sin tóner T1320", -1320);

            // The list filter looks for the marker text T1320 in project 1, item type 3.
            var listed = Call("POST", "item/list", "{\"projects\":[{\"project\":1}],\"types\":[{\"itemType\":3}],\"criteria\":[],\"filterText\":\"T1320\",\"pageSize\":10,\"startIndex\":0}").Body;
            // Updating from version 1 answers the new version, 2.
            var update = Call("PUT", "item/" + id + "/Incident", Update(1)).Body;
            var read = Call("GET", "item/" + id + "?languaje=Esp").Body;

            Assert.Contains("\"subject\":\"Impresora sin tóner T1320\"", listed);
            Assert.Contains("\"field\":\"ITEMVERSION\",\"value\":\"2\"", update);
            Assert.Contains("\"subject\":\"Impresora sin tóner T1320\"", read);
            Assert.Contains("\"customerId\":3", read);
            Assert.Contains("\"stateName\":\"En progreso\"", read);
        }

        /// <summary>
        /// The first update moves the case from version 1 to 2. Sending version 1 again is then
        /// stale and is answered with 400 and ItemBlocked.
        /// </summary>
        [Fact]
        public void CaseUpdateOnAStaleVersionIsRefused()
        {
            var id = AddCase("Version T1321", -1321);
            Call("PUT", "item/" + id + "/Incident", Update(1));

            var (status, body) = Call("PUT", "item/" + id + "/Incident", Update(1));

            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("ItemBlocked", body);
        }

        [Fact]
        public void NoteIsKeptAndTheHistoryShowsTheChanges()
        {
            var id = AddCase("Nota T1322", -1322);

            // The note body is HTML. The specialist history gives it back without tags in
            // descriptionNoHtml.
            var added = Call("POST", "item/" + id + "/Incident/note", "{\"description\":\"<p>Sigue sin tóner T1322</p>\",\"visible\":true}").Body;
            var history = Call("GET", "item/1/history/list?language=Esp").Body;

            // the client's history keeps the changes only: the note is read back in the specialist's
            Assert.Equal("true", added);
            // Read through site.Call with the full api/v9 path and consoleType=Specialist, not
            // through this class's Call.
            Assert.Contains("\"descriptionNoHtml\":\"Sigue sin tóner T1322\"", site.Call("GET", "api/v9/item/" + id + "/history/list?isClosed=false&consoleType=Specialist&language=ESP").Body);
            Assert.Contains("\"description\":\"Estado: Registrado > En progreso\"", history);
            Assert.DoesNotContain("\"actionName\":\"Nota\"", history);
        }

        [Fact]
        public void SimilarCasesAreCountedAndListed()
        {
            // The marker T1323 is in no other subject of this test, and the count of 1 below
            // expects this case to be the only match.
            AddCase("Escáner desconfigurado T1323", -1323);

            var count = Call("GET", "item/Incident/similars/count?filter=T1323&category=&ci=&project=1&service=").Body;
            // The list query also narrows by category 2 and service 1, the same ones Case uses.
            var list = Call("GET", "item/Incident/similars/list?filter=T1323&category=2&ci=&project=1&service=1").Body;

            Assert.Contains("\"count\":1", count);
            Assert.Contains("\"subject\":\"Escáner desconfigurado T1323\"", list);
        }

        [Fact]
        public void CaseFormFieldsCategoriesAndModels()
        {
            var fields = Call("GET", "item/interfacefield/list?itemType=Incident&state=1&isView=false&model=10&project=&language=Esp").Body;
            var additionals = Call("POST", "item/additionalfields", "{\"itemType\":\"Incident\",\"modelId\":10,\"stateId\":2}").Body;
            // Service 1 under item type Request offers categories other than the Incident ones
            // used elsewhere.
            var categories = Call("GET", "item/Request/services/1/categories?dataType=&parentId=").Body;
            var models = Call("GET", "item/Incident/category/2/models").Body;

            Assert.Contains("\"member\":\"subject\"", fields);
            Assert.Contains("\"name\":\"Business area\"", additionals);
            Assert.Contains("\"name\":\"Cuenta nueva\"", categories);
            Assert.DoesNotContain("Buzón lleno", categories);
            Assert.Contains("\"name\":\"Incidente estándar\"", models);
        }

        [Fact]
        public void ChangesOfTheClientsProject()
        {
            // The client's project 21 has changes, while project 1 answers a count of 0.
            var changes = Call("POST", "item/fsc/customer/list?project=21", "{}").Body;
            var none = Call("POST", "item/fsc/customer/list?project=1", "{}").Body;

            Assert.Contains("\"subject\":\"Actualizar firmware del firewall\"", changes);
            Assert.Contains("\"count\":0", none);
        }

        [Fact]
        public void FileAttachedToACaseIsListedAndDeleted()
        {
            var id = AddCase("Adjunto T1324", -1324);
            var attached = Attach(id, "pantalla-t1324.txt");
            var listed = Call("GET", "item/" + id + "/ServiceDesk/Case/files").Body;
            // The first pattern takes the innermost JSON object (no nested braces) that mentions
            // the file name. The second takes its id. For {"id":57,"name":"pantalla-t1324.txt"}
            // the result is "57".
            var fileId = Regex.Match(Regex.Match(listed, "\\{[^{}]*\"pantalla-t1324.txt\"[^{}]*\\}").Value, "\"id\":(\\d+)").Groups[1].Value;

            // The delete path puts the file id between the case id and the item type and upload
            // type.
            var deleted = Call("DELETE", "item/" + id + "/" + fileId + "/ServiceDesk/Case").Body;
            // A negative item id uploads for a case not saved yet. The site answers
            // FileUpdateToTempFolder for it.
            var temporary = Attach("-1325", "temporal-t1325.txt");

            Assert.Contains("\"result\":true", attached);
            Assert.Contains("\"description\":\"captura\"", listed);
            Assert.Equal("true", deleted);
            Assert.DoesNotContain("pantalla-t1324.txt", Call("GET", "item/" + id + "/ServiceDesk/Case/files").Body);
            Assert.Contains("\"info\":\"FileUpdateToTempFolder\"", temporary);
            // Removes the temporary upload by its negative item id and the concept Ticket, the
            // concept the form sent.
            Assert.Contains("\"return\":true", Call("DELETE", "file/temporary/itemId/-1325/concept/Ticket?field=").Body);
        }

        [Fact]
        public void WrongPasswordAndEndedSessionAreRefused()
        {
            // A wrong password is answered with 403 and InvalidUserOrPassword, and no
            // Authorization header, so the token is null.
            var (refused, body, token) = Login("atorres", "mala");
            // A separate session is opened so that logging it out leaves no other session of this
            // test in use.
            var (_, _, own) = Login("atorres", Password);

            var logout = SiteHost.Body(site.Post("service/api/v9/authentication/logout", "{}", own));
            // The logged-out token is refused with 403 and InvalidSession.
            var after = site.Get("service/api/v9/user/projects", own);

            Assert.Equal(HttpStatusCode.Forbidden, refused);
            Assert.Contains("InvalidUserOrPassword", body);
            Assert.Null(token);
            Assert.Equal("true", logout);
            Assert.Equal(HttpStatusCode.Forbidden, after.StatusCode);
            Assert.Contains("InvalidSession", SiteHost.Body(after));
        }

        [Fact]
        public void CustomerMistakesAreAnsweredWithTheirMessages()
        {
            Assert.Contains("InvalidapplicationCode", Call("GET", "setting/NOPE/list").Body);
            Assert.Contains("UserIdNotExist", Call("GET", "user/999").Body);
            Assert.Contains("InvalidDescriptionCatalog", Call("GET", "catalog/NOPE").Body);
            Assert.Contains("InvalidRate", Call("POST", "article/rate", "{\"id\":3,\"rate\":9}").Body);
            // A positive temporary id (4) is refused with InvalidTempItemId; the other tests use
            // negative ones.
            Assert.Contains("InvalidTempItemId", Call("POST", "item", Case("x", 4)).Body);
            // An item list without the projects array is refused.
            Assert.Contains("InvalidProjectsList", Call("POST", "item/list", "{\"types\":[{\"itemType\":3}]}").Body);
            // Temporary files sent with concept Ticket are deleted in the attach test, and concept
            // Item is refused here.
            Assert.Contains("InvalidConcept", Call("DELETE", "file/temporary/itemId/-4/concept/Item?field=").Body);
            // Language codes such as Esp are accepted elsewhere. "es" is answered with 400 and
            // Invalidlanguage in exceptionMessage.
            var (status, body) = Call("GET", "service/1?language=es");
            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Contains("\"exceptionMessage\":\"Invalidlanguage\"", body);
        }

        /// <summary>
        /// Takes the arguments two at a time as field name and value. Fields("A","1","B","2") gives
        /// {"field":"A","value":"1"},{"field":"B","value":"2"}. Integer division drops an odd last
        /// argument.
        /// </summary>
        private static string Fields(params string[] pairs) =>
            string.Join(",", Enumerable.Range(0, pairs.Length / 2).Select(i => "{\"field\":\"" + pairs[2 * i] + "\",\"value\":\"" + pairs[(2 * i) + 1] + "\"}"));

        /// <summary>
        /// An incident in project 1, service 1, category 2 and state 1. Customer and author are
        /// sent empty, yet the read-back test expects customerId 3.
        /// </summary>
        private static string Case(string subject, int tempId) =>
            "{\"dataElements\":[" + Fields("ITEMTYPEID", "Incident", "PROJECTID", "1", "SERVICEID", "1", "CATEGORYID", "2", "STATEID", "1", "SUBJECT", subject, "DESCRIPTION", "Piso 3", "TEMPITEMID", tempId.ToString(), "CUSTOMERID", string.Empty, "AUTHORID", string.Empty) + "],\"additionals\":[]}";

        /// <summary>
        /// A case update to state 2 ("En progreso") on the version given.
        /// </summary>
        private static string Update(int version) =>
            "{\"dataElements\":[" + Fields("CATEGORYID", "2", "STATEID", "2", "ITEMVERSION", version.ToString()) + "],\"additionals\":[]}";

        /// <summary>
        /// The "0" prefix makes a missing hitTotal parse as 0 instead of failing. A match of 17
        /// parses from "017" as 17.
        /// </summary>
        private static int Hits(string article) => int.Parse("0" + Regex.Match(article, "\"hitTotal\":(\\d+)").Groups[1].Value);

        /// <summary>
        /// The customer sign-in: the status, the body and the session from the Authorization header (null when none).
        /// </summary>
        private (HttpStatusCode Status, string Body, string Token) Login(string user, string password)
        {
            // The sign-in body is an array of field/value pairs. SERVERID 1 is the server listed
            // by setting/servers.
            var response = site.Post("service/api/v9/authentication/login", "[" + Fields("USERNAME", user, "PASSWORD", password, "SERVERID", "1") + "]");
            // Only the first Authorization header value is used as the session token.
            return (response.StatusCode, SiteHost.Body(response), response.Headers.TryGetValues("Authorization", out var values) ? values.First() : null);
        }

        /// <summary>
        /// Signs in at most once while a token is held. If sign-in answered no token, the field
        /// stays null and the next call tries again.
        /// </summary>
        private string Session() => session = session ?? Login("atorres", Password).Token;

        /// <summary>
        /// Sends under /service/api/v9 in this test's own atorres session.
        /// </summary>
        private (HttpStatusCode Status, string Body) Call(string method, string path, string json = null)
        {
            // Every path given to Call is relative to service/api/v9/ and carries the cached
            // session.
            var response = site.Send(method, "service/api/v9/" + path, json, Session());
            return (response.StatusCode, SiteHost.Body(response));
        }

        /// <summary>
        /// Adds an incident in project 1 as atorres; answers its id.
        /// </summary>
        private string AddCase(string subject, int tempId) =>
            Regex.Match(Call("POST", "item", Case(subject, tempId)).Body, "\"field\":\"ID\",\"value\":\"(\\d+)\"").Groups[1].Value;

        /// <summary>
        /// The portal's upload form for a case (a negative id: a case not saved yet); answers the body.
        /// </summary>
        private string Attach(string itemId, string name)
        {
            // The form names the item, its type, upload type and concept as text parts. The file
            // part is a short in-memory UTF-8 text under the given name.
            var form = new MultipartFormDataContent
            {
                { new StringContent("captura"), "Description" },
                { new StringContent(itemId), "FileItemId" },
                { new StringContent("ServiceDesk"), "FileItemType" },
                { new StringContent("Case"), "UploadType" },
                { new StringContent("Ticket"), "Concept" },
                { new StreamContent(new MemoryStream(Encoding.UTF8.GetBytes("captura de pantalla"))), "file", name },
            };
            // Posts the form with the same cached session and returns the answer body unparsed.
            return SiteHost.Body(site.Send(new HttpRequestMessage(HttpMethod.Post, "service/api/v9/file/attach") { Content = form }, Session()));
        }
    }
}
