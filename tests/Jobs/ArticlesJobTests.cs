/*
 * Drives the knowledge-base, additional-field and catalog routes through the shared ShippedSite
 * fixture and checks each JSON reply as raw text. Most tests first create their own articles with
 * NewArticle: New builds the create body, the body is posted, and the first "id" number is taken
 * from the reply. All tests share one site and its store, and the assembly runs its tests one at a
 * time. Each test therefore picks title words, categories or seeded ids that no other test reads,
 * so a list or a count never picks up another test's articles.
 */
namespace Renlaza.Tests.Jobs
{
    using System.Net;
    using System.Text.RegularExpressions;
    using Renlaza.Tests.Rest;
    using Xunit;
    using static Renlaza.Tests.Rest.ShippedSite;

    /// <summary>
    /// The knowledge base (/api/v9/article, /api/v9/category/{id}/article/list), catalogs and
    /// additional fields (/api/v9/catalog, /api/v9/additionalsfields). An article's category is its
    /// classId: tests that read a category's lists give their articles a category of their own.
    /// </summary>
    [Collection("shipped")]
    public class ArticlesJobTests
    {
        /// <summary>
        /// Route prefix with no leading slash. Tests append "/" + id or a sub-route, as in
        /// "api/v9/article/12/note".
        /// </summary>
        private const string Article = "api/v9/article";

        /// <summary>
        /// Prefix for the additional-field routes. The item type or field id follows it, as in
        /// Fields + "/Incident".
        /// </summary>
        private const string Fields = "api/v9/additionalsfields";

        /// <summary>
        /// Fixture that xUnit hands in for the "shipped" collection. Data written through it stays
        /// in its store for the later tests in the collection.
        /// </summary>
        private readonly ShippedSite site;

        public ArticlesJobTests(ShippedSite site)
        {
            this.site = site;
        }

        [Fact]
        public void CreatedArticleReadsBackWithItsNames()
        {
            // Project 1, public, category 3. New always sends groupId 1 and responsibleId 2, so
            // the expected group and responsible names are the seeded names for those ids. New
            // sends no author field, so the author name comes from the session that posted the
            // article.
            var id = NewArticle("Cambiar clave Wi-Fi", 1, true);

            var (status, body) = site.Call("GET", Article + "/" + id);

            Assert.Equal(HttpStatusCode.OK, status);
            // The trailing comma pins the whole number. Without it, "id":4 would also match
            // "id":41. The other id assertions in both files use the same pattern.
            Assert.Contains("\"id\":" + id + ",", body);
            Assert.Contains("\"title\":\"Cambiar clave Wi-Fi\"", body);
            // New builds the identifier as "KB-" + title, so this checks that the stored value is
            // echoed back unchanged.
            Assert.Contains("\"identifier\":\"KB-Cambiar clave Wi-Fi\"", body);
            Assert.Contains("\"groupName\":\"Soporte nivel 1\"", body);
            Assert.Contains("\"responsibleName\":\"Carlos Ruiz\"", body);
            Assert.Contains("\"authorName\":\"Laura Gómez\"", body);
        }

        [Fact]
        public void UpdatedArticleReadsBackAndKeepsWhatTheUpdateLeftOut()
        {
            // The article starts with date field 5 (fieldType 2) set to 1700000000000. The update
            // below changes the value to 1600000000000, so reading the new value shows that the
            // update replaced the stored one.
            var id = NewArticle("Impresora sin red", 1, true, 3, "{\"fieldId\":5,\"fieldType\":2,\"dateValue\":1700000000000}");

            // The PUT body has no content, identifier, groupId, responsibleId or classId. It does
            // carry listAdditionalField, which the update requires (see the
            // AdditionalFieldsIsRequired case in the mistakes test).
            var (status, body) = site.Call("PUT", Article + "/" + id, "{\"listAdditionalField\":[{\"fieldId\":5,\"fieldType\":2,\"dateValue\":1600000000000}],\"typeId\":20,\"stateId\":5,\"projectId\":1,\"consoleType\":\"Specialist\",\"title\":\"Impresora sin red v2\",\"description\":\"Pasos v2\",\"keyword\":\"red\",\"interfaceId\":\"\",\"isPublic\":true,\"public\":1}");
            var read = site.Call("GET", Article + "/" + id).Body;
            // Field values are read per item: id is the article, and modelId 20 and stateId 5
            // match the typeId and stateId that New sends.
            var fields = site.Call("POST", Article + "/additionalfields", "{\"consoleType\":\"Specialist\",\"id\":" + id + ",\"modelId\":20,\"stateId\":5}").Body;

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"result\":true", body);
            Assert.Contains("\"title\":\"Impresora sin red v2\"", read);
            Assert.Contains("\"description\":\"Pasos v2\"", read);
            // The content was only sent at creation. It still being there shows that a field left
            // out of an update keeps its stored value and is not blanked.
            Assert.Contains("\"content\":\"Contenido de Impresora sin red\"", read);
            Assert.Contains("\"dateValue\":1600000000000", fields);
            // itemId ties the returned value to this article and not to another article of the
            // same model.
            Assert.Contains("\"itemId\":" + id, fields);
        }

