/*
 * Drives the CI, component and model routes through the shared ShippedSite fixture. Most requests
 * go through the private Call helper with the specialist user it names. A few use site.Call
 * directly with its default session, which the summary marks as the CI integration of project 1
 * and which changes creation and listing. NewCi posts the body New builds and IdOf takes the first
 * id from the reply; Update builds PUT bodies; and BaseLineOf probes the compare route to find the
 * baseline an update kept. CIs get distinct names and serials so searches and lists find only
 * their own test's items.
 */
namespace Renlaza.Tests.Jobs
{
    using System.Net;
    using System.Text.RegularExpressions;
    using Renlaza.Tests.Rest;
    using Xunit;
    using static Renlaza.Tests.Rest.ShippedSite;

    /// <summary>
    /// CIs, components and models (/api/v9/ci, /api/v9/component, /api/v9/model). cruiz is a plain
    /// specialist; lgomez is also the CI integration of project 1, which changes AddCi and GetList.
    /// </summary>
    [Collection("shipped")]
    public class CisJobTests
    {
        /// <summary>
        /// Route prefix for CI routes. Components and models use their own prefixes written inline.
        /// </summary>
        private const string Ci = "api/v9/ci";

        /// <summary>
        /// Collection fixture shared with the other "shipped" tests. CIs and baselines created here
        /// stay in its store for later tests.
        /// </summary>
        private readonly ShippedSite site;

        public CisJobTests(ShippedSite site)
        {
            this.site = site;
        }

        [Fact]
        public void CreatedCiReadsBackWithItsResponsibleAndState()
        {
            // Arguments are name, serial, responsible user 2 and state 1. The expected names are
            // the seeded names for that user and for state 1 of category 10, which New always
            // uses.
            var id = NewCi("Alta-NAS", "AN-1", 2, 1);

            var (status, body) = Call("GET", Ci + "?id=" + id + "&language=ESP");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"id\":" + id + ",", body);
            Assert.Contains("\"name\":\"Alta-NAS\"", body);
            Assert.Contains("\"serial\":\"AN-1\"", body);
            Assert.Contains("\"responsibleName\":\"Carlos Ruiz\"", body);
            Assert.Contains("\"stateName\":\"Registrado\"", body);
        }

        [Fact]
        public void ListAndSearchFindTheNewCis()
        {
            // Both names share the prefix "Lst7", and both CIs are open. The router gets
            // responsible 3 and state 2, the NAS responsible 2 and state 1.
            var router = NewCi("Lst7-Router", "L7-R", 3, 2);
            var nas = NewCi("Lst7-Nas", "L7-N", 2, 1);

            var all = Call("POST", Ci + "/list", "{\"projects\":[{\"id\":1}],\"repository\":\"Opened\",\"search\":\"Lst7\"}").Body;
            // The lower-case "lst7-rou" finds "Lst7-Router" and not the NAS, so the search ignores
            // case and matches part of a name.
            var one = Call("POST", Ci + "/list", "{\"projects\":[{\"id\":1}],\"repository\":\"All\",\"search\":\"lst7-rou\"}").Body;
            // Paging with pageSize 1 from index 1, ordered by name ascending. "Lst7-Nas" sorts
            // before "Lst7-Router", so index 0 is the NAS and index 1 the router. count stays 2,
            // the number of matches, not the page length.
            var page = Call("POST", Ci + "/list", "{\"projects\":[{\"id\":1}],\"repository\":\"Opened\",\"search\":\"Lst7\",\"pageSize\":1,\"startIndex\":1,\"columnOrder\":\"Name\",\"orderType\":\"ASC\"}").Body;

            Assert.Contains("\"id\":" + router + ",", all);
            Assert.Contains("\"id\":" + nas + ",", all);
            Assert.Contains("\"name\":\"Lst7-Router\"", one);
            Assert.DoesNotContain("Lst7-Nas", one);
            Assert.Contains("\"count\":2", page);
            Assert.Contains("\"id\":" + router + ",", page);
            Assert.DoesNotContain("\"id\":" + nas + ",", page);
        }

