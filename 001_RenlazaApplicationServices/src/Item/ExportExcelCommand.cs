/*
 * Builds an Excel export of items for the current user. The handler runs one of two item queries,
 * chosen by the request's search method, then translates the requested column headers and writes
 * the workbook under a temporary folder keyed by tenant, user and token. The request's filters are
 * copied field by field into either a GetItemsCommand request or a SearchInColumnCommand request,
 * and that command's handler is called directly. GetPath and IsInsideFolder together fix where the
 * file may go: the requested file name is appended to the folder and rejected if the resolved path
 * leaves it. The stream returned by the exporter becomes the response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Security;
using Renlaza.Common.Util;

/// <summary>
/// Espacio de nombres para el manejo de solicitudes y límites de los ítems
/// </summary>
namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Comando para exportar a excel
    /// </summary>
    public static class ExportExcelCommand
    {
        /// <summary>
        /// Traducción de columnas para el archivo excel
        /// </summary>
        /// <param name="language">Lenguaje a traducir</param>
        /// <param name="columnas">Columnas a traducir</param>
        /// <returns>Resultado de la traducción</returns>
        public static Dictionary<string, string> TranslateColumns(Language language, List<Column> columnas)
        {
            // Maps each column's member name to its header text, translated into the requested
            // language. The exporter later receives this map alongside the raw column list.
            Dictionary<string, string> columns = new Dictionary<string, string>();

            // An empty column list yields an empty map. Because Dictionary.Add is used, two
            // columns with the same member make the call throw ArgumentException, and a null
            // member throws ArgumentNullException, so member names must be present and unique.
            foreach (var column in columnas)
            {
                // Column.Name is the label handed to TranslateLabel, and Column.ColumnKey is not
                // read here. For example, member "subject" with name "Subject" becomes an entry
                // keyed "subject" whose value is the translated label.
                columns.Add(column.ColumnMember, TranslateLabel.Translate(language, column.Name));
            }

            return columns;
        }

        /// <summary>
        /// Ruta del directorio actual
        /// </summary>
        /// <returns>Ruta</returns>
        internal static string GetCurrent()
        {
            // Ruta del directorio actual, apunta a la carpeta donde esta corriendo la aplicacion
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <returns>Ruta del archivo.</returns>
        public static string GetPath()
        {            
            // The format places "TempFiles" directly after the base directory with no separator,
            // so it relies on BaseDirectory already ending in one. Example: base C:\app\, tenant
            // 7, user 42 and token abc give C:\app\TempFiles\7\42\abc\ExcelExport\. The result
            // always ends with a backslash, which Handle relies on when it appends the file name.
            return string.Format("{0}TempFiles\\{1}\\{2}\\{3}\\{4}\\", GetCurrent(), RenlazaPrincipal.Current.TenantId, Renlaza.ASMS.Entities.Generic.GetCurrentUser().Value, RenlazaPrincipal.Current.Token, "ExcelExport");            
        }

        /// <summary>
        /// Tells whether candidate resolves to a location below baseFolder. Handle uses it to
        /// reject file names that climb out of the export folder.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string candidate)
        {
            // GetFullPath resolves relative segments such as "..", so the comparison is made on
            // the real target rather than on the raw text.
            var basePath = System.IO.Path.GetFullPath(baseFolder);
            // Adding a trailing separator stops a sibling folder with the same prefix from
            // passing: a base ending in \ExcelExport must not accept ...\ExcelExport2\a.xlsx.
            if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                basePath += System.IO.Path.DirectorySeparatorChar;
            // The comparison ignores case. Example: base C:\t\ExcelExport\ and candidate
            // C:\t\ExcelExport\..\x.xlsx; the candidate resolves to C:\t\x.xlsx, which does not
            // start with the base, so the result is false.
            return System.IO.Path.GetFullPath(candidate).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Handler de comando de exportación a excel
        /// </summary>
        public class Handler : MediatR.IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Ejecuta el comando
            /// </summary>
            /// <param name="message">Mensaje con los parámetros</param>
            /// <returns>Respuesta del handler</returns>
            public Response Handle(Request message)
            {
                // Only one of the two request/response pairs below is used per call, depending on
                // SearchMethod. The other pair keeps its initial value.
                Response response = new Response();
                System.Collections.Generic.Dictionary<string, string> columns = null;
                System.IO.Stream fileMemoryStream = null;
                GetItemsCommand.Request requestSearch = new GetItemsCommand.Request();
                GetItemsCommand.Response getDataSearch = null;
                SearchInColumnCommand.Request requestTextSearch = new SearchInColumnCommand.Request();
                SearchInColumnCommand.Response getDataSearchText = null;
                string filePath;                

                // SearchMethod is nullable. A null value, like any value other than List or
                // Search, reaches the default branch and throws before any folder or file is
                // touched.
                switch (message.SearchMethod)
                {
                    // List path: builds a GetItemsCommand request. FilterText and Level are
                    // forwarded only on this path.
                    case Search.List:
                        requestSearch.Language = message.Language;
                        requestSearch.OrderType = message.OrderType;
                        requestSearch.ColumnOrder = message.ColumnOrder;
                        requestSearch.PageSize = message.PageSize;
                        requestSearch.StartIndex = message.StartIndex;
                        // This path sets both the raw repository text and its parsed
                        // RepositoryType, while the Search path sets only the parsed value.
                        requestSearch.Repository = message.Repository;
                        // Validator.ParseEnum turns the repository text into a RepositoryType,
                        // with "repository" passed as the name for that value.
                        requestSearch._Repository = Validator.ParseEnum<RepositoryType>(message.Repository, "repository");


                        // ViewId is copied only when it is not 0. A view id of 0 leaves the search
                        // request's ViewId untouched.
                        if (!message.ViewId.Equals(0))
                        {
                            requestSearch.ViewId = message.ViewId.Value;
                        }

                        // A null or empty filter text is not forwarded.
                        if (!string.IsNullOrEmpty(message.FilterText))
                        {
                            requestSearch.FilterText = message.FilterText;
                        }

                        // Each of the three collections (types, projects, criteria) is set to a
                        // new list in both branches, empty when the input list is empty. As a
                        // result, the search request never carries a null collection from this
                        // code.
                        if (message.Types.Count > 0)
                        {
                            requestSearch.Types = new List<GetItemsCommand.Type>();
                            foreach (var type in message.Types)
                            {
                                // Only the item type is carried over, converting the request's
                                // Type into GetItemsCommand.Type.
                                requestSearch.Types.Add(new GetItemsCommand.Type { ItemType = type.ItemType });
                            }
                        }
                        else
                        {
                            requestSearch.Types = new List<GetItemsCommand.Type>();
                        }

                        if (message.Projects.Count > 0)
                        {
                            requestSearch.Projects = new List<GetItemsCommand.Projects>();
                            foreach (var project in message.Projects)
                            {
                                requestSearch.Projects.Add(new GetItemsCommand.Projects { Project = project.Project });
                            }
                        }
                        else
                        {
                            requestSearch.Projects = new List<GetItemsCommand.Projects>();
                        }

                        if (message.Criteria.Count > 0)
                        {
                            // Criteria are converted into Entities.SearchCriteria. The logic
                            // operator (Operator) is not among the fields copied on this path.
                            requestSearch.Criteria = new List<Entities.SearchCriteria>();
                            foreach (var criteria in message.Criteria)
                            {
                                requestSearch.Criteria.Add(new Entities.SearchCriteria
                                {
                                    FieldName = criteria.FieldName,
                                    FieldValue = criteria.FieldValue,
                                    OperatorName = criteria.OperatorName,
                                    OperatorValue = criteria.OperatorValue,
                                    Type = criteria.Type,
                                    Value = criteria.Value,
                                    ValueName = criteria.ValueName
                                });
                            }
                        }
                        else
                        {
                            requestSearch.Criteria = new List<Entities.SearchCriteria>();
                        }

                        requestSearch.Level = message.Level;
                        // The handler is created and called directly, so the query runs
                        // synchronously inside this request.
                        GetItemsCommand.Handler changeSearch = new GetItemsCommand.Handler();
                        getDataSearch = changeSearch.Handle(requestSearch);
                        break;
                    // Search path: builds a SearchInColumnCommand request from the same paging,
                    // ordering and filter lists. It leaves out FilterText, Level and the raw
                    // repository string.
                    case Search.Search:
                        requestTextSearch.Language = message.Language;
                        requestTextSearch.OrderType = message.OrderType;
                        requestTextSearch.ColumnOrder = message.ColumnOrder;
                        requestTextSearch.PageSize = message.PageSize;
                        requestTextSearch.StartIndex = message.StartIndex;
                        requestTextSearch.Repository = Validator.ParseEnum<RepositoryType>(message.Repository, "repository");

                        if (!message.ViewId.Equals(0))
                        {
                            requestTextSearch.ViewId = message.ViewId.Value;
                        }

                        if (message.Types.Count > 0)
                        {
                            requestTextSearch.Types = new List<SearchInColumnCommand.Type>();
                            foreach (var type in message.Types)
                            {
                                requestTextSearch.Types.Add(new SearchInColumnCommand.Type { ItemType = type.ItemType });
                            }
                        }
                        else
                        {
                            requestTextSearch.Types = new List<SearchInColumnCommand.Type>();
                        }

                        if (message.Projects.Count > 0)
                        {
                            requestTextSearch.Projects = new List<SearchInColumnCommand.Projects>();
                            foreach (var project in message.Projects)
                            {
                                requestTextSearch.Projects.Add(new SearchInColumnCommand.Projects { Project = project.Project });
                            }
                        }
                        else
                        {
                            requestTextSearch.Projects = new List<SearchInColumnCommand.Projects>();
                        }

                        if (message.Criteria.Count > 0)
                        {
                            // Unlike the List path, criteria here also carry the logic operator.
                            requestTextSearch.Criteria = new List<SearchInColumnCommand.SearchCriteria>();
                            foreach (var criteria in message.Criteria)
                            {
                                requestTextSearch.Criteria.Add(new SearchInColumnCommand.SearchCriteria
                                {
                                    FieldName = criteria.FieldName,
                                    FieldValue = criteria.FieldValue,
                                    OperatorName = criteria.OperatorName,
                                    OperatorValue = criteria.OperatorValue,
                                    Type = criteria.Type,
                                    Value = criteria.Value,
                                    ValueName = criteria.ValueName,
                                    Operator = criteria.Operator
                                });
                            }
                        }
                        else
                        {
                            requestTextSearch.Criteria = new List<SearchInColumnCommand.SearchCriteria>();
                        }

                        // This is the same direct, synchronous call as on the List path. Its
                        // result is kept in getDataSearchText for the second switch.
                        SearchInColumnCommand.Handler handlerSearchInColumm = new SearchInColumnCommand.Handler();
                        getDataSearchText = handlerSearchInColumm.Handle(requestTextSearch);
                        break;
                    default:
                        throw new ArgumentException("InvalidSearchMethod");
                }

                // traducción de las columnas del archivo
                columns = TranslateColumns(message.Language, message.Columns);

                // The folder is specific to the current principal's tenant, user and token, so
                // exports for different values of these land in different directories.
                filePath = GetPath();

                // The folder is created before the file name is validated, so it exists even when
                // the name is then rejected.
                if (!System.IO.Directory.Exists(filePath))
                    System.IO.Directory.CreateDirectory(filePath);

                // The bare folder is kept because filePath is about to be replaced by the full
                // file path, and the containment check needs both.
                var exportFolder = filePath;

                // construct path
                filePath = filePath + message.FileName + ".xlsx";

                // Rejects a FileName that resolves outside the export folder, such as one made of
                // ".." segments. It throws ArgumentException before anything is exported.
                if (!IsInsideFolder(exportFolder, filePath))
                    throw new ArgumentException("InvalidFileName");

                // The search method is switched on a second time to pick whichever result the
                // first switch filled. A value that passed the first switch cannot reach this
                // default.
                switch (message.SearchMethod)
                {
                    case Search.List:
                        // The exporter receives the items, the column list, the translated
                        // headers, the target path and the language. The stream it returns is what
                        // the caller gets in the response.
                        fileMemoryStream = ExportExcel<ItemData>.Export(getDataSearch.Data, message.Columns, columns, filePath, message.Language);
                        break;
                    case Search.Search:
                        fileMemoryStream = ExportExcel<ItemData>.Export(getDataSearchText.Data, message.Columns, columns, filePath, message.Language);
                        break;
                    default:
                        throw new ArgumentException("InvalidSearchMethod");
                }

                // la respuesta es el flujo del archivo generado
                response.StreamFile = fileMemoryStream;
                return response;
            }
        }

        /// <summary>
        /// Estructura de la solicitud
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, MediatR.IRequest<Response>
        {
            /// <summary>
            /// Lista de criterios de busqueda
            /// </summary>
            [DataMember(Name = "criteria")]
            public List<SearchCriteria> Criteria { get; set; }
            /// <summary>
            /// Texto de filtro
            /// </summary>
            [DataMember(Name = "filterText")]
            public string FilterText { get; set; }

            /// <summary>
            /// Nivel
            /// </summary>
            [DataMember(Name = "level")]
            public int? Level { get; set; }

            /// <summary>
            /// Lista de proyectos
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            /// <summary>
            /// Lista de tipos
            /// </summary>
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }

            /// <summary>
            /// Identificador de la vista
            /// </summary>
            [DataMember(Name = "viewId"), Required]
            public int? ViewId { get; set; }

            /// <summary>
            /// Lenguaje de traducción de campos
            /// </summary>
            [DataMember(Name = "language"), Enumeration]
            public Language Language { get; set; }

            /// <summary>
            /// Orden de la búsqueda
            /// </summary>
            [DataMember(Name = "order")]
            public string Order { get; set; }

            /// <summary>
            /// Permite filtrar por repositorio o '*' para todos
            /// </summary>
            [DataMember(Name = "repository")]
            public string Repository { get; set; }

            /// <summary>
            /// Repositorio a Query
            /// </summary>
            [DataMember, Enumeration]
            public RepositoryType _Repository { get; set; }

            /// <summary>
            /// Lista de columnas a exportar
            /// </summary>
            [DataMember(Name = "column")]
            public List<Column> Columns { get; set; }

            /// <summary>
            /// Nombre del archivo
            /// </summary>
            [DataMember(Name = "fileName")]
            public string FileName { get; set; }

            /// <summary>
            /// Método de busqueda Lista=1 || Texto Especifico=2
            /// </summary>
            [DataMember(Name = "searchMethod")]
            public Search? SearchMethod { get; set; }

        }

        /// <summary>
        /// Proyectos
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Lista de proyectos
            /// </summary>
            [DataMember(Name = "project")]
            public int? Project { get; set; }
        }

        /// <summary>
        /// Columnas
        /// </summary>
        [DataContract]
        public class Column
        {
            /// <summary>
            /// Nombre de la llave
            /// </summary>
            [DataMember(Name = "key")]
            public string ColumnKey { get; set; }

            /// <summary>
            /// Miembro de la columna
            /// </summary>
            [DataMember(Name = "member")]
            public string ColumnMember { get; set; }

            /// <summary>
            /// Nombre del miembro
            /// </summary>
            [DataMember(Name = "name")]
            public string Name { get; set; }
        }

        /// <summary>
        /// Tipos
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            /// Lista de tipos
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }

        /// <summary>
        /// Detalle del criterio de busqueda
        /// </summary>
        [DataContract]
        public class SearchCriteria
        {
            /// <summary>
            /// Nombre del campo a filtrar
            /// </summary>
            [DataMember(Name = "fieldName")]
            public string FieldName { get; set; }

            /// <summary>
            /// Valor únicamente para campos especiales
            /// </summary>
            [DataMember(Name = "fieldValue")]
            public string FieldValue { get; set; }

            /// <summary>
            /// Indica un operador lógico
            /// </summary>
            [DataMember(Name = "logicOperator")]
            public LogicOperator? Operator { get; set; }

            /// <summary>
            /// Indica el texto que muestra en operador de clausula
            /// </summary>
            [DataMember(Name = "operatorName")]
            public string OperatorName { get; set; }

            /// <summary>
            /// Indica el operador a utilizar
            /// </summary>
            [DataMember(Name = "operatorValue")]
            public string OperatorValue { get; set; }

            /// <summary>
            /// Tipo de campo
            /// </summary>
            [DataMember(Name = "type")]
            public FieldType Type { get; set; }

            /// <summary>
            /// Valor a filtrar
            /// </summary>
            [DataMember(Name = "value")]
            public string Value { get; set; }

            /// <summary>
            /// Indica el texto que muestra en valor de criterio
            /// </summary>
            [DataMember(Name = "valueName")]
            public string ValueName { get; set; }
        }

        /// <summary>
        /// Estructura de respuesta
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Archivo generado
            /// </summary>     
            [DataMember(Name = "streamFile")]
            public System.IO.Stream StreamFile { get; set; }
        }

        /// <summary>
        /// Enumerador con la opción de búsqueda
        /// </summary>
        public enum Search { List = 1, Search };
    }

}