        [Fact]
        public void UpdateWithoutKeywordAndInterfaceIdKeepsTheStoredOnes()
        {
            // Project 2, private. The title has its own words so the read below cannot be confused
            // with another article.
            var id = NewArticle("Sin palabra clave", 2, false);

            // Only the required parts are sent. There is no keyword, interfaceId, description or
            // content, and the field list is empty but present.
            var update = site.Call("PUT", Article + "/" + id, "{\"listAdditionalField\":[],\"typeId\":20,\"stateId\":5,\"projectId\":2,\"consoleType\":\"Specialist\",\"title\":\"Sin palabra clave v2\",\"isPublic\":false}").Body;
            var read = site.Call("GET", Article + "/" + id).Body;

            Assert.Contains("\"result\":true", update);
            Assert.Contains("\"title\":\"Sin palabra clave v2\"", read);
            // "kb" is the keyword New sends for every article. Seeing it after the update proves
            // the missing keyword was kept, not cleared.
            Assert.Contains("\"keyword\":\"kb\"", read);
        }

        [Fact]
        public void VisitsAreCounted()
        {
            var id = NewArticle("Visitas", 1, true);

            // As cruiz: the articles lgomez visited are what another job lists.
            site.Call("GET", Article + "/" + id + "?addHit=true", null, "cruiz");
            // Two reads carry addHit=true, then a plain read comes after. The expected total of 2
            // means only the addHit reads were counted.
            site.Call("GET", Article + "/" + id + "?addHit=true", null, "cruiz");
            var body = site.Call("GET", Article + "/" + id, null, "cruiz").Body;

            Assert.Contains("\"hitTotal\":2", body);
        }

        [Fact]
        public void ListFindsArticlesByTextProjectAndPrivacy()
        {
            // Both titles contain the rare word "ñandú". One is public in project 1, the other
            // private in project 2, so each filter below should keep exactly one of them.
            var open = NewArticle("Lista ñandú pública", 1, true);
            var closed = NewArticle("Lista ñandú privada", 2, false);
            // Shared paging tail appended to each list body: the whole repository, the first ten
            // matches.
            const string Page = ",\"repository\":\"All\",\"pageSize\":10,\"startIndex\":0";

            // An empty projects list does not narrow by project. The text "ñandú púb" matches only
            // the public title, so the count is 1.
            var search = site.Call("POST", Article + "/list", "{\"consoleType\":\"UserConsole\",\"projects\":[],\"search\":\"ñandú púb\"" + Page + "}").Body;
            // Limiting the list to project 2 keeps only the private article, which lives there.
            var project = site.Call("POST", Article + "/list", "{\"consoleType\":\"UserConsole\",\"projects\":[{\"id\":2}],\"search\":\"ñandú\"" + Page + "}").Body;
            // With the B2B console, isPublic true and project 1, the list is expected to return
            // only the public article.
            var isPublic = site.Call("POST", Article + "/list", "{\"consoleType\":\"B2B\",\"isPublic\":true,\"projects\":[{\"id\":1}],\"search\":\"ñandú\"" + Page + "}").Body;

            Assert.Contains("\"count\":1", search);
            Assert.Contains("\"id\":" + open + ",", search);
            Assert.Contains("\"id\":" + closed + ",", project);
            Assert.DoesNotContain("\"id\":" + open + ",", project);
            Assert.Contains("\"id\":" + open + ",", isPublic);
            Assert.DoesNotContain("\"id\":" + closed + ",", isPublic);
        }