        [Fact]
        public void IntegrationCreatesACiInItsProjectAndListsOnlyOpenOnes()
        {
            // The integration session sends no projectId, responsibleId, serial or stateId, but
            // does send interfaceId. The CI is still readable by the specialist, and its
            // responsible is the integration user. Without interfaceId, the same session gets
            // ForIntegrationInterfaceIdIsRequired (see the mistakes test).
            var created = site.Call("POST", Ci, "{\"tempItemId\":-9,\"consoleType\":\"ITSM\",\"name\":\"Integ-C\",\"interfaceId\":\"INV-77\",\"categoryId\":10,\"listAdditionalField\":[]}");
            var id = IdOf(created.Body);

            var read = Call("GET", Ci + "?id=" + id).Body;
            // For the integration session, an unknown repository is not an error: the list comes
            // back OK with only open CIs. The specialist gets Invalidrepository for the same body.
            var list = site.Call("POST", Ci + "/list", "{\"projects\":[{\"id\":1}],\"repository\":\"Bogus\"}");

            Assert.Equal(HttpStatusCode.OK, created.Status);
            Assert.Contains("\"name\":\"Integ-C\"", read);
            Assert.Contains("\"interfaceId\":\"INV-77\"", read);
            Assert.Contains("\"responsibleName\":\"Laura Gómez\"", read);
            Assert.Equal(HttpStatusCode.OK, list.Status);
            Assert.DoesNotContain("\"isClosed\":true", list.Body);
            Assert.Contains("\"id\":" + id + ",", list.Body);
        }

