using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Application.Services.Entities;
using Renlaza.Application.Services.Utils;
using static Renlaza.Application.Services.Utils.Generic;

using MediatR;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

using Renlaza.Common.Util;
using System.Linq.Expressions;
using System.Linq.Dynamic;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;
using SortDirectionCode = Renlaza.ASMS.Entities.SortDirectionCode;


namespace Renlaza.Application.Services.Item
{
    /// <summary>
    /// Turns column criteria into a System.Linq.Dynamic filter over ItemInfo, combines it with a
    /// view filter and runs the item search.
    /// </summary>
    public static class SearchInColumnCommand
    {
        /// <summary>
        /// Metodo encargado de manejar los request que hacen referencia a generar la query.
        /// </summary>
        internal static string ConstructQuery(string operatorValue, string query, string fieldValue, string comillas, string criteria, string operadorLogico)
        {
            // Each quote inside the value is doubled so the value stays a single string literal in
            // the dynamic expression, e.g. ab"c becomes "ab""c".
            string escapedCriteria = string.IsNullOrEmpty(comillas) || criteria == null ? criteria : criteria.Replace(comillas, comillas + comillas);
            // The field name is checked against ItemInfo before being written into the expression
            // text, so only real property paths reach the parser.
            fieldValue = CheckField(fieldValue);
            switch (operatorValue)
            {
                case "==":
                    query = query + " " + fieldValue + ".Equals(" + comillas + escapedCriteria + comillas + ") " + operadorLogico;
                    break;
                case "!=":
                    // "!=" is written as "does not contain", not as inequality, so a partial match
                    // also excludes a row.
                    query = query + " !" + fieldValue + ".Contains(" + comillas + escapedCriteria + comillas + ") " + operadorLogico;
                    break;
                case "LIKE":
                    query = query + " " + fieldValue + ".Contains(" + comillas + escapedCriteria + comillas + ") " + operadorLogico;
                    break;
                case ">=":
                case ">":
                case "<=":
                case "<":
                    decimal number;
                    // Numeric comparisons write the value straight into the expression, so it must
                    // parse as a plain invariant-culture decimal first, e.g. "-12.5"; anything
                    // else is rejected.
                    if (criteria == null || !decimal.TryParse(criteria.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                        throw new ArgumentException("InvalidCriteria");
                    query = query + " " + fieldValue + " " + operatorValue + " " + criteria.Trim() + " " + operadorLogico;
                    break;
            }
            // An operator not listed leaves the query unchanged, so that criterion adds nothing.
            return query;
        }

        /// <summary>
        /// Walks a dotted path such as "A.B" one property at a time, ignoring case, and throws on
        /// the first segment ItemInfo does not have; a null or empty name throws too.
        /// </summary>
        private static string CheckField(string fieldValue)
        {
            System.Type current = typeof(ItemInfo);
            foreach (var part in (fieldValue ?? string.Empty).Split('.'))
            {
                var property = current.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                    throw new ArgumentException("InvalidFieldValue");
                current = property.PropertyType;
            }
            return fieldValue;
        }
        /// <summary>
        /// Recupera el filtro propio de alguna vista especial
        /// </summary>
        /// <param name="viewId">Identificador de la vista</param>
        /// <param name="level">AccessLevel para el QuerySecurityInfo</param>
        /// <param name="modelId">Identificador del modelo</param>
        /// <param name="repository">Repositorio origen de los datos</param>
        /// <returns>Cadena Lambda con el filtro de la vista, Null si no es una vista especial</returns>
        internal static string GetViewFilter(int viewId, ref AccessLevel level, ref int? modelId, ref RepositoryType repository)
        {
            var _serviceView = Factory.Resolve<ASDK.Interfaces.IView>();
            string queryLambda = null;

            // A positive id is a saved view: its stored where clause is used as is and its model
            // id, when set, is passed back through modelId.
            if (viewId > 0)
            {
                //Si es un customer en variables hay que intercambiar los accesLevel
                if (level >= AccessLevel.CustomerGlobal)
                {
                    level = AccessLevel.CustomerGlobal;
                }
                var view = _serviceView.GetObject(viewId);
                if (view != null)
                {
                    queryLambda = view.WhereClause;
                    if (view.ModelId.HasValue)
                    {
                        modelId = (int)view.ModelId;
                    }
                }
                return queryLambda;
            }
            // Zero and negative ids are predefined views; each may lower the access level and -3
            // also switches the search to the CMDB repository.
            switch (viewId)
            {
                case -1:
                    level = AccessLevel.None;
                    break;

                case -2:
                    if (level >= AccessLevel.Own)
                        level = AccessLevel.Own;
                    break;

                case -3:
                    repository = RepositoryType.Cmdb;
                    level = AccessLevel.None;
                    break;

                case -6:
                    if (level >= AccessLevel.CustomerGlobal)
                        level = AccessLevel.CustomerGlobal;
                    break;

                case -7:
                    if (level >= AccessLevel.CustomerGlobal)
                        level = AccessLevel.CustomerGlobal;
                    // View -7 keeps only cases whose progress is between 80 and 99 inclusive.
                    queryLambda = "((CurrentProgress >= 80) && (CurrentProgress <= 99))";
                    break;

                case -8:
                    break;
                default:
                    // An unknown predefined id returns null without touching the access level or
                    // repository.
                    return null;
            }

            // Every predefined view caps the access level at CustomerById, after any lower cap its
            // own case applied.
            if (level >= AccessLevel.CustomerById)
                level = AccessLevel.CustomerById;

            return queryLambda;
        }
        /// <summary>
        /// Genera la cadena lambda para la búsqueda y el arreglo de valores para los criterios del mensaje
        /// </summary>
        /// <param name="message">Mensaje con los criterios</param>
        /// <returns>ObjectLamda con la cadena y el arreglo requeridos</returns>
        internal static ObjectLamda ConstructLambda(Request message)
        {
            ObjectLamda objLamda = new ObjectLamda();
            objLamda.ListValues = new List<object>();

            // The filter opens with a bracket closed after the loop, so with no criteria it stays
            // "() ", which the handler treats as no search.
            string queryLambda = "(";
            string comillas = "\"";

            if (message.Criteria.Count > 0)
            {
                int i  = 0;
                // Criteria are grouped by FieldName: consecutive criteria on the same field join
                // with their own logical operator, and a change of field closes the group and
                // starts a new one joined with &&.
                string columna = message.Criteria[i].FieldName;
                string logOpe = string.Empty;
                foreach (var criteria in message.Criteria)
                {
                    // The logical operator is written after the criterion it belongs to, so it
                    // links that criterion to the next one in the same group.
                    var logicOperator = criteria.Operator;
                    if (logicOperator != null)
                        switch (logicOperator)
                        {
                            case LogicOperator.And:
                                logOpe = "&&";
                                break;
                            case LogicOperator.Or:
                                logOpe = "||";
                                break;
                            default:
                                logOpe = string.Empty;
                                break;
                        }
                        else
                        logOpe = string.Empty;

                    #region No Modificado
                    switch (criteria.Type)
                    {
                        case FieldType.DateTime:
                            // Date and integer values are passed as parameters @i, so their
                            // position in ListValues must match the criterion index i.
                            objLamda.ListValues.Add(Date.LongToDateTime(Convert.ToInt64(criteria.Value)));
                             var field = Construct(message, criteria.FieldName,criteria.FieldValue, criteria.OperatorValue, columna, logOpe, i, queryLambda);
                            columna = field.Column;
                            queryLambda = field.Lambda;
                            break;

                        case FieldType.Int:
                            objLamda.ListValues.Add(Convert.ToInt64(criteria.Value));
                            var words = Construct(message, criteria.FieldName, criteria.FieldValue, criteria.OperatorValue, columna, logOpe, i, queryLambda);
                            columna = words.Column;
                            queryLambda = words.Lambda;
                            break;

                        default:
                            // Text values are added to ListValues only to keep parameter positions
                            // aligned; the text itself is written inline by ConstructQuery.
                            objLamda.ListValues.Add(criteria.Value);
                            if (!criteria.FieldName.Equals(columna))
                            {
                                queryLambda += ") && (";
                                queryLambda = ConstructQuery(criteria.OperatorValue, queryLambda, criteria.FieldValue, comillas, criteria.Value, logOpe);
                                columna = message.Criteria[i].FieldName;
                            }
                            else
                            {
                                queryLambda = ConstructQuery(criteria.OperatorValue, queryLambda, criteria.FieldValue, comillas, criteria.Value, logOpe);
                            }
                            break;
                    }
                    #endregion

                    // i is advanced for every criterion so parameter numbers stay in step with
                    // ListValues.
                    i++;
                }
                queryLambda += ") ";
            }

            objLamda.Lambda = queryLambda;

            return objLamda;
        }
        /// <summary>
        /// Recupera el filtro de la vista indicada en el mensaje
        /// </summary>
        /// <param name="message">Mensaje con la vista a consultar</param>
        /// <param name="level">AccessLevel para la consulta</param>
        /// <param name="repository">Repositorio origen de los datos</param>
        /// <returns>Cadena lambda con el filtro de la vista</returns>
        internal static string ConstructLambdaView(Request message, ref AccessLevel level, ref RepositoryType repository)
        {
            int? modelId = null;
            //Para los filtros en las vistas de los ítems, el accessLevel debe ir desde irse desde 3
            var whereView = GetViewFilter(message.ViewId, ref level, ref modelId, ref repository);
            return whereView;
        }
        /// <summary>
        /// Construye Query con la operación necesaria 
        /// </summary>
        /// <param name="message">Mensaje con los criterios</param>
        /// <param name="criteriaFieldName">Campo que se compara con la columna actual</param>
        /// <param name="criteriaFieldValue">Campo a buscar en el motor</param>
        /// <param name="criteriaOperatorValue">Operador de comparación</param>
        /// <param name="columna">Columna actual</param>
        /// <param name="logOpe">Operador lógico</param>
        /// <param name="i">Índice del criterio y del parámetro</param>
        /// <param name="queryLambda">Cadena lambda construida hasta ahora</param>
        /// <returns>Query con la columna y la cadena lambda resultantes</returns>
        internal static Query Construct(Request message, string criteriaFieldName, string criteriaFieldValue, string criteriaOperatorValue, string columna, string logOpe, int i, string queryLambda)
        {
            // Used for date and integer criteria, whose values are referenced by parameter
            // position @i instead of being written inline.
            Query query = new Query();
            if (!criteriaFieldName.Equals(columna))
            {
                queryLambda += ") && (";
                columna = message.Criteria[i].FieldName;
            }
            // LIKE and other operators add no condition here, though a group change is still
            // recorded and its value still sits in the parameter list.
            if (criteriaOperatorValue == "==" || criteriaOperatorValue == "!=" || criteriaOperatorValue == ">=" || criteriaOperatorValue == "<=" || criteriaOperatorValue == ">" || criteriaOperatorValue == "<")
            {
                criteriaFieldValue = CheckField(criteriaFieldValue);
                queryLambda = $"{queryLambda}{" "}{criteriaFieldValue}{" "}{criteriaOperatorValue}{" @"}{i} {" "}{logOpe}";
            }
            query.Column = columna;
            query.Lambda = queryLambda;
            return query;
        }

        /// <summary>
        /// Metodo encargado de manejar los request.
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Metodo encargado de ejecutar lo comandos de la clase.
            /// </summary>
            /// <param name="message"></param>
            /// <returns></returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                var _serviceHandlerItems = Factory.Resolve<IItems>();
                int[] projectProject = null;
                RenlazaType[] itemType = null;
                // The search starts at CustomerGlobal, and the view chosen can only lower it.
                AccessLevel access = AccessLevel.CustomerGlobal;
                var repository = message.Repository.Value;

                #region Validaciones page raw
                // Default order is newest opened case first.
                if (string.IsNullOrEmpty(message.ColumnOrder))
                {
                    message.ColumnOrder = "OpenedDate";
                }
                if (string.IsNullOrEmpty(message.OrderType))
                {
                    message.OrderType = "DESC";
                }
                #endregion
                PageInfo page = new PageInfo()
                {
                    StartIndex = message.StartIndex * message.PageSize,
                    PageSize = message.PageSize,
                    OrderBy = char.ToUpper(message.ColumnOrder.First()) + message.ColumnOrder.Substring(1),
                    Direction = Validator.ParseEnum<SortDirectionCode>(message.OrderType, "orderType")
                };
                switch (page.OrderBy)
                {
                    case "ItemTypeName":
                    case "ItemType":
                        page.OrderBy = "Type";
                        break;
                }


                if (message.Types != null && message.Types.Count > 0)
                {
                    itemType = new RenlazaType[message.Types.Count];
                    var i = 0;
                    foreach (Type type in message.Types)
                    {
                        itemType[i] = type.ItemType;
                        i++;
                    }
                }

                if (message.Projects != null && message.Projects.Count > 0)
                {
                    projectProject = new int[message.Projects.Count];
                    var i = 0;
                    foreach (Projects project in message.Projects)
                    {
                        projectProject[i] = (int)project.Project;
                        i++;
                    }
                }
                

                List<ItemInfo> items = new List<ItemInfo>();
                var objLamda = ConstructLambda(message);
                // With no criteria nothing is searched and an empty response is returned, so a
                // view alone never runs a search.
                if (!objLamda.Lambda.Equals("() "))
                {
                    var whereView = ConstructLambdaView(message, ref access, ref repository);
                    if (!string.IsNullOrEmpty(whereView))
                    {
                        // The view filter and the criteria are parsed separately, since only the
                        // criteria use parameters, and then joined with And.
                        Expression<Func<ItemInfo, bool>> custom = System.Linq.Dynamic.DynamicExpression.ParseLambda<ItemInfo, bool>(whereView);
                        Expression<Func<ItemInfo, bool>> builder = System.Linq.Dynamic.DynamicExpression.ParseLambda<ItemInfo, bool>(objLamda.Lambda, objLamda.ListValues.ToArray());
                        items = _serviceHandlerItems.Search(custom.And(builder), projectProject, itemType, page,repository,access);
                    }
                    else
                    {
                        Expression<Func<ItemInfo, bool>> builder = System.Linq.Dynamic.DynamicExpression.ParseLambda<ItemInfo, bool>(objLamda.Lambda, objLamda.ListValues.ToArray());
                        items = _serviceHandlerItems.Search(builder, projectProject, itemType,page,repository,access);
                    }
                }
                // Data and counts are set only when rows came back; otherwise the response keeps
                // its defaults.
                if (items.Count > 0)
                {
                    response.Data = items.Select(item => Utils.ConstructObject.ConstructItem(item, message.Language)).ToList();
                    response.Count = page.Count;
                    response.TotalPage = items.Count;
                }


                return response;
            }
        }