        [Fact]
        public void SpecialistConsoleListsPrivateArticles()
        {
            var id = NewArticle("Lista especialista tucán", 1, false);

            // With the Specialist console and isPublic false, the private article is listed.
            // "tucán" appears in no other title.
            var (status, body) = site.Call("POST", Article + "/list", "{\"consoleType\":\"Specialist\",\"isPublic\":false,\"projects\":[],\"search\":\"tucán\",\"repository\":\"All\",\"pageSize\":10,\"startIndex\":0}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"id\":" + id + ",", body);
        }

        [Fact]
        public void TopListsByProjectCategoryAndUser()
        {
            // Both articles use category 4 but sit in different projects. Each gets one counted
            // visit below, so both can show up in the most-visited list.
            var latest = NewArticle("Top por categoría", 1, true, 4);
            var other = NewArticle("Top otro proyecto", 2, true, 4);
            site.Call("GET", Article + "/" + latest + "?addHit=true", null, "cruiz");
            site.Call("GET", Article + "/" + other + "?addHit=true", null, "cruiz");

            // The project query keeps the project 2 article out of this list.
            var byProject = site.Call("GET", Article + "/LastAddedByProject/private/list?project=1").Body;
            // The category list spans projects, so both articles appear.
            var byCategory = site.Call("GET", Article + "/MostVisitedByCategory/public/list?category=4").Body;
            // Id 2 is not created by this test. The favorites list for the default session is
            // expected to contain that seeded article.
            var byUser = site.Call("GET", Article + "/FavoriteByUser/private/list").Body;

            Assert.Contains("\"id\":" + latest + ",", byProject);
            Assert.DoesNotContain("\"id\":" + other + ",", byProject);
            Assert.Contains("\"id\":" + latest + ",", byCategory);
            Assert.Contains("\"id\":" + other + ",", byCategory);
            Assert.Contains("\"id\":2,", byUser);
        }

        [Fact]
        public void CategoryListsItsArticlesByPrivacy()
        {
            // Category 5 is used only by this test. One article is public in project 1, the other
            // private in project 2.
            var open = NewArticle("Categoría pública", 1, true, 5);
            var closed = NewArticle("Categoría privada", 2, false, 5);

            // Privacy "private" returns both public and private articles of the category. "public"
            // drops the private one.
            var all = site.Call("POST", "api/v9/category/5/article/list", "{\"privacy\":\"private\",\"filter\":\"LastAddedByCategory\"}").Body;
            var onlyPublic = site.Call("POST", "api/v9/category/5/article/list", "{\"privacy\":\"public\",\"filter\":\"LastAddedByCategory\"}").Body;

            Assert.Contains("\"id\":" + open + ",", all);
            Assert.Contains("\"id\":" + closed + ",", all);
            Assert.Contains("\"id\":" + open + ",", onlyPublic);
            Assert.DoesNotContain("\"id\":" + closed + ",", onlyPublic);
        }

        [Fact]
        public void FoldersAreAssociatedAndDisassociated()
        {
            var id = NewArticle("Carpetas", 1, true);

            // Both folders are linked in one call. Folder ids are seeded, and both belong to
            // project 1 because the project 1 list below counts two.
            var associate = site.Call("POST", Article + "/" + id + "/associate/folders", "{\"folders\":[{\"folderId\":1},{\"folderId\":2}]}").Body;
            var both = site.Call("GET", Article + "/" + id + "/project/1/folders/associated").Body;
            var disassociate = site.Call("POST", Article + "/" + id + "/disassociate/folders", "{\"folders\":[{\"folderId\":1}]}").Body;
            var one = site.Call("GET", Article + "/" + id + "/project/1/folders/associated").Body;

            Assert.Contains("\"result\":true", associate);
            Assert.Contains("\"count\":2", both);
            Assert.Contains("\"name\":\"Laptops\"", both);
            Assert.Contains("\"result\":true", disassociate);
            Assert.Contains("\"count\":1", one);
            Assert.Contains("\"folderId\":2", one);
            // The comma keeps "folderId":1 from matching ids such as 12 that start with the same
            // digit.
            Assert.DoesNotContain("\"folderId\":1,", one);
        }

