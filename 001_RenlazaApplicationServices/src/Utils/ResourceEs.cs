/*
 * Maps a fixed set of keys to Spanish display labels through one case-insensitive switch inside a
 * static method that keeps no state. It upper-cases the input only to compare it, and any key
 * without a case comes back exactly as the caller gave it. The A to W regions give labels for
 * fields, lists and link kinds. The closing value regions return the English words High, Medium
 * and Low. It needs no setup or call order and matches largely the same keys as ResourceEn in the
 * same namespace.
 */
using System;

namespace Renlaza.Application.Services.Utils
{
    /// <summary>
    /// Allows handle specific literals of basic_resources databases in Spanish
    /// </summary>
    public static class ResourceEs
    {
        /// <summary>
        /// Translate the especific literal of English to Spanish
        /// </summary>
        /// <param name="data">literal to translate</param>
        /// <returns>string with the literal translated</returns>
        public static string Translate(string data)
        {
            // Each branch, the default included, sets result before the return. This initial empty
            // value is therefore never returned on its own.
            string result = string.Empty;

            // The null check keeps the ToUpper call below from throwing. A null or empty input
            // matches no case and the default returns "", so both Translate(null) and
            // Translate("") yield an empty string.
            data = data == null ? string.Empty : data;

            // The comparison uses an upper-cased copy cased by the current culture, so
            // "closedDate" and "CLOSEDDATE" reach the same case. data keeps its original casing
            // for the default branch. C# forbids duplicate case labels, so a key can be listed
            // only once in the whole switch.
            switch (data.ToUpper())
            {
                #region Letra A
                #region A - Literales
                // Labels must be written in capitals to be reachable. Because the switch value is
                // always upper-cased, a lower-case label would never match.
                case "ACCEPTANCEDATE":
                    result = "Fecha de aceptación";
                    break;

                // The ADDED keys pair with the REMOVED keys in the R region. For example,
                // "addedEvent" gives "Evento asociado" and "removedEvent" gives "Evento
                // desasociado".
                case "ADDEDARTICLE":
                    result = "Artículo asociado";
                    break;

                case "ADDEDCI":
                    result = "Ci asociado";
                    break;

                case "ADDEDEVENT":
                    result = "Evento asociado";
                    break;

                // The returned labels contain accented letters such as "ñ" and "á". Any consumer
                // must keep the text as Unicode to show them intact.
                case "ADDEDFILE":
                    result = "Archivo añadido";
                    break;

                case "ADDEDGROUP":
                    result = "Grupo asociado";
                    break;

                case "ADDEDITEM":
                    result = "Item asociado";
                    break;

                case "ADDEDSERVICE":
                    result = "Servicio asociado";
                    break;

                case "ADDRESS":
                    result = "Dirección";
                    break;

                // The numbered address keys are separate cases because the switch compares whole
                // strings. A key such as "ADDRESS4" falls to the default and is returned
                // unchanged.
                case "ADDRESS1":
                    result = "Dirección 1";
                    break;

                case "ADDRESS2":
                    result = "Dirección 2";
                    break;

                case "ADDRESS3":
                    result = "Dirección 3";
                    break;

                case "ARTICLE":
                    result = "Artículo";
                    break;

                case "ARTICLESLIST":
                    result = "Lista de Artículos";
                    break;

                case "ASSETTAG":
                    result = "Etiqueta de inventario";
                    break;

                // The two stacked labels share one assignment, so "author" and "autorName" both
                // yield "Autor".
                case "AUTHOR":
                case "AUTORNAME":
                    result = "Autor";
                    break;

                case "AUTOMATIC":
                    result = "Automática";
                    break;
                #endregion
                #endregion

                #region Letra B
                #region B - Literales
                case "BARCODE":
                    result = "Código de barras";
                    break;

                // The date pattern in parentheses is only part of the label. The method parses no
                // dates.
                case "BORNDATE":
                    result = "Fecha de Nacimiento (dd/mm/aaaa)";
                    break;

                // A label need not follow the key's words. "branch" gives "Sede" and SUBSIDIARY
                // gives "Sucursal".
                case "BRANCH":
                    result = "Sede";
                    break;

                case "BRAND":
                    result = "Marca";
                    break;

                case "BUILDINGNAME":
                    result = "Edificio";
                    break;

                case "BUSINESSAREA":
                    result = "Área Organizacional";
                    break;
                #endregion
                #endregion

                #region Letra C
                #region C - Literales
                // Keys are matched in their unaccented upper-case form. A Spanish label fed back
                // in, such as "categoría", becomes "CATEGORÍA", matches no case and is returned
                // unchanged.
                case "CATEGORY":
                case "CATEGORYNAME":
                    result = "Categoría";
                    break;

                case "CATEGORYHIERARCHY":
                    result = "Categoría - Jerarquía";
                    break;

                // A key ending in 1 is distinct from the same word without the digit. "CAUSED"
                // alone has no case and comes back as given.
                case "CAUSED1":
                    result = "Causado por";
                    break;

                case "CAUSES1":
                    result = "Causa";
                    break;

                case "CELPHONE":
                    result = "Celular";
                    break;

                case "CHANGE":
                    result = "Cambios";
                    break;

                case "CHANGESLIST":
                    result = "Lista de Cambios";
                    break;

                case "CHARGE":
                    result = "Cargo";
                    break;

                case "CHECKINDATE":
                    result = "Fecha de entrega a la compañía";
                    break;

                case "CHILD1":
                    result = "Hijo";
                    break;

                // CI and CINAME share "Ci" in mixed case, while CISLIST gives "Lista de CIs".
                case "CI":
                case "CINAME":
                    result = "Ci";
                    break;

                case "CISLIST":
                    result = "Lista de CIs";
                    break;

                case "CITY":
                case "CITYNAME":
                    result = "Ciudad";
                    break;

                // CLIENT and CUSTOMERNAME are separate keys that return the same text, "Cliente".
                case "CLIENT":
                    result = "Cliente";
                    break;

                // Matching is exact, so CLOSEDDATE never reaches the CLOSED case. Each key has its
                // own label.
                case "CLOSED":
                    result = "Cerrados";
                    break;

                case "CLOSEDDATE":
                    result = "Fecha de cierre";
                    break;

                case "CORRECTACTIONS":
                    result = "Acciones realizadas correctamente para resolver el problema";
                    break;

                case "CODE":
                    result = "Código";
                    break;

                // COMMENTS and COMMENTARY both give the singular "Comentario".
                case "COMMENTS":
                case "COMMENTARY":
                    result = "Comentario";
                    break;

                // COMPANY and COMPANYNAME are stacked here and both give "Compañía".
                case "COMPANY":
                case "COMPANYNAME":
                    result = "Compañía";
                    break;

                case "CONTACT":
                    result = "Contacto";
                    break;

                case "CONTAINS1":
                    result = "Contiene";
                    break;

                // CORRELATEDTO1 and CORRELATEDWITH1 return identical text. A caller cannot tell
                // the two keys apart from the label alone.
                case "CORRELATEDTO1":
                    result = "Correlacionado con";
                    break;

                case "CORRELATEDWITH1":
                    result = "Correlacionado con";
                    break;

                // Case order has no effect on matching because all labels are distinct constants.
                // COSTCENTER and COST could appear in either order.
                case "COSTCENTER":
                    result = "Centro de Costo";
                    break;

                case "COST":
                    result = "Costo";
                    break;

                case "CONTENTIN1":
                    result = "Contenido en";
                    break;

                case "COUNTRY":
                case "COUNTRYNAME":
                    result = "País";
                    break;

                case "CREATED":
                    result = "Creado";
                    break;

                case "CRITICAL":
                    result = "Crítica";
                    break;

                case "CURRENTPROGRESS":
                    result = "Progreso Actual";
                    break;

                case "CURRENTTIME":
                    result = "Tiempo Actual";
                    break;

                case "CUSTOMERNAME":
                    result = "Cliente";
                    break;
                #endregion
                #endregion

                #region Letra D
                #region D - Literales
                case "DATA":
                    result = "Datos";
                    break;

                // DATANOTFOUND and NODATA in the N region are distinct keys, giving "Dato no
                // encontrado" and "Sin datos".
                case "DATANOTFOUND":
                    result = "Dato no encontrado";
                    break;

                case "DATEINIRESPONSABILITY":
                    result = "Fecha de inicio de responsabilidad";
                    break;

                case "DEPARTMENT":
                    result = "Departamento";
                    break;

                case "DESCRIPTION":
                    result = "Descripción";
                    break;

                case "DESIGN":
                    result = "Diseño";
                    break;

                case "DETAILED":
                    result = "Detallado";
                    break;

                case "DOCUMENTEDBY1":
                    result = "Documentado por";
                    break;

                // DOCUMENTS1 and DOCUMENTEDBY1 are separate keys, giving "Documenta" and
                // "Documentado por".
                case "DOCUMENTS1":
                    result = "Documenta";
                    break;

                case "DOCUMENTTYPE":
                    result = "Tipo de documento";
                    break;

                case "DURATION":
                    result = "Duración";
                    break;
                #endregion
                #endregion

                #region Letra E
                #region E - Literales
                case "EFFORT":
                    result = "Esfuerzo";
                    break;

                case "EMAIL":
                    result = "Correo Electrónico";
                    break;

                case "ENDDATE":
                    result = "Fecha final";
                    break;

                case "ESTIMATEDDATE":
                    result = "Fecha estimada";
                    break;

                case "ESTIMATEDTIME":
                    result = "Tiempo estimado";
                    break;

                case "EXCEPTION":
                    result = "Excepción";
                    break;

                case "EXPECTEDDATE":
                    result = "Fecha Esperada";
                    break;

                case "EXPIREDDATE":
                    result = "Fecha de vencimiento";
                    break;

                // EXT and FAX keep the same label text as in English. With these cases, lower-case
                // input such as "fax" still comes back capitalised as "Fax".
                case "EXT":
                    result = "Ext";
                    break;

                case "EXTERN":
                    result = "Externo";
                    break;
                #endregion
                #endregion

                #region Letra F
                #region F - Literales
                case "FAX":
                    result = "Fax";
                    break;

                // Each LIST key has its own case, and none is derived from its singular key. For
                // example, "filesList" gives "Lista de Archivos".
                case "FILESLIST":
                    result = "Lista de Archivos";
                    break;

                case "FLOOR":
                case "FLOORNAME":
                    result = "Piso";
                    break;

                // Sentence-style labels such as this one are returned whole and are not formatted
                // further.
                case "FOLLOWUPACTIONS":
                    result = "Acciones de seguimiento a realizar";
                    break;

                #endregion
                #endregion

                #region Letra G
                #region G - Literales
                case "GENERATEDBY1":
                    result = "Generado por";
                    break;

                case "GENERATEDFROM1":
                    result = "Generado desde";
                    break;

                case "GENERATES1":
                    result = "Genera";
                    break;

                // GROUPNAME and GROUPID share "Grupos". ADDEDGROUP and REMOVEDGROUP give "Grupo
                // asociado" and "Grupo desasociado".
                case "GROUPNAME":
                case "GROUPID":
                    result = "Grupos";
                    break;
                #endregion
                #endregion

                #region Letra H
                #region H - Literales
                // HIGH gives "Alto", while the value key ALTO at the end of the switch gives
                // "High". Calling Translate("HIGH") and then passing that result back in yields
                // "High".
                case "HIGH":
                    result = "Alto";
                    break;

                case "HOURS":
                    result = "Horas";
                    break;
                #endregion
                #endregion

                #region Letra I
                #region I - Literales
                // IDBYPROJECT is separate from the PROJECTNAME and PROJECTID group below, which
                // gives "Proyecto".
                case "IDBYPROJECT":
                    result = "Identificador del Proyecto";
                    break;

                case "IDENTIFICATIONNUMBER":
                    result = "No. Identificación";
                    break;

                case "IMPACT":
                case "IMPACTNAME":
                    result = "Impacto";
                    break;

                case "INCIDENTS":
                    result = "Incidentes";
                    break;

                case "INCIDENTSLIST":
                    result = "Lista de Incidentes";
                    break;

                case "INCORRECTACTIONS":
                    result = "Acciones realizadas incorrectamente para resolver el problema";
                    break;

                case "INFORMATIVE":
                    result = "Informativo";
                    break;

                case "INMEDIATEBOSS":
                    result = "Jefe Inmediato";
                    break;

                // INTERN gives "Interno" and EXTERN in the E region gives "Externo".
                case "INTERN":
                    result = "Interno";
                    break;
                #endregion
                #endregion

                #region Letra K
                #region K - Literales
                case "KNOWNERROR":
                    result = "Error Conocido";
                    break;
                #endregion
                #endregion

                #region Letra L
                #region L - Literales
                case "LICENCENUMBER":
                    result = "Número de licencia";
                    break;

                // This key is matched in capitals as written and gives "Lista Catalogo".
                case "LISTACATALOGO":
                    result = "Lista Catalogo";
                    break;

                case "LOCATION":
                    result = "Locación";
                    break;

                // LOW gives "Bajo", and the value key BAJO gives "Low". Passing the result of
                // Translate("LOW") back in returns "Low".
                case "LOW":
                    result = "Bajo";
                    break;
                #endregion
                #endregion

                #region Letra M
                #region M - Literales - MAPEOS DIFERENTES BASE A BASE
                case "MADETO1":
                    result = "Realizado a";
                    break;

                case "MAINTENANCE":
                    result = "Mantenimiento";
                    break;

                case "MAINTENANCESLIST":
                    result = "Lista de Mantenimientos";
                    break;

                case "MANUFACTURER":
                    result = "Fabricante";
                    break;

                case "MAYORPROBLEM":
                    result = "Problema Mayor";
                    break;

                case "MEASUREUNIT":
                    result = "Unidad de medida";
                    break;

                // MEDIUM gives "Medio", and the value key MEDIO gives "Medium".
                case "MEDIUM":
                    result = "Medio";
                    break;

                case "MINUTES":
                    result = "Minutos";
                    break;

                // The bare key, its NAME form and its ID form all give "Modelo".
                case "MODEL":
                case "MODELNAME":
                case "MODELID":
                    result = "Modelo";
                    break;

                case "MODIFIED":
                    result = "Modificado";
                    break;

                case "MODIFIEDBY1":
                    result = "Modificado por";
                    break;

                case "MODIFIES1":
                    result = "Modifica";
                    break;
                #endregion
                #endregion

                #region Letra N
                #region N - Literales
                case "NAME":
                    result = "Nombre";
                    break;

                case "NEW":
                    result = "Nuevo";
                    break;

                case "NODATA":
                    result = "Sin datos";
                    break;

                case "NODPTO":
                    result = "No. Departamento";
                    break;

                case "NOTE":
                    result = "Nota";
                    break;

                // OLA and OLANAME give "Ola" in mixed case, unlike the capitals used for the SLA
                // label. Their place in the N region has no effect on matching.
                case "OLA":
                case "OLANAME":
                    result = "Ola";
                    break;

                case "OMITTED":
                    result = "Omitido";
                    break;

                case "OPENEDDATE":
                    result = "Fecha de creación";
                    break;

                case "OPERATION":
                    result = "Operación";
                    break;

                case "ORIGINATEDBY1":
                    result = "Originado por";
                    break;
                #endregion
                #endregion

                #region Letra P
                #region P - Literales
                case "PACKAGES":
                    result = "Paquetes";
                    break;

                // PARENT, PARENT1 and PARENTID share "Padre". CHILD1 has no bare counterpart.
                case "PARENT":
                case "PARENT1":
                case "PARENTID":
                    result = "Padre";
                    break;

                // The phone labels are in normal case, so "phone2" gives "Teléfono 2".
                case "PHONE":
                    result = "Teléfono";
                    break;

                case "PHONE1":
                    result = "Teléfono 1";
                    break;

                case "PHONE2":
                    result = "Teléfono 2";
                    break;

                case "PHONE3":
                    result = "Teléfono 3";
                    break;

                case "PREDECESSOR":
                    result = "Predecesoras";
                    break;

                case "PRICE":
                    result = "Precio";
                    break;

                // Only PRIORITYNAME has a case. A bare "priority" is returned unchanged.
                case "PRIORITYNAME":
                    result = "Prioridad";
                    break;

                case "PROBLEM":
                    result = "Problemas";
                    break;

                case "PROBLEMSLIST":
                    result = "Lista de Problemas";
                    break;

                case "PRODUCEDBY1":
                    result = "Producido por";
                    break;

                case "PRODUCES1":
                    result = "Produce";
                    break;

                case "PROGRESS":
                    result = "Progreso";
                    break;

                case "PROJECTNAME":
                case "PROJECTID":
                    result = "Proyecto";
                    break;

                // PROVIDERNAME and VENDORNAME in the V region both give "Proveedor".
                case "PROVIDERNAME":
                    result = "Proveedor";
                    break;

                // PSA maps to itself in capitals, so "psa" becomes "PSA" instead of staying in
                // lower case through the default.
                case "PSA":
                    result = "PSA";
                    break;
                #endregion
                #endregion

                #region Letra R
                #region R - Literales
                case "REALDATE":
                    result = "Fecha real";
                    break;

                case "REASON":
                case "REASONNAME":
                    result = "Razón";
                    break;

                case "RECEIVES1":
                    result = "Recibe";
                    break;

                case "RECEPTORNAME":
                    result = "Nombre del receptor";
                    break;

                case "RECOMENDATIONS":
                    result = "Recomendaciones a futuro";
                    break;

                case "REGISTRYTYPE":
                case "REGISTRYTYPENAME":
                    result = "Tipo de registro";
                    break;

                case "RELATED1":
                    result = "Relacionado";
                    break;

                case "RELATEDTO1":
                    result = "Relacionado a";
                    break;

                case "RELATEDWITH1":
                    result = "Relacionado con";
                    break;

                // RELEASE and RELEASESLIST keep the word "Releases" in their labels.
                case "RELEASE":
                    result = "Releases";
                    break;

                case "RELEASESLIST":
                    result = "Lista de Releases";
                    break;

                // The REMOVED keys correspond one for one with the ADDED keys. Their labels use
                // "desasociado" or, for files, "eliminado".
                case "REMOVEDARTICLE":
                    result = "Artículo desasociado";
                    break;

                case "REMOVEDCI":
                    result = "Ci desasociado";
                    break;

                case "REMOVEDEVENT":
                    result = "Evento desasociado";
                    break;

                case "REMOVEDFILE":
                    result = "Archivo eliminado";
                    break;

                case "REMOVEDGROUP":
                    result = "Grupo desasociado";
                    break;

                case "REMOVEDITEM":
                    result = "Item desasociado";
                    break;

                case "REMOVEDSERVICE":
                    result = "Servicio desasociado";
                    break;

                case "REOPENED":
                    result = "Reabierto";
                    break;

                // RESPONSABLEGROUP is its own case. "responsibleGroup" does not match it and is
                // returned unchanged.
                case "RESPONSABLEGROUP":
                    result = "Grupo Responsable";
                    break;

                // Four keys give "Responsable". They cover both spellings of the NAME form, plus
                // the bare key and its ID form.
                case "RESPONSIBLE":
                case "RESPONSABLENAME":
                case "RESPONSIBLENAME":
                case "RESPONSIBLEID":
                    result = "Responsable";
                    break;

                case "RETIRED":
                    result = "Retirado";
                    break;

                case "REVIEWED":
                    result = "Revisado";
                    break;

                case "RISK":
                    result = "Riesgo";
                    break;
                #endregion
                #endregion

                #region Letra S
                #region S - Literales
                case "SCOPE":
                    result = "Alcance";
                    break;

                case "SERIAL":
                    result = "Serial";
                    break;

                case "SERVICE":
                case "SERVICENAME":
                    result = "Servicio";
                    break;

                case "SERVICECALL":
                    result = "Requerimiento de Servicio";
                    break;

                case "SERVICECALLSLIST":
                    result = "Lista de Requerimientos de servicio";
                    break;

                case "SIZEUNIT":
                    result = "Valor de unidad de medida";
                    break;

                // SLA and SLANAME give "ANS", so the Spanish label differs from the key letters.
                case "SLA":
                case "SLANAME":
                    result = "ANS";
                    break;

                case "SOLUTION":
                    result = "Solución";
                    break;

                case "SOLVED1":
                    result = "Solucionado por";
                    break;

                case "SOLVES1":
                    result = "Soluciona";
                    break;

                case "STARTDATE":
                    result = "Fecha de inicio";
                    break;

                // STATE, STATUSNAME and STATEID all give "Estado".
                case "STATE":
                case "STATUSNAME":
                case "STATEID":
                    result = "Estado";
                    break;

                case "STRATEGY":
                    result = "Estrategia";
                    break;

                case "SUBJECT":
                    result = "Asunto";
                    break;

                case "SUBSIDIARY":
                    result = "Sucursal";
                    break;

                case "SUCCESSOR":
                    result = "Sucesoras";
                    break;

                case "SURVEYLINK":
                    result = "Enlace de Encuesta";
                    break;
                #endregion
                #endregion

                #region Letra T
                #region T - Literales
                case "TASKSLIST":
                    result = "Lista de Tareas";
                    break;

                // THEBUILDING and BUILDINGNAME both give "Edificio" here.
                case "THEBUILDING":
                    result = "Edificio";
                    break;

                case "THIRDPARTY":
                    result = "Ha habido responsabilidades de terceros?";
                    break;

                case "TRANSITION":
                    result = "Transición";
                    break;

                case "TYPE":
                    result = "Tipo";
                    break;
                #endregion
                #endregion

                #region Letra U
                #region U - Literales
                // UC and UCNAME keep the label "UC".
                case "UC":
                case "UCNAME":
                    result = "UC";
                    break;

                case "UNDEFINED":
                    result = "Sin definir";
                    break;

                case "UNITNAME":
                    result = "Área";
                    break;

                case "URGENCY":
                case "URGENCYNAME":
                    result = "Urgencia";
                    break;

                case "USERNAME":
                    result = "Nombre del Usuario";
                    break;
                #endregion
                #endregion

                #region Letra V
                #region V - Literales
                case "VENDORNAME":
                    result = "Proveedor";
                    break;
                #endregion
                #endregion

                #region Letra W
                #region W - Literales
                case "WARNING":
                    result = "Advertencia";
                    break;

                case "WEBSITE":
                    result = "Sitio Web";
                    break;
                #endregion
                #endregion

                #region Letra A
                #region A - Valores
                // The value regions return English words even in this Spanish table. "alto",
                // "médio" and "bajo" yield "High", "Medium" and "Low", the same as ResourceEn
                // gives for these keys.
                case "ALTO":
                    result = "High";
                    break;
                #endregion
                #endregion

                #region Letra M
                #region M - Valores
                // Upper-casing keeps accents, so "médio" becomes "MÉDIO" and needs the accented
                // label. "medio" becomes "MEDIO" and needs the other.
                case "MÉDIO":
                case "MEDIO":
                    result = "Medium";
                    break;
                #endregion
                #endregion

                #region Letra B
                #region B - Valores
                // Two different level words share "Low", and each needs its own label because
                // matching is exact.
                case "BAIXA":
                case "BAJO":
                    result = "Low";
                    break;

                #endregion
                #endregion

                // An unmatched key comes back with the casing the caller used. For example,
                // "Priority" returns "Priority" and not "PRIORITY", because only the switch value
                // was upper-cased.
                default:
                    result = data;
                    break;
            }
            return result;
        }
    }
}