        [Fact]
        public void UpdatedCiReadsBackWithANewVersion()
        {
            var id = NewCi("Upd-NAS", "UP-1", 2, 1);

            // The full update moves the CI to responsible 3 and state 2 and adds a description.
            // One update is expected to leave version 2.
            var (status, body) = Call("PUT", Ci + "/" + id, Update("Upd-NAS2", string.Empty));
            var read = Call("GET", Ci + "?id=" + id).Body;

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"result\":true", body);
            Assert.Contains("\"name\":\"Upd-NAS2\"", read);
            Assert.Contains("\"description\":\"NAS renovado\"", read);
            Assert.Contains("\"responsibleName\":\"Ana Torres\"", read);
            Assert.Contains("\"stateName\":\"En progreso\"", read);
            Assert.Contains("\"version\":2", read);
        }

        [Fact]
        public void UpdateNeedsOnlyTheRequiredFields()
        {
            var id = NewCi("Min-NAS", "MN-1", 2, 1);

            // With full false, description, price, residualValue, unit and usefulLife are left
            // out. The update still succeeds and still raises the version to 2.
            var itsm = Call("PUT", Ci + "/" + id, Update("Min-NAS2", string.Empty, false)).Body;
            var read = Call("GET", Ci + "?id=" + id).Body;

            Assert.Contains("\"result\":true", itsm);
            Assert.Contains("\"name\":\"Min-NAS2\"", read);
            Assert.Contains("\"version\":2", read);
        }

        [Fact]
        public void BaselineKeepsTheCiBeforeAnUpdateAndRestoresIt()
        {
            var id = NewCi("Base-NAS", "BS-1", 2, 1);
            // Exactly one update, so this CI has exactly one baseline for BaseLineOf to find.
            Call("PUT", Ci + "/" + id, Update("Base-NAS2", string.Empty));
            var baseLine = BaseLineOf(id);

            // Reading by baseLineId returns the CI as it was before the update, with its old name
            // and responsible.
            var kept = Call("GET", Ci + "?baseLineId=" + baseLine).Body;
            // compare lists each changed field with its new and old values, key order being
            // fieldName, fieldNewValue, fieldOldValue.
            var compare = Call("POST", Ci + "/compare", "{\"id\":" + id + ",\"baseLineId\":" + baseLine + "}").Body;
            // restore takes the baseline id in the route, not the CI id. Afterwards the CI reads
            // back with its pre-update name and responsible.
            var restore = Call("PUT", Ci + "/" + baseLine + "/restore", "{}").Body;
            var read = Call("GET", Ci + "?id=" + id).Body;

            Assert.Contains("\"name\":\"Base-NAS\"", kept);
            Assert.Contains("\"responsibleName\":\"Carlos Ruiz\"", kept);
            Assert.Contains("\"fieldName\":\"Name\",\"fieldNewValue\":\"Base-NAS2\",\"fieldOldValue\":\"Base-NAS\"", compare);
            Assert.Contains("\"result\":true", restore);
            Assert.Contains("\"name\":\"Base-NAS\"", read);
            Assert.Contains("\"responsibleName\":\"Carlos Ruiz\"", read);
        }

        [Fact]
        public void CiIsReassignedInactivatedReopenedAndActivated()
        {
            var id = NewCi("Life-NAS", "LF-1", 2, 1);
            // The update sets a checkOutDate so that the later steps can show it being cleared.
            Call("PUT", Ci + "/" + id, Update("Life-NAS", ",\"checkOutDate\":1704067200000"));

            // Reassigning to user 5 changes only the responsible. The read that follows still
            // shows the checkOutDate.
            var reassign = Call("PUT", Ci + "/" + id + "/responsible/5/reasign", "{}").Body;
            var responsible = Call("GET", Ci + "?id=" + id).Body;
            var inactive = Call("PUT", Ci + "/" + id + "/inactive", "{}").Body;
            // An inactivated CI is listed in the Closed repository, and after reopening it is
            // listed under Opened.
            var closed = Call("POST", Ci + "/list", "{\"projects\":[{\"id\":1}],\"repository\":\"Closed\",\"search\":\"Life-NAS\"}").Body;
            var open = Call("PUT", Ci + "/" + id + "/open", "{}").Body;
            var opened = Call("POST", Ci + "/list", "{\"projects\":[{\"id\":1}],\"repository\":\"Opened\",\"search\":\"Life-NAS\"}").Body;
            var active = Call("PUT", Ci + "/" + id + "/active", "{}").Body;
            // After inactivate, reopen and activate, checkOutDate reads back null. The test does
            // not tell which of these steps clears it.
            var read = Call("GET", Ci + "?id=" + id).Body;

            Assert.Contains("\"result\":true", reassign);
            Assert.Contains("\"responsibleName\":\"Marta Rojas\"", responsible);
            Assert.Contains("\"checkOutDate\":1704067200000", responsible);
            Assert.Contains("\"result\":true", inactive);
            Assert.Contains("\"id\":" + id + ",", closed);
            Assert.Contains("\"result\":true", open);
            Assert.Contains("\"id\":" + id + ",", opened);
            Assert.Contains("\"result\":true", active);
            Assert.Contains("\"checkOutDate\":null", read);
        }

        [Fact]
        public void ClonedCiCopiesTheOriginalAndCanBeDeleted()
        {
            var id = NewCi("Orig-NAS", "OR-1", 2, 1);

            // The clone gets a new name in project 1 and a new id. Serial and category are copied
            // from the original.
            var clone = IdOf(Call("PUT", Ci + "/" + id + "/clone", "{\"name\":\"Clon-NAS\",\"projectId\":1}").Body);
            var read = Call("GET", Ci + "?id=" + clone).Body;
            // DELETE here carries a JSON body with projectId.
            var delete = Call("DELETE", Ci + "/" + clone, "{\"projectId\":1}").Body;
            // A deleted CI id is answered BadRequest with exceptionMessage InvalidCiId, the shape
            // AssertError is given codes for.
            var gone = Call("GET", Ci + "?id=" + clone);

            Assert.NotEqual(id, clone);
            Assert.Contains("\"name\":\"Clon-NAS\"", read);
            Assert.Contains("\"serial\":\"OR-1\"", read);
            Assert.Contains("\"categoryId\":10", read);
            Assert.Contains("\"result\":true", delete);
            Assert.Equal(HttpStatusCode.BadRequest, gone.Status);
            Assert.Contains("\"exceptionMessage\":\"InvalidCiId\"", gone.Body);
        }

        [Fact]
        public void ComponentsAreAddedListedUpdatedAndDeleted()
        {
            var id = NewCi("Comp-NAS", "CP-1", 2, 1);
            // Components are created under the CI, and IdOf takes each new id. The RAM has no
            // description.
            var disk = IdOf(Call("POST", Ci + "/" + id + "/components", "{\"name\":\"Disco 4TB\",\"description\":\"bahia 2\",\"categoryId\":5}").Body);
            var ram = IdOf(Call("POST", Ci + "/" + id + "/components", "{\"name\":\"RAM 32GB\",\"categoryId\":3}").Body);

            var listed = Call("GET", Ci + "/" + id + "/components").Body;
            var update = Call("PUT", "api/v9/component/" + disk, "{\"name\":\"Disco 8TB\",\"description\":\"bahia 3\",\"categoryId\":6}").Body;
            var delete = Call("DELETE", "api/v9/component/" + ram).Body;
            var after = Call("GET", Ci + "/" + id + "/components").Body;

            Assert.Contains("\"count\":2", listed);
            // In the reply, id comes directly before name, so this pair pins both together.
            Assert.Contains("\"id\":" + disk + ",\"name\":\"Disco 4TB\"", listed);
            Assert.Contains("\"description\":\"bahia 2\"", listed);
            Assert.Contains("\"id\":" + ram + ",\"name\":\"RAM 32GB\"", listed);
            // Every listed component must have a resolved category name, here from categories 5
            // and 3.
            Assert.DoesNotContain("\"categoryName\":null", listed);
            Assert.Contains("\"result\":true", update);
            Assert.Contains("\"result\":true", delete);
            Assert.Contains("\"count\":1", after);
            // After the update, description sits directly before id. This checks both the new
            // description and the new name on the same component.
            Assert.Contains("\"description\":\"bahia 3\",\"id\":" + disk + ",\"name\":\"Disco 8TB\"", after);
        }

        [Fact]
        public void UsersAreAssociatedWithACiAndDisassociated()
        {
            var id = NewCi("Users-PC", "US-1", 2, 1);
            // Users 3 and 4 are linked to the CI with empty bodies. The list below is read through
            // project 1 and matched by the users' email prefixes.
            Call("POST", Ci + "/" + id + "/users/3", "{}");
            Call("POST", Ci + "/" + id + "/users/4", "{}");

            var both = Call("GET", Ci + "/" + id + "/projects/1/users").Body;
            // Removing user 3 leaves user 4 linked, so the count drops from 2 to 1.
            var disassociate = Call("DELETE", Ci + "/" + id + "/users/3").Body;
            var one = Call("GET", Ci + "/" + id + "/projects/1/users").Body;

            Assert.Contains("\"count\":2", both);
            Assert.Contains("atorres@", both);
            Assert.Contains("pdiaz@", both);
            Assert.Contains("\"result\":true", disassociate);
            Assert.Contains("\"count\":1", one);
            Assert.DoesNotContain("atorres@", one);
        }

        [Fact]
        public void NoteOnACiShowsInItsHistory()
        {
            var id = NewCi("Note-PC", "NT-1", 2, 1);

            var note = Call("POST", Ci + "/" + id + "/note", "{\"description\":\"<p>Cambio de disco</p>\",\"visible\":true}").Body;
            // The history query carries isClosed, consoleType and language. The note's words must
            // appear in it.
            var history = Call("GET", Ci + "/" + id + "/history/list?isClosed=false&consoleType=Specialist&language=ESP").Body;

            Assert.Contains("\"result\":true", note);
            Assert.Contains("Cambio de disco", history);
        }

        [Fact]
        public void CisAreRelatedListedBothWaysAndUnrelated()
        {
            var a = NewCi("Rel-NAS", "RL-1", 2, 1);
            var b = NewCi("Rel-Router", "RL-2", 3, 2);

            // Search for CIs that CI a could relate to, in project 1 under cause 2. B is found
            // before the relation exists and not after it, so CIs already related drop out.
            var search = Call("GET", Ci + "/" + a + "/project/1/cause/2/search?criteria=rel-rou").Body;
            var relate = Call("POST", Ci + "/" + a + "/relation", "{\"relatedItemType\":\"Ci\",\"relatedItemId\":" + b + ",\"relationTypeId\":2,\"typeIsReverse\":\"false\"}").Body;
            var searchAfter = Call("GET", Ci + "/" + a + "/project/1/cause/2/search?criteria=rel-rou").Body;
            var children = Call("GET", Ci + "/" + a + "/Ci/relations/list?relatedItemType=Ci&repository=All").Body;
            // Read from b's side with isReverse=true, type 2 shows a as its parent. The item type
            // is given here as the number 54, the same value New sends as "type".
            var parents = Call("GET", Ci + "/" + b + "/Ci/relations/list?relatedItemType=54&repository=All&relationTypeId=2&isReverse=true").Body;
            // The delete repeats relation type 2 and the forward direction used when relating.
            var delete = Call("DELETE", Ci + "/" + a + "/Ci/" + b + "/relation?relationTypeId=2&isReverse=false").Body;
            var after = Call("GET", Ci + "/" + a + "/Ci/relations/list?relatedItemType=54&repository=All").Body;

            Assert.Contains("\"id\":" + b + ",\"name\":\"Rel-Router\"", search);
            Assert.Contains("\"result\":true", relate);
            Assert.DoesNotContain("\"id\":" + b + ",", searchAfter);
            Assert.Contains("\"name\":\"Rel-Router\"", children);
            Assert.Contains("\"name\":\"Rel-NAS\"", parents);
            Assert.Contains("\"result\":true", delete);
            Assert.DoesNotContain("Rel-Router", after);
        }

        [Fact]
        public void RelationTypesCausesAndGraphUrlAreOffered()
        {
            var id = NewCi("Graph-NAS", "GR-1", 2, 1);
            // Relates to seeded CI 2 so the graph URL is asked for a CI that has at least one
            // edge.
            Call("POST", Ci + "/" + id + "/relation", "{\"relatedItemType\":\"Ci\",\"relatedItemId\":2,\"relationTypeId\":2,\"typeIsReverse\":\"false\"}");

            // The relation type list is expected to include id 54, and the cause list to include
            // cause 2, which the search above uses.
            var types = Call("GET", Ci + "/relate/type/list?language=ESP");
            var causes = Call("GET", Ci + "/Ci/relations/causes?language=ESP").Body;
            var graph = Call("GET", Ci + "/" + id + "/itemtype/Ci/relateditemType/Ci/graphurl").Body;

            Assert.Equal(HttpStatusCode.OK, types.Status);
            Assert.Contains("\"id\":54", types.Body);
            Assert.Contains("\"id\":2", causes);
            Assert.Contains("CIGraph", graph);
        }

        [Fact]
        public void ContractsToRelateAreSearchedAndRelated()
        {
            var id = NewCi("Doc-NAS", "DC-1", 2, 1);

            // A contract relation needs no relationTypeId. It is read back through the Document
            // relations list.
            var relate = Call("POST", Ci + "/" + id + "/relation", "{\"relatedItemType\":\"Contract\",\"relatedItemId\":1}").Body;
            var listed = Call("GET", Ci + "/" + id + "/Document/relations/list?repository=All").Body;
            // Contract search with empty criteria in project 1 is expected to offer one seeded
            // contract and not another.
            var search = Call("GET", Ci + "/" + id + "/Contract/search?projectId=1&criteria=").Body;

            Assert.Contains("\"result\":true", relate);
            Assert.Contains("Contrato de soporte", listed);
            Assert.Contains("Arriendo", search);
            Assert.DoesNotContain("Soporte servidores", search);
        }

        [Fact]
        public void CiFormFieldsCarryTheCisValues()
        {
            // String field 1 (fieldType 9) is set at creation. Both reads below must return the
            // same stored value.
            var id = NewCi("Field-NAS", "FD-1", 2, 1, "{\"fieldId\":1,\"fieldType\":9,\"stringValue\":\"Finanzas-F\"}");

            // The same value is reachable by CI category with a ciId query and by model with a
            // POST body. The model read uses modelId 10, stateId 1 and the ITSM console.
            var byCategory = Call("GET", Ci + "/category/10/additionalfields?ciId=" + id).Body;
            var byModel = Call("POST", Ci + "/additionalfields", "{\"id\":" + id + ",\"modelId\":10,\"consoleType\":\"ITSM\",\"stateId\":1}").Body;

            Assert.Contains("\"name\":\"Business area\"", byCategory);
            Assert.Contains("\"stringValue\":\"Finanzas-F\"", byCategory);
            Assert.Contains("\"itemId\":" + id, byCategory);
            Assert.Contains("\"stringValue\":\"Finanzas-F\"", byModel);
        }

        [Fact]
        public void CiCategoriesAndTheirStatesAreListed()
        {
            var categories = Call("GET", Ci + "/categories").Body;
            var states = Call("GET", Ci + "/category/10/states").Body;
            // initialState=5 asks for the states that can follow state 5 in category 20, not all
            // of that category's states.
            var following = Call("GET", Ci + "/category/20/states?initialState=5").Body;

            Assert.Contains("\"name\":\"Servidor\"", categories);
            Assert.Contains("\"name\":\"Switch\"", categories);
            Assert.Contains("\"name\":\"Registrado\"", states);
            Assert.Contains("\"name\":\"Evento abierto\"", following);
        }

        [Fact]
        public void DepreciationSpreadsThePriceOverTheUsefulLife()
        {
            var id = NewCi("Dep-NAS", "DP-1", 2, 1);

            // New sends price 3600, residual value 0 and a useful life of 3. Annual gives 3 rows
            // of 3600 / 3 = 1200, and the last row has book value 0 and total 3600. Monthly gives
            // 3 × 12 = 36 rows of 3600 / 36 = 100, and the first row has total 100 and book value
            // 3600 − 100 = 3500. "annual" and "Monthly" are both accepted despite the different
            // case.
            var annual = Call("POST", Ci + "/" + id + "/depreciation", "{\"period\":\"annual\"}").Body;
            var monthly = Call("POST", Ci + "/" + id + "/depreciation", "{\"period\":\"Monthly\"}").Body;

            Assert.Contains("\"count\":3", annual);
            Assert.Contains("\"Value\":1200,\"ValueBook\":0,\"ValueTotal\":3600", annual);
            Assert.Contains("\"count\":36", monthly);
            Assert.Contains("\"Value\":100,\"ValueBook\":3500,\"ValueTotal\":100", monthly);
        }

        [Fact]
        public void QrCodeAndPcBrowserUrlAreGiven()
        {
            // The QR body sends assetTag and serial as numbers, while New sends serial as a
            // string. The reply is expected to be an object whose first key is the image text.
            var qr = Call("POST", Ci + "/QR", "{\"name\":\"QR-NAS\",\"responsibleId\":2,\"assetTag\":7,\"serial\":9,\"impactId\":1}");
            var url = Call("GET", Ci + "/1/integration/url").Body;

            Assert.Equal(HttpStatusCode.OK, qr.Status);
            Assert.StartsWith("{\"image\":\"Qk", qr.Body);
            Assert.Contains("\"name\":\"Inventario de red\"", url);
            Assert.Contains("\"url\":\"http", url);
        }

        [Fact]
        public void CiFilesAndImageAreRead()
        {
            var id = NewCi("File-NAS", "FL-1", 2, 1);

            // A new CI has no Case files. Seeded CI 2 has an image, so its reply is not an empty
            // object.
            var files = Call("GET", Ci + "/" + id + "/type/Ci/files?uploadType=Case");
            var image = Call("GET", Ci + "/image/2");

            Assert.Equal(HttpStatusCode.OK, files.Status);
            Assert.Contains("\"count\":0", files.Body);
            Assert.Equal(HttpStatusCode.OK, image.Status);
            Assert.NotEqual("{}", image.Body);
        }

        [Fact]
        public void ModelsOfATypeWithTheirProfilesStatesAndFields()
        {
            // Models of the Incident type only: a change model name must not appear.
            var models = Call("GET", "api/v9/model/Incident/list").Body;
            var profiles = Call("GET", "api/v9/model/3/type/Change/profiles/list").Body;
            var initial = Call("GET", "api/v9/model/10/Incident/states").Body;
            // Without stateId, the route gives the model's starting states. With stateId=1, it
            // gives the states that may follow state 1.
            var next = Call("GET", "api/v9/model/10/Incident/states?stateId=1").Body;
            // The interface fields for model 10 as a Request in the ITSM console. The mandatory
            // key sits right before member.
            var fields = Call("GET", "api/v9/model/10/interfacefield?itemType=Request&consoleType=ITSM&isView=false&language=ESP").Body;

            Assert.Contains("\"name\":\"Incidente mayor\"", models);
            Assert.DoesNotContain("Cambio", models);
            Assert.Contains("\"count\":1", profiles);
            Assert.Contains("Coordinador", profiles);
            Assert.Contains("\"name\":\"Registrado\"", initial);
            Assert.Contains("\"name\":\"En progreso\"", next);
            Assert.Contains("\"name\":\"Pendiente\"", next);
            Assert.Contains("\"mandatory\":true,\"member\":\"subject\"", fields);
        }

        [Fact]
        public void ModelRiskIsReadAndEvaluatedFromTheAnswers()
        {
            var risk = Call("GET", "api/v9/model/11/status/3/risk").Body;
            // Item 9's answers to questions 1 and 2 are swapped between the two calls. One order
            // gives risk level 3 and the other level 1, so the answers carry different weights.
            var high = Call("POST", "api/v9/model/11/risk/level?language=ESP", "{\"stateId\":3,\"listAnswer\":[{\"itemId\":9,\"questionId\":1,\"response\":1},{\"itemId\":9,\"questionId\":2,\"response\":0}]}").Body;
            var low = Call("POST", "api/v9/model/11/risk/level?language=ESP", "{\"stateId\":3,\"listAnswer\":[{\"itemId\":9,\"questionId\":1,\"response\":0},{\"itemId\":9,\"questionId\":2,\"response\":1}]}").Body;

            Assert.Contains("\"name\":\"Change risk\"", risk);
            Assert.Contains("\"lowRange\":3", risk);
            Assert.Contains("\"highRange\":8", risk);
            Assert.Contains("\"id\":3", high);
            Assert.Contains("\"id\":1", low);
        }

        [Fact]
        public void CiMistakesAreAnsweredWithTheCodesOwnMessage()
        {
            // An existing CI for the routes below that need a valid id.
            var id = NewCi("Err-NAS", "ER-1", 2, 1);

            AssertError("nameIsRequired", Call("POST", Ci, New(string.Empty, "X", 2, 1, string.Empty)));
            AssertError("InvalidTempItemId", Call("POST", Ci, New("x", "X", 2, 1, string.Empty).Replace("\"tempItemId\":-1", "\"tempItemId\":3")));
            // The same valid body that works for the specialist fails for the integration session
            // because it has no interfaceId.
            AssertError("ForIntegrationInterfaceIdIsRequired", site.Call("POST", Ci, New("x", "X", 2, 1, string.Empty)));
            AssertError("InvalidCiId", Call("GET", Ci + "?id=99999"));
            // Replace depends on Update writing exactly "\"type\":54". Type 3 is then rejected as
            // an item type for CI updates.
            AssertError("InvalidItemType", Call("PUT", Ci + "/" + id, Update("x", string.Empty).Replace("\"type\":54", "\"type\":3")));
            AssertError("InvalidDepreciationPeriod", Call("POST", Ci + "/" + id + "/depreciation", "{\"period\":\"weekly\"}"));
            AssertError("Invalidrepository", Call("POST", Ci + "/list", "{\"projects\":[{\"id\":1}],\"repository\":\"Bogus\"}"));
            AssertError("NameIsRequired", Call("POST", Ci + "/" + id + "/components", "{\"description\":\"sin nombre\",\"categoryId\":5}"));
            // User 999 is assumed not to exist, so linking it is answered InvalidUserId.
            AssertError("InvalidUserId", Call("POST", Ci + "/" + id + "/users/999", "{}"));
            AssertError("InvalidRelationCauseId", Call("GET", Ci + "/" + id + "/project/1/cause/0/search"));
            AssertError("InvalidItemType", Call("GET", "api/v9/model/Bogus/list"));
            // stateId 0 is rejected before any answers are scored, even with an empty answer list.
            AssertError("InvalidStateId", Call("POST", "api/v9/model/11/risk/level?language=ESP", "{\"stateId\":0,\"listAnswer\":[]}"));
        }

        /// <summary>
        /// Takes the first "id" number in a body. Create and clone replies must carry the new id
        /// before any other id. If none is found, int.Parse throws on the empty group.
        /// </summary>
        private static int IdOf(string body) => int.Parse(Regex.Match(body, "\"id\":(\\d+)").Groups[1].Value);

        /// <summary>
        /// Create body with fixed category 10, project 1 and type 54. Price, residual value and
        /// useful life are strings, and they feed the depreciation test. Name and serial go in
        /// unescaped, and field must be a JSON object or empty.
        /// </summary>
        private static string New(string name, string serial, int responsible, int state, string field) =>
            "{\"tempItemId\":-1,\"consoleType\":\"ITSM\",\"name\":\"" + name + "\",\"serial\":\"" + serial + "\",\"categoryId\":10,\"responsibleId\":" + responsible
            + ",\"stateId\":" + state + ",\"projectId\":1,\"type\":54,\"price\":\"3600\",\"residualValue\":\"0\",\"usefulLife\":\"3\",\"acceptDate\":1704067200000,\"listAdditionalField\":[" + field + "]}";

        /// <summary>
        /// An update to responsible 3 in state 2 with every field the CI form sends; fewer when not full.
        /// </summary>
        private static string Update(string name, string more, bool full = true) =>
            "{\"consoleType\":\"ITSM\",\"name\":\"" + name + "\",\"categoryId\":10,\"responsibleId\":3,\"stateId\":2,\"type\":54"
            + (full ? ",\"description\":\"NAS renovado\",\"price\":\"3600\",\"residualValue\":\"0\",\"unit\":\"u\",\"usefulLife\":\"3\"" : string.Empty) + more + ",\"listAdditionalField\":[]}";

        /// <summary>
        /// Every helper call runs as the plain specialist user. The tests call site.Call directly
        /// only when they need the integration session.
        /// </summary>
        private (HttpStatusCode Status, string Body) Call(string method, string path, string json = null) => site.Call(method, path, json, "cruiz");

        /// <summary>
        /// Creates a CI as the specialist and returns its id.
        /// </summary>
        private int NewCi(string name, string serial, int responsible, int state, string field = "") =>
            IdOf(Call("POST", Ci, New(name, serial, responsible, state, field)).Body);

        /// <summary>
        /// The baseline the CI's one update kept: no route lists baselines, and comparing the CI with
        /// another CI's baseline fails.
        /// </summary>
        private int BaseLineOf(int id)
        {
            // Probing starts at 1 because baseline ids are not returned by any route. Baselines
            // from earlier tests sit in the same store, so this CI's baseline can be any later
            // number.
            var baseLine = 1;
            // Each probe is a full compare request, and only this CI's own baseline answers OK.
            // For example, if baselines 1 to 6 belong to other CIs, the seventh probe succeeds and
            // 7 is returned. If nothing answers below 100, the loop stops and 100 is returned.
            while (baseLine < 100 && Call("POST", Ci + "/compare", "{\"id\":" + id + ",\"baseLineId\":" + baseLine + "}").Status != HttpStatusCode.OK)
            {
                baseLine++;
            }

            return baseLine;
        }
    }
}