        [Fact]
        public void ArticlesAreRelatedToArticlesAndCisAndUnrelated()
        {
            var a = NewArticle("Relación A", 1, true);
            var b = NewArticle("Relación B", 1, true);

            // Relation type 4 links article a to article b. typeIsReverse is sent as the string
            // "false", and the delete below repeats the same type and direction in its query.
            var relate = site.Call("POST", Article + "/" + a + "/relation", "{\"relatedItemType\":\"Article\",\"relatedItemId\":" + b + ",\"relationTypeId\":4,\"typeIsReverse\":\"false\"}").Body;
            // Lists a's relations to articles. The expected relationTypeName is the seeded name of
            // type 4.
            var articles = site.Call("GET", Article + "/" + a + "/Article/relations/list?repository=All").Body;

            // Adds a link to the seeded CI 2, whose relations no other test reads.
            var relateCi = site.Call("POST", Article + "/" + a + "/relation", "{\"relatedItemType\":\"CI\",\"relatedItemId\":2,\"relationTypeId\":3}").Body;
            // The CI list resolves the related CI's seeded name, so the relation is stored with
            // the CI's id and item type.
            var cis = site.Call("GET", Article + "/" + a + "/CI/relations/list?repository=All").Body;
            // The relation is named by target type and id, relation type and direction. After
            // deleting it, b no longer appears in a's article relations.
            var delete = site.Call("DELETE", Article + "/" + a + "/Article/" + b + "/relation?relationTypeId=4&isReverse=false").Body;
            var after = site.Call("GET", Article + "/" + a + "/Article/relations/list?repository=All").Body;

            Assert.Contains("\"result\":true", relate);
            Assert.Contains("\"id\":" + b + ",", articles);
            Assert.Contains("\"relationTypeName\":\"Es ampliado por\"", articles);
            Assert.Contains("\"result\":true", relateCi);
            Assert.Contains("\"name\":\"SW-CORE-01\"", cis);
            Assert.Contains("\"result\":true", delete);
            Assert.DoesNotContain("\"id\":" + b + ",", after);
        }

        [Fact]
        public void ArticlesToRelateAreFoundByText()
        {
            var wanted = NewArticle("Buscar quetzal", 1, true);
            var from = NewArticle("Origen", 1, true);

            // Search for articles that could be related to "from". The filter text "quetzal"
            // matches only the title of "wanted".
            var (status, body) = site.Call("POST", Article + "/search", "{\"filter\":\"quetzal\",\"itemId\":" + from + ",\"itemType\":\"Article\",\"projectId\":1,\"relationTypeId\":4}");

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Contains("\"id\":" + wanted + ",", body);
            Assert.DoesNotContain("\"id\":" + from + ",", body);
        }

        [Fact]
        public void NoteOnAnArticleShowsInItsHistory()
        {
            var id = NewArticle("Con nota", 1, true);

            // The note text is HTML. The history check below looks only for its words, so it holds
            // whether the markup is kept or not.
            var note = site.Call("POST", Article + "/" + id + "/note", "{\"description\":\"<p>Probado en piso 3</p>\",\"visible\":true}").Body;
            // History needs a consoleType. Without one, the route answers consoleTypeIsRequired
            // (see the mistakes test).
            var history = site.Call("GET", Article + "/" + id + "/history/list?consoleType=Administrator").Body;

            Assert.Contains("\"result\":true", note);
            Assert.Contains("Probado en piso 3", history);
        }

