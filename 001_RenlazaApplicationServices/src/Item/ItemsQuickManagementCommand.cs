using static Renlaza.Application.Services.Utils.Generic;
namespace Renlaza.Application.Services.Item
{
    using Renlaza.ASDK.Interfaces;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;    
    using MediatR;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Nombre Comando: ItemsQuickManagementCommand
    /// Descripción: conmando para consultar un listado items, por proyecto e id de servicio.
    /// </summary>
    public static class ItemsQuickManagementCommand
    {
        /// <summary>
        /// Manejador del comando
        /// </summary>
        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Método para ejecutar el comando
            /// </summary>
            /// <param name="message">Parámetros de entrada</param>
            /// <returns>Salida del comando</returns>
            public Response Handle(Request message)
            {
                Response response = new Response();
                List<Renlaza.ASDK.Entities.ItemInfo> listItems = null;                
                IItems _itemServices = Factory.Resolve<IItems>();
                string orderDirection = string.Empty;

                // Only Ascending and Descending map to text. Any other direction leaves
                // orderDirection empty, and that empty text is what ParseEnum receives.
                switch (message.SortDirection)
                {
                    case Renlaza.Common.Entities.SortDirectionCode.Ascending:
                        orderDirection = "Asc";
                        break;
                    case Renlaza.Common.Entities.SortDirectionCode.Descending:
                        orderDirection = "Desc";
                        break;
                    default:
                        break;
                }

                // Request.StartIndex is a page number: StartIndex 2 with PageSize 20 gives an
                // offset of 40. Page 0 starts at the first row.
                PageInfo pageInfo = new PageInfo
                {
                    StartIndex = message.StartIndex * message.PageSize,
                    PageSize = message.PageSize,
                    OrderBy = message.ColumnOrder,
                    Direction = Renlaza.Common.Util.Validator.ParseEnum<SortDirectionCode>(orderDirection, "sortDirection")
                };

                int[] projects = null;
                // Projects must be non-null. An empty list yields an empty array, which is still
                // passed to the service.
                projects = new int[message.Projects.Count];
                int i = 0;
                foreach (Projects project in message.Projects)
                {
                    projects[i] = project.Project;
                    i++;
                }

                // types stays null when no types are sent, so the services receive null rather
                // than an empty array. A null Types list throws on Count.
                RenlazaType[] types = null;

                if (message.Types.Count > 0)
                {
                    types = new RenlazaType[message.Types.Count];
                    int j = 0;
                    foreach (Type type in message.Types)
                    {
                        types[j] = type.ItemType;
                        j++;
                    }
                }

                // Type says what Id refers to: a client, a CI or a company. A null or other Type
                // is rejected with InvalidType, but only after the arrays are built.
                switch (message.Type)
                {
                    case RenlazaType.Client:
                        // Empty or null Criteria lists everything for the id, and any other text
                        // switches to the Search variant. Repository.Value throws
                        // InvalidOperationException when no repository is sent.
                        if (String.IsNullOrEmpty(message.Criteria))
                        {
                            listItems = _itemServices.ListbyClient(message.Id, projects, types, pageInfo, message.Repository.Value);
                        }
                        else
                        {
                            listItems = _itemServices.SearchbyClient(message.Criteria, message.Id, projects, types, pageInfo, message.Repository.Value);                            
                        }

                        break;
                    // CI and Company follow the same List or Search choice on Criteria.
                    case RenlazaType.CI:
                        if (String.IsNullOrEmpty(message.Criteria))
                        {
                            listItems = _itemServices.ListbyCI(message.Id, projects, types, pageInfo, message.Repository.Value);
                        }
                        else
                        {
                            listItems = _itemServices.SearchbyCI(message.Criteria, message.Id, projects, types, pageInfo, message.Repository.Value);                            
                        }
                        break;
                    case RenlazaType.Company:
                        if (String.IsNullOrEmpty(message.Criteria))
                        {
                            // Company results are filtered again by CompanyId after the service
                            // paged them, so a page can hold fewer than PageSize rows while Count
                            // still comes from pageInfo.
                            listItems = _itemServices.ListbyCompany(message.Id, projects, types, pageInfo, message.Repository.Value).FindAll(x => x.CompanyId.Equals(message.Id));
                        }
                        else
                        {
                            listItems = _itemServices.SearchbyCompany(message.Criteria, message.Id, projects, types, pageInfo, message.Repository.Value).FindAll(x => x.CompanyId.Equals(message.Id));
                        }
                        break;
                    default:
                        throw new ArgumentException("InvalidType");
                }

                // With no rows, Data, TotalPage and Count are left as the Response was
                // constructed.
                if (listItems.Count > 0)
                {
                    // ItemTypeName uses Request.Language, which has no DataMember attribute and so
                    // is never read from the serialized payload. It keeps its default unless set
                    // in code before the handler runs.
                    response.Data = listItems.Select(x =>

                         new Item
                         {
                             Id = x.Id,
                             IdByProject = x.IdbyProject,
                             ItemType = x.Type,
                             ItemTypeName = Utils.TranslateLabel.Translate(message.Language, x.Type.ToString()),
                             IsClosed = x.isClosed,
                             ProjectId = x.ProjectId,
                             ProjectName = x.ProjectName,
                             RegisterDate = Utils.Date.DateToLong(x.OpenedDate),
                             SpecialistId = x.ResponsibleId,
                             SpecialistName = x.ResponsibleName,
                             Subject = x.Subject
                         }

                        ).ToList();

                    // TotalPage is the number of rows returned in this page. Count is taken from
                    // pageInfo after the service call, not from the row count.
                    response.TotalPage = response.Data.Count;
                    response.Count = pageInfo.Count;
                }

                return response;
            }
        }