        /// <summary>
        /// Request para buscar en columna.
        /// </summary>
        [DataContract]
        public class Request : BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Cadena de búsqueda.
            /// </summary>
            [DataMember(Name = "criteria")]
            public List<SearchCriteria> Criteria { get; set; }
            /// <summary>
            /// Lista de proeycto.
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            /// <summary>
            /// Lista de modelos.
            /// </summary>
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }
            /// <summary>
            /// Idioma.
            /// </summary>
            [DataMember(Name = "language")]
            public Language Language { get; set; }
            /// <summary>
            /// Identificador de la vista a consultar.
            /// </summary>
            [DataMember(Name = "viewId")]
            public int ViewId { get; set; }
            /// <summary>
            /// Tipo de repositorio.
            /// </summary>
            [DataMember(Name = "repository")]
            public RepositoryType? Repository { get; set; }
        }

        /// <summary>
        /// Response buscar en columna.
        /// </summary>
        [DataContract]
        public class Response : ListDataInfo<ItemData>
        {
            /// <summary>
            /// Cantidad de páginas.
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }
        }

        /// <summary>
        /// Clase utilizada para buscar valores que devuelven objetos
        /// </summary>
        public class ObjectLamda
        {
            /// <summary>
            /// Valores de los parámetros de la expresión
            /// </summary>
            public List<object> ListValues { get; set; }

            /// <summary>
            /// Expresión lambda de búsqueda
            /// </summary>
            public string Lambda { get; set; }
        }

        [DataContract]
        /// <summary>
        /// Objeto que contiene el identificador de los proyectos
        /// </summary>
        public class Projects
        {
            /// <summary>
            /// Identificador del proyecto
            /// </summary>
            [DataMember(Name = "project")]
            public int? Project { get; set; }

        }

        [DataContract]
        /// <summary>
        /// Objeto que contiene el modelo del item a consultar
        /// </summary>
        public class Type
        {

            /// <summary>
            /// Tipo de modelo que se va a buscar
            /// </summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }

        }


        [DataContract]
        /// <summary>
        /// Objeto que contiene la información del criterio de búsqueda.
        /// </summary>
        public class SearchCriteria
        {

            /// <summary>
            /// Variable que indica el nombre del campo.
            /// </summary>
            [DataMember(Name = "fieldName")]
            public string FieldName { get; set; }

            /// <summary>
            /// Campo a buscar en el motor.
            /// </summary>
            [DataMember(Name = "fieldValue")]
            public string FieldValue { get; set; }

            /// <summary>
            /// Operador lógico.
            /// </summary>
            [DataMember(Name = "logicOperator")]
            public LogicOperator? Operator { get; set; }

            /// <summary>
            /// Nombre del operador.
            /// </summary>
            [DataMember(Name = "operatorName")]
            public string OperatorName { get; set; }

            /// <summary>
            /// Valor del operador.
            /// </summary>
            [DataMember(Name = "operatorValue")]
            public string OperatorValue { get; set; }

            /// <summary>
            /// Tipo de campo
            /// </summary>
            [DataMember(Name = "type")]
            public FieldType Type { get; set; }

            /// <summary>
            /// Valor a buscar.
            /// </summary>
            [DataMember(Name = "value")]
            public string Value { get; set; }

            /// <summary>
            /// Indica el nombre del valor.
            /// </summary>
            [DataMember(Name = "valueName")]
            public string ValueName { get; set; }
        }

        /// <summary>
        /// Columna y cadena lambda resultantes de construir la consulta
        /// </summary>
        internal class Query
        {
            /// <summary>
            /// Field name of the group the last criterion belongs to, used to detect when the next
            /// criterion starts a new group.
            /// </summary>
            public string Column { get; set; }

            /// <summary>
            /// Filter text built so far, including the new criterion.
            /// </summary>
            public string Lambda { get; set; }
        }
    }
}