        [Fact]
        public void VoteInTheOpenRoundIsRecordedOnce()
        {
            // lgomez's vote in the seeded round on article 40 (state 5); no other test reads that round.
            var pending = site.Call("GET", Article + "/40/states/5/pending/vote").Body;
            // Article 40 has a pending vote only in state 5. Asking about state 6 gives result
            // false.
            var otherState = site.Call("GET", Article + "/40/states/6/pending/vote").Body;

            var vote = site.Call("POST", Article + "/40/vote", "{\"stateId\":5,\"vote\":1,\"description\":\"De acuerdo\"}").Body;
            // After voting, the same round no longer shows a pending vote. A second vote is
            // answered with result false rather than an error, so each user votes once per round.
            var after = site.Call("GET", Article + "/40/states/5/pending/vote").Body;
            var again = site.Call("POST", Article + "/40/vote", "{\"stateId\":5,\"vote\":1,\"description\":\"Otra vez\"}").Body;

            Assert.Contains("\"result\":true", pending);
            Assert.Contains("\"result\":false", otherState);
            Assert.Contains("\"result\":true", vote);
            Assert.Contains("\"result\":false", after);
            Assert.Contains("\"result\":false", again);
        }

        [Fact]
        public void ArticleFilesAreListedWithTheirAuthor()
        {
            // Seeded article 3 has one Case file, and its author name is resolved from the
            // uploader.
            var stored = site.Call("GET", Article + "/3/files?uploadType=Case");
            // A freshly created article has no files, so the count is 0.
            var none = site.Call("GET", Article + "/" + NewArticle("Sin archivos", 1, true) + "/files?uploadType=Case").Body;

            Assert.Equal(HttpStatusCode.OK, stored.Status);
            Assert.Contains("\"count\":1", stored.Body);
            Assert.Contains("\"name\":\"sincronizacion-movil.pdf\"", stored.Body);
            Assert.Contains("\"userName\":\"Carlos Ruiz\"", stored.Body);
            Assert.Contains("\"count\":0", none);
        }

        [Fact]
        public void ReopenedArticleIsAmongTheOpenOnes()
        {
            var id = NewArticle("Reabrir kiwi", 1, true);

            // The reopen route takes an empty JSON body. The list below has no paging fields and
            // filters on the Opened repository.
            var open = site.Call("PUT", Article + "/" + id + "/open", "{}");
            var opened = site.Call("POST", Article + "/list", "{\"consoleType\":\"UserConsole\",\"projects\":[],\"search\":\"Reabrir kiwi\",\"repository\":\"Opened\"}").Body;

            Assert.Equal(HttpStatusCode.OK, open.Status);
            Assert.Contains("\"result\":true", open.Body);
            Assert.Contains("\"id\":" + id + ",", opened);
        }

        [Fact]
        public void DeletedArticleIsGone()
        {
            var id = NewArticle("Borrar", 1, true);

            var delete = site.Call("DELETE", Article + "/" + id).Body;
            var read = site.Call("GET", Article + "/" + id).Body;

            Assert.Contains("\"result\":true", delete);
            // Reading a deleted id still returns a body, but as an empty article with id 0 and
            // none of the old text. That is unlike CIs, where a deleted id answers InvalidCiId.
            Assert.Contains("\"id\":0,", read);
            Assert.DoesNotContain("Borrar", read);
        }

        [Fact]
        public void AdditionalFieldsOfAnItemTypeCarryTheirValues()
        {
            // Without an id, only the field definitions of model 10 come back. With id 100, the
            // values stored for that incident come back. Incident needs modelId, and leaving it
            // out gives RequestNeedsSomeArguments.
            var model = site.Call("POST", Fields + "/Incident", "{\"consoleType\":\"Specialist\",\"modelId\":10,\"stateId\":2}").Body;
            var incident = site.Call("POST", Fields + "/Incident", "{\"consoleType\":\"Specialist\",\"id\":100,\"modelId\":10,\"stateId\":2}").Body;
            // The User item type is keyed by projectId instead of modelId, with stateId 0 and user
            // 7.
            var user = site.Call("POST", Fields + "/User", "{\"consoleType\":\"Specialist\",\"id\":7,\"projectId\":1,\"stateId\":0}").Body;

            Assert.Contains("\"name\":\"Affected users\"", model);
            Assert.Contains("\"mandatory\":true", model);
            Assert.Contains("\"name\":\"Root cause\"", model);
            Assert.Contains("\"stringValue\":\"Finance\"", incident);
            Assert.Contains("\"intValue\":12", incident);
            Assert.Contains("\"name\":\"Office city\"", user);
            Assert.Contains("\"stringValue\":\"E-0007\"", user);
        }