        /// <summary>
        /// Entrada del comando
        /// </summary>
        [DataContract]
        public class Request : Renlaza.Common.Entities.BasicSearchInfo, IRequest<Response>
        {
            /// <summary>
            /// Texto por el cual se filtra
            /// </summary>           
            [DataMember(Name = "criteria")]
            public string Criteria { get; set; }

            /// <summary>
            /// Id del elemento principal por el cual se busca.
            ///</summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Idioma de sistema
            ///</summary>
            public Language Language { get; set; }

            /// <summary>
            ///  Proyectos po los que se filtrará.
            /// </summary>
            [DataMember(Name = "projects")]
            public List<Projects> Projects { get; set; }

            /// <summary>
            /// Repositorio en el que se busca.
            ///</summary>
            [DataMember(Name = "repository")]
            public RepositoryType? Repository { get; set; }

            /// <summary>
            /// Tipo del elemento principal por el cual se busca.
            ///</summary>
            [DataMember(Name = "type")]
            public RenlazaType? Type { get; set; }

            /// <summary>
            /// ItemType a filtrar.
            ///</summary>
            [DataMember(Name = "types")]
            public List<Type> Types { get; set; }
        }

        /// <summary>
        /// Estructura de respuesta del comando
        /// </summary>
        [DataContract]
        public class Response : Renlaza.Common.Entities.ListDataInfo<Item>
        {
            /// <summary>
            /// Total de registros en la página.
            /// </summary>
            [DataMember(Name = "totalPage")]
            public int TotalPage { get; set; }          
        }

        /// <summary>
        /// Nombre Entidad: Item. Entidad que almacena los items de cada proyecto.
        /// Descripción: Clase los items de cada proyecto.
        /// Fecha Creación: 02/06/2016
        /// Versión: 9.0.1605.701
        /// </summary>
        [DataContract]
        public class Item
        {
            /// <summary>
            /// Identificador del Item.
            ///</summary>
            [DataMember(Name = "id")]
            public int Id { get; set; }

            /// <summary>
            /// Id del item dentro del proyecto.
            ///</summary>
            [DataMember(Name = "idByProject")]
            public string IdByProject { get; set; }

            /// <summary>
            /// Indica si el item esta cerrado.
            ///</summary>
            [DataMember(Name = "isClosed")]
            public bool IsClosed { get; set; }

            /// <summary>
            /// tipo del item.
            ///</summary>
            [DataMember(Name = "itemType")]
            public RenlazaType? ItemType { get; set; }

            /// <summary>
            /// Tipo del item serializado.
            ///</summary>
            [DataMember(Name = "itemTypeName")]
            public string ItemTypeName { get; set; }

            /// <summary>
            /// Id del proyecto.
            ///</summary>
            [DataMember(Name = "projectId")]
            public int? ProjectId { get; set; }

            /// <summary>
            /// Nombre del proyecto.
            ///</summary>
            [DataMember(Name = "projectName")]
            public string ProjectName { get; set; }

            /// <summary>
            /// Fecha de registro.
            ///</summary>
            [DataMember(Name = "registerDate")]
            public long? RegisterDate { get; set; }

            /// <summary>
            /// Id del especialisa asociado al item.
            ///</summary>
            [DataMember(Name = "specialistId")]
            public int? SpecialistId { get; set; }

            /// <summary>
            /// Nombre del especialistas asociado al item.
            ///</summary>
            [DataMember(Name = "specialistName")]
            public string SpecialistName { get; set; }

            /// <summary>
            /// Asunto del item
            ///</summary>
            [DataMember(Name = "subject")]
            public string Subject { get; set; }
        }

        /// <summary>
        /// Nombre Entidad: Projects. Propiedades para un proyecto.
        /// Descripción: Atributos de la clase Projects.
        /// Fecha Creación: 02/06/2016
        /// Versión: 9.0.1605.701
        /// </summary>
        [DataContract]
        public class Projects
        {
            /// <summary>
            /// Id del proyecto.
            ///</summary>
            [DataMember(Name = "project")]
            public int Project { get; set; }
        }

        /// <summary>
        /// Nombre Entidad: Type. Tipo Itesm asociados.
        /// Descripción: Atributos de la clase Type.
        /// Fecha Creación: 02/06/2016
        /// Versión: 9.0.1605.701
        /// </summary>
        [DataContract]
        public class Type
        {
            /// <summary>
            /// Tipo de item.
            ///</summary>
            [DataMember(Name = "itemType")]
            public RenlazaType ItemType { get; set; }
        }
    }
}