        [Fact]
        public void LookupValuesAndTheirHierarchy()
        {
            // Lookup field 3 has three values. Two are parents, and the third, "Disk failure", is
            // the only child of parent 1, which the Child query returns.
            var all = site.Call("GET", Fields + "/3/type/Lookup/values?dataType=All").Body;
            var parents = site.Call("GET", Fields + "/3/type/Lookup/values?dataType=Parent").Body;
            var children = site.Call("GET", Fields + "/3/type/Lookup/values?dataType=Child&parentId=1").Body;
            // A LookupCatalog field takes its values from the catalog given by catalogId, here
            // catalog 2.
            var catalog = site.Call("GET", Fields + "/6/type/LookupCatalog/values?dataType=All&catalogId=2").Body;
            // A child's hierarchy joins its parent and its own name with a dot, as in
            // "Analista.Analista junior". A root value such as "Cali" has only its own name.
            var child = site.Call("GET", Fields + "/7/catalog/2/fieldType/TreeList/hierarchy").Body;
            var root = site.Call("GET", Fields + "/2/catalog/1/fieldType/List/hierarchy").Body;

            Assert.Contains("\"count\":3", all);
            Assert.Contains("\"count\":2", parents);
            // This adjacent pair relies on the reply writing hasChild directly before id. The
            // assertions in both files expect keys in alphabetical order.
            Assert.Contains("\"hasChild\":true,\"id\":1", parents);
            Assert.DoesNotContain("Disk failure", parents);
            Assert.Contains("\"count\":1", children);
            Assert.Contains("\"name\":\"Disk failure\"", children);
            Assert.Contains("\"name\":\"Analista junior\"", catalog);
            Assert.Contains("\"hierarchy\":\"Analista.Analista junior\"", child);
            Assert.Contains("\"hierarchy\":\"Cali\"", root);
        }

        [Fact]
        public void CatalogsAreReadInTheAskedLanguage()
        {
            // Without a language, CITY gives two entries. "charges" asked in "Ing" gives three,
            // including a child with order 3 under parent 3.
            var city = site.Call("GET", "api/v9/catalog/CITY").Body;
            var charges = site.Call("GET", "api/v9/catalog/charges?language=Ing").Body;

            Assert.Contains("\"count\":2", city);
            Assert.Contains("\"key\":\"BOG\",\"name\":\"Bogotá\"", city);
            Assert.Contains("\"count\":3", charges);
            Assert.Contains("\"name\":\"Analista junior\",\"order\":3,\"parentId\":3", charges);
        }

        [Fact]
        public void ArticleMistakesAreAnsweredWithTheCodesOwnMessage()
        {
            // An existing article for the routes below that need a valid id.
            var id = NewArticle("Errores", 1, true);

            // New builds a valid body, and Replace breaks one field. Replace matches New's exact
            // text, so if New's output changes these cases stop breaking anything and pass or fail
            // for other reasons.
            AssertError("InvalidDescriptionIsRequired", site.Call("POST", Article, New("Sin descripción", 1, true, 3, string.Empty).Replace("\"description\":\"Pasos de Sin descripción\"", "\"description\":\"\"")));
            // Any tempItemId other than the -1 New sends is rejected here. The value 13 gives
            // InvalidTempItemId.
            AssertError("InvalidTempItemId", site.Call("POST", Article, New("Temporal", 1, true, 3, string.Empty).Replace("\"tempItemId\":-1", "\"tempItemId\":13")));
            AssertError("AdditionalFieldsIsRequired", site.Call("PUT", Article + "/" + id, "{\"typeId\":20,\"stateId\":5,\"projectId\":1,\"consoleType\":\"Specialist\"}"));
            // addHit must be a boolean word. "maybe" is rejected with the parameter name in the
            // code.
            AssertError("InvalidaddHit", site.Call("GET", Article + "/" + id + "?addHit=maybe"));
            AssertError("Invalidrepository", site.Call("POST", Article + "/list", "{\"consoleType\":\"UserConsole\",\"projects\":[],\"repository\":\"Nope\"}"));
            AssertError("InvalidFilter", site.Call("GET", Article + "/Bogus/public/list"));
            // A category filter without a category query is rejected even though the filter name
            // is valid.
            AssertError("InvalidCategoryId", site.Call("GET", Article + "/LastAddedByCategory/public/list"));
            AssertError("InvalidPrivacy", site.Call("POST", "api/v9/category/1/article/list", "{\"privacy\":\"secret\",\"filter\":\"MostVisitedByCategory\"}"));
            AssertError("FolderListIsRequired", site.Call("POST", Article + "/" + id + "/associate/folders", "{}"));
            AssertError("InvalidRelatedItemId", site.Call("POST", Article + "/" + id + "/relation", "{\"relatedItemType\":\"Article\",\"relatedItemId\":0,\"relationTypeId\":4}"));
            AssertError("DescriptionIsRequired", site.Call("POST", Article + "/" + id + "/note", "{\"visible\":true}"));
            AssertError("consoleTypeIsRequired", site.Call("GET", Article + "/" + id + "/history/list"));
            AssertError("DescriptionIsRequired", site.Call("POST", Article + "/" + id + "/vote", "{\"stateId\":5,\"vote\":1}"));
            // Reading files of uploadType AdditionalField for field 5 of article 3 is answered
            // InvalidGetFiles.
            AssertError("InvalidGetFiles", site.Call("GET", Article + "/3/files?uploadType=AdditionalField&additionalFieldId=5"));
            // Id 999 is assumed never to be created, so deleting it is answered InvalidArticleId.
            AssertError("InvalidArticleId", site.Call("DELETE", Article + "/999"));
        }

        [Fact]
        public void FieldAndCatalogMistakesAreAnsweredWithTheCodesOwnMessage()
        {
            AssertError("InvaliditemType", site.Call("POST", Fields + "/Bogus", "{\"consoleType\":\"Specialist\",\"modelId\":10,\"stateId\":2}"));
            // The Incident item type needs modelId, which this body leaves out.
            AssertError("RequestNeedsSomeArguments", site.Call("POST", Fields + "/Incident", "{\"consoleType\":\"Specialist\",\"stateId\":2}"));
            AssertError("InvalidfieldType", site.Call("GET", Fields + "/3/type/Nope/values"));
            AssertError("InvalidAdditionalFieldId", site.Call("GET", Fields + "/9/catalog/1/fieldType/List/hierarchy"));
            AssertError("InvalidDescriptionCatalog", site.Call("GET", "api/v9/catalog/NOPE"));
            AssertError("Invalidlanguage", site.Call("GET", "api/v9/catalog/CITY?language=Klingon"));
        }

        [Fact]
        public void ArticleReadNeedsASession()
        {
            // Send, unlike Call, is given no user and returns the raw response, so the request
            // carries no session. It is answered Forbidden with InvalidSession in the body.
            var response = site.Send("GET", Article + "/1", null);

            Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
            Assert.Contains("InvalidSession", SiteHost.Body(response));
        }

        /// <summary>
        /// Builds the create JSON by joining strings. typeId 20 and stateId 5 are fixed, and
        /// description, identifier and content are built from the title. Privacy is sent twice, as
        /// isPublic and as the number public. The title and field go in without escaping, so titles
        /// must contain no quotes or backslashes, and field must be a JSON object or empty.
        /// </summary>
        private static string New(string title, int project, bool isPublic, int category, string field) =>
            "{\"tempItemId\":-1,\"listAdditionalField\":[" + field + "],\"typeId\":20,\"stateId\":5,\"consoleType\":\"Specialist\",\"title\":\"" + title
            + "\",\"description\":\"Pasos de " + title + "\",\"identifier\":\"KB-" + title + "\",\"keyword\":\"kb\",\"content\":\"Contenido de " + title
            + "\",\"groupId\":1,\"responsibleId\":2,\"classId\":" + category + ",\"projectId\":" + project + ",\"isPublic\":" + (isPublic ? "true,\"public\":1" : "false,\"public\":0") + "}";

        /// <summary>
        /// Posts New's body and parses the first "id" digits in the reply. If the create is
        /// rejected and no id appears, the group is empty and int.Parse throws, which fails the
        /// calling test at once.
        /// </summary>
        private int NewArticle(string title, int project, bool isPublic, int category = 3, string field = "") =>
            int.Parse(Regex.Match(site.Call("POST", Article, New(title, project, isPublic, category, field)).Body, "\"id\":(\\d+)").Groups[1].Value);
    }
}
