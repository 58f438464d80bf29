/*
 * Turns a label key into Portuguese display text: the key is upper-cased, matched exactly against
 * a fixed set of case labels, and the text for that case is returned. A null key is treated as
 * empty. Any key with no case, the empty one included, comes back unchanged and in the caller's
 * original casing. TranslateLabel calls this for both of its Portuguese language values. The class
 * holds no state, so each call stands on its own.
 */
using System;

namespace Renlaza.Application.Services.Utils
{
    /// <summary>
    /// Has no fields, so the result depends only on the argument and on the current culture that
    /// ToUpper uses.
    /// </summary>
    public static class ResourcePt
    {
        /// <summary>
        /// Translate label
        /// </summary>
        /// <param name="data">Texto a traducir</param>
        /// <returns></returns>
        public static string Translate(string data)
        {
            // Every branch of the switch assigns the result, the default branch included, so the
            // value returned is always the one the switch chose.
            string retorno = string.Empty;
            // Guards the ToUpper call below, which would throw NullReferenceException on null.
            // With this guard, Translate(null) reaches the default branch and returns an empty
            // string, not null.
            data = data == null ? string.Empty : data;
            // The input is upper-cased with the current culture's rules, so every case label must
            // itself be written in upper case or it can never match. The upper-cased copy is used
            // only for the comparison, and data keeps its original casing for the default branch.
            // Example: "addedFile" becomes "ADDEDFILE" and returns "Arquivo adicionado".
            switch (data.ToUpper())
            {
                // Case order has no effect on the lookup, because each label is compared for an
                // exact match. Most entries follow alphabetical order, which makes repeats easy to
                // spot, and the compiler rejects a label that appears twice.
                case "ACCEPTANCEDATE":
                    retorno = "Data de aceitação";
                    break;
                // Each ADDED key in this group has a REMOVED key further down with the same suffix
                // (article, CI, event, file, group, item, service). The two sides of a pair are
                // separate cases, so changing one text leaves the other as it is.
                case "ADDEDARTICLE":
                    retorno = "Artigo associado";
                    break;
                case "ADDEDCI":
                    retorno = "Ci associado";
                    break;
                case "ADDEDEVENT":
                    retorno = "Evento associado";
                    break;
                case "ADDEDFILE":
                    retorno = "Arquivo adicionado";
                    break;
                case "ADDEDGROUP":
                    retorno = "Grupo Adicionado";
                    break;
                case "ADDEDITEM":
                    retorno = "Item associado";
                    break;
                case "ADDEDSERVICE":
                    retorno = "Serviço Adicionado";
                    break;
                case "ADDRESS":
                    retorno = "Endereço";
                    break;
                // Numbered keys are separate entries. ADDRESS1 to ADDRESS3 each have their own
                // case, but a key such as ADDRESS4 has none, so it falls to the default and comes
                // back exactly as passed.
                case "ADDRESS1":
                    retorno = "Endereço 1";
                    break;
                case "ADDRESS2":
                    retorno = "Endereço 2";
                    break;
                case "ADDRESS3":
                    retorno = "Endereço 3";
                    break;
                case "ARTICLE":
                    retorno = "Article";
                    break;
                case "ARTICLESLIST":
                    retorno = "Lista de Artigos";
                    break;
                case "ASSETTAG":
                    retorno = "Etiqueta do recurso";
                    break;
                // Stacked labels with no statements between them fall through to one shared body,
                // so AUTHOR and AUTORNAME both return "Autor". C# allows this only for empty
                // sections, so a statement added between them needs its own break.
                case "AUTHOR":
                case "AUTORNAME":
                    retorno = "Autor";
                    break;
                case "AUTOMATIC":
                    retorno = "Automático";
                    break;
                case "BARCODE":
                    retorno = "Código de Barras";
                    break;

                // The returned text is used exactly as written, including its spaces and the
                // bracketed date pattern. Nothing is trimmed or formatted after the lookup.
                case "BORNDATE":
                    retorno = "Data de Aniversário(dd / mm / aaaa)";
                    break;
                // BRANCH and SUBSIDIARY return the same text, and so do BUILDINGNAME and
                // THEBUILDING. The keys are independent cases, so editing one of these strings
                // leaves its twin unchanged.
                case "BRANCH":
                    retorno = "Filial";
                    break;
                case "BRAND":
                    retorno = "Marca";
                    break;
                case "BUILDINGNAME":
                    retorno = "Prédio";
                    break;
                case "BUSINESSAREA":
                    retorno = "Área Organizacional";
                    break;
                case "CATEGORY":
                case "CATEGORYNAME":
                    retorno = "Categoria";
                    break;

                case "CATEGORYHIERARCHY":
                    retorno = "Categoria - Hierarquia";
                    break;
                // The trailing 1 is part of the key: "caused1" matches here, while "caused" has no
                // case and is returned unchanged. The same holds for every key below that ends in
                // 1.
                case "CAUSED1":
                    retorno = "Causado";
                    break;
                case "CAUSES1":
                    retorno = "Causa";
                    break;
                case "CELPHONE":
                    retorno = "Celular";
                    break;
                case "CHANGE":
                    retorno = "Mudança";
                    break;
                case "CHANGESLIST":
                    retorno = "Lista de Mudanças";
                    break;

                case "CHARGE":
                    retorno = "Cargo";
                    break;
                case "CHECKINDATE":
                    retorno = "Data de entrega à companhia";
                    break;

                case "CHILD1":
                    retorno = "Filho";
                    break;
                // A key and its NAME variant, such as CI and CINAME, share one body, so either key
                // yields the same text.
                case "CI":
                case "CINAME":
                    retorno = "Ci";
                    break;
                case "CISLIST":
                    retorno = "Lista de CIs";
                    break;

                case "CITY":
                case "CITYNAME":
                    retorno = "Cidade";
                    break;
                case "CLIENT":
                    retorno = "Cliente";
                    break;
                case "CLOSED":
                    retorno = "Fechados";
                    break;
                // Output casing is not normalized. This text starts in lower case and is returned
                // that way, unlike most entries.
                case "CLOSEDDATE":
                    retorno = "data de fechamento";
                    break;
                case "CORRECTACTIONS":
                    retorno = "Ações executadas corretamente para resolver o problema";
                    break;
                case "CODE":
                    retorno = "Código";
                    break;
                case "COMMENTS":
                case "COMMENTARY":
                    retorno = "Comentários";
                    break;
                case "COMPANY":
                case "COMPANYNAME":
                    retorno = "Companhia";
                    break;
                case "CONTACT":
                    retorno = "Contato";
                    break;
                case "CONTAINS1":
                    retorno = "Contém";
                    break;
                case "CORRELATEDTO1":
                    retorno = "Correlaciona a";
                    break;
                case "CORRELATEDWITH1":
                    retorno = "Correlacionado com";
                    break;
                case "COST":
                    retorno = "Custo";
                    break;
                case "COSTCENTER":
                    retorno = "Centros de Custo";
                    break;
                case "CONTENTIN1":
                    retorno = "Conteúdo em";
                    break;
                case "COUNTRY":
                case "COUNTRYNAME":
                    retorno = "País";
                    break;
                case "CREATED":
                    retorno = "Criado";
                    break;

                case "CRITICAL":
                    retorno = "Crítico";
                    break;
                case "CURRENTPROGRESS":
                    retorno = "Progresso Atual";
                    break;
                case "CURRENTTIME":
                    retorno = "Hora Atual";
                    break;
                case "CUSTOMERNAME":
                    retorno = "Nome do Cliente";
                    break;
                case "DATA":
                    retorno = "Dados";
                    break;
                // Some entries return messages rather than field labels. DATANOTFOUND, NODATA and
                // NODPTO, whose text is a full instruction sentence, go through the same lookup as
                // the labels.
                case "DATANOTFOUND":
                    retorno = "Dados não encontrados";
                    break;
                case "DATEINIRESPONSABILITY":
                    retorno = "Data de início da responsabilidade";
                    break;
                case "DEPARTMENT":
                    retorno = "Departamento";
                    break;

                case "DESCRIPTION":
                    retorno = "Descrição";
                    break;
                case "DESIGN":
                    retorno = "Desenhar";
                    break;
                case "DETAILED":
                    retorno = "Detalhado";
                    break;
                case "DOCUMENTEDBY1":
                    retorno = "Documentado por";
                    break;
                case "DOCUMENTS1":
                    retorno = "Documento";
                    break;
                case "DOCUMENTTYPE":
                    retorno = "Tipo de documento";
                    break;
                case "DURATION":
                    retorno = "Duração";
                    break;
                case "EFFORT":
                    retorno = "Esforço";
                    break;
                case "EMAIL":
                    retorno = "Correio electrônico";
                    break;
                case "ENDDATE":
                    retorno = "Data final";
                    break;

                case "ESTIMATEDDATE":
                    retorno = "Data estimada";
                    break;
                case "ESTIMATEDTIME":
                    retorno = "Tempo estimado";
                    break;

                case "EXCEPTION":
                    retorno = "Exceção";
                    break;
                case "EXPECTEDDATE":
                    retorno = "Data esperada";
                    break;
                case "EXPIREDDATE":
                    retorno = "Data de vencimento";
                    break;
                case "EXT":
                    retorno = "Ramal";
                    break;
                case "EXTERN":
                    retorno = "Externo";
                    break;
                // FAX, SERIAL and PSA return text that differs from the key only in casing, or not
                // at all. They still matter because the default echoes the caller's casing: "psa"
                // returns "PSA" here but would come back as "psa" without its case.
                case "FAX":
                    retorno = "Fax";
                    break;
                case "FILESLIST":
                    retorno = "Lista de Arquivos";
                    break;
                case "FLOOR":
                case "FLOORNAME":
                    retorno = "Andar";
                    break;
                case "FOLLOWUPACTIONS":
                    retorno = "Ações de acompanhamento a serem realizadas";
                    break;
                case "GENERATEDBY1":
                    retorno = "Gerado por";
                    break;
                case "GENERATEDFROM1":
                    retorno = "Gerado desde";
                    break;
                case "GENERATES1":
                    retorno = "Gera";
                    break;
                // ID keys share a body with their NAME keys here and for MODELID, PARENTID,
                // PROJECTID, RESPONSIBLEID and STATEID, so the id form and the name form of a key
                // yield the same text.
                case "GROUPNAME":
                case "GROUPID":
                    retorno = "Grupos";
                    break;
                // HIGH, MEDIUM and LOW turn English level words into Portuguese. The entries at
                // the end of the switch map level words the other way, into English.
                case "HIGH":
                    retorno = "Alto";
                    break;
                case "HOURS":
                    retorno = "Horas";
                    break;
                case "IDBYPROJECT":
                    retorno = "ID. Projeto";
                    break;
                case "IDENTIFICATIONNUMBER":
                    retorno = "Nº. Identificação";
                    break;
                case "IMPACT":
                case "IMPACTNAME":
                    retorno = "Impacto";
                    break;
                case "INCIDENTS":
                    retorno = "Incidentes";
                    break;
                case "INCIDENTSLIST":
                    retorno = "Lista de Incidentes";
                    break;
                case "INCORRECTACTIONS":
                    retorno = "Ações executadas incorretamente para resolver o problema";
                    break;
                case "INFORMATIVE":
                    retorno = "Informativo";
                    break;
                case "INMEDIATEBOSS":
                    retorno = "Chefe Imediato";
                    break;
                case "INTERN":
                    retorno = "Interno";
                    break;
                case "KNOWNERROR":
                    retorno = "Erro Conhecido";
                    break;

                case "LICENCENUMBER":
                    retorno = "Número licença";
                    break;
                case "LISTACATALOGO":
                    retorno = "Lista de Catálogo";
                    break;
                case "LOCATION":
                    retorno = "Lugar";
                    break;
                case "LOW":
                    retorno = "Baixa";
                    break;
                case "MADETO1":
                    retorno = "Feito para";
                    break;
                case "MAINTENANCE":
                    retorno = "Manutenção";
                    break;
                case "MAINTENANCESLIST":
                    retorno = "Lista de Manutenções";
                    break;
                case "MANUFACTURER":
                    retorno = "Fabricante";
                    break;
                case "MAYORPROBLEM":
                    retorno = "Problema Mayor";
                    break;
                case "MEASUREUNIT":
                    retorno = "Unidade de medida";
                    break;
                case "MEDIUM":
                    retorno = "Médio";
                    break;
                case "MINUTES":
                    retorno = "Minutos";
                    break;
                case "MODEL":
                case "MODELNAME":
                case "MODELID":
                    retorno = "Modelo";
                    break;
                case "MODIFIED":
                    retorno = "Modificada";
                    break;
                case "MODIFIEDBY1":
                    retorno = "Modificado por";
                    break;
                case "MODIFIES1":
                    retorno = "Modifica";
                    break;
                case "NAME":
                    retorno = "Nome";
                    break;
                case "NEW":
                    retorno = "Novo";
                    break;
                case "NODATA":
                    retorno = "Sem dados";
                    break;
                case "NODPTO":
                    retorno = "Primeiro deve selecionar o Nº. Sala / Conj.";
                    break;
                case "NOTE":
                    retorno = "Nota";
                    break;
                case "OLA":
                case "OLANAME":
                    retorno = "Ola";
                    break;
                case "OMITTED":
                    retorno = "Omitido";
                    break;
                case "OPENEDDATE":
                    retorno = "Data de abertura";
                    break;
                case "OPERATION":
                    retorno = "Operação";
                    break;
                case "ORIGINATEDBY1":
                    retorno = "Originado por";
                    break;
                case "PACKAGES":
                    retorno = "Pacotes";
                    break;
                // Three keys share this body. PARENT1 keeps its trailing digit, so PARENT and
                // PARENT1 are distinct labels that reach the same text.
                case "PARENT":
                case "PARENT1":
                case "PARENTID":
                    retorno = "Pai";
                    break;
                case "PHONE":
                    retorno = "Telefone";
                    break;
                case "PHONE1":
                    retorno = "Telefone 1";
                    break;
                case "PHONE2":
                    retorno = "Telefone 2";
                    break;
                case "PHONE3":
                    retorno = "Telefone 3";
                    break;
                case "PREDECESSOR":
                    retorno = "Antecessor";
                    break;
                case "PRICE":
                    retorno = "Preço";
                    break;
                case "PRIORITYNAME":
                    retorno = "Prioridade";
                    break;
                case "PROBLEM":
                    retorno = "Problema";
                    break;
                case "PROBLEMSLIST":
                    retorno = "Lista de Problemas";
                    break;
                case "PRODUCEDBY1":
                    retorno = "Produzido por";
                    break;
                case "PRODUCES1":
                    retorno = "Produzir";
                    break;
                case "PROGRESS":
                    retorno = "Progresso";
                    break;
                case "PROJECTNAME":
                case "PROJECTID":
                    retorno = "Proyecto";
                    break;
                case "PROVIDERNAME":
                    retorno = "Provedor";
                    break;
                case "PSA":
                    retorno = "PSA";
                    break;
                case "REALDATE":
                    retorno = "Data real";
                    break;
                case "REASON":
                case "REASONNAME":
                    retorno = "Razão";
                    break;
                case "RECEIVES1":
                    retorno = "Receber";
                    break;
                case "RECEPTORNAME":
                    retorno = "Nome do Analista";
                    break;
                case "RECOMENDATIONS":
                    retorno = "Recomendações para o futuro";
                    break;
                case "REGISTRYTYPE":
                case "REGISTRYTYPENAME":
                    retorno = "Tipo Registro";
                    break;
                case "RELATED1":
                    retorno = "Relacionados";
                    break;
                case "RELATEDTO1":
                    retorno = "Relacionado a";
                    break;
                case "RELATEDWITH1":
                    retorno = "Relacionado com";
                    break;
                // RELEASE and RELEASESLIST follow the pattern of a singular key plus a LIST key
                // that is also used for articles, changes, problems and others. Each LIST key is
                // its own case, so "RELEASES" alone has no entry and is returned unchanged.
                case "RELEASE":
                    retorno = "Releases";
                    break;
                case "RELEASESLIST":
                    retorno = "Lista de Releases";
                    break;
                case "REMOVEDARTICLE":
                    retorno = "Artigo desassociado";
                    break;
                case "REMOVEDCI":
                    retorno = "Ci desassociado";
                    break;
                case "REMOVEDEVENT":
                    retorno = "Evento desassociado";
                    break;
                case "REMOVEDFILE":
                    retorno = "Arquivo removido";
                    break;
                case "REMOVEDGROUP":
                    retorno = "Grupo desassociado";
                    break;
                case "REMOVEDITEM":
                    retorno = "Item desassociado";
                    break;
                case "REMOVEDSERVICE":
                    retorno = "Serviço desassociado";
                    break;
                case "REOPENED":
                    retorno = "Reaberto";
                    break;
                case "RESPONSABLEGROUP":
                    retorno = "Grupo Responsável";
                    break;
                // Four labels fall through to one body, among them both RESPONSABLENAME and
                // RESPONSIBLENAME, so either spelling of the key returns the same text.
                case "RESPONSIBLE":
                case "RESPONSABLENAME":
                case "RESPONSIBLENAME":
                case "RESPONSIBLEID":
                    retorno = "Responsável";
                    break;
                case "RETIRED":
                    retorno = "Aposentado";
                    break;
                case "REVIEWED":
                    retorno = "Revisado";
                    break;
                case "RISK":
                    retorno = "Riesgo";
                    break;
                case "SCOPE":
                    retorno = "Escopo";
                    break;
                case "SERIAL":
                    retorno = "Serial";
                    break;
                case "SERVICE":
                case "SERVICENAME":
                    retorno = "Serviço";
                    break;
                case "SERVICECALL":
                    retorno = "Solicitação de Serviço";
                    break;
                case "SERVICECALLSLIST":
                    retorno = "Lista de Solicitações de Serviço";
                    break;
                case "SIZEUNIT":
                    retorno = "Valor de unidade de medida";
                    break;
                // The result need not resemble the key: SLA and SLANAME both return "ANS".
                case "SLA":
                case "SLANAME":
                    retorno = "ANS";
                    break;
                case "SOLUTION":
                    retorno = "Solução";
                    break;
                case "SOLVED1":
                    retorno = "Solucionado por";
                    break;
                case "SOLVES1":
                    retorno = "Soluciona";
                    break;
                case "STARTDATE":
                    retorno = "data de início";
                    break;
                // STATE, STATUSNAME and STATEID all reach one body, so any of the three keys
                // yields the same text.
                case "STATE":
                case "STATUSNAME":
                case "STATEID":
                    retorno = "Estado";
                    break;
                case "STRATEGY":
                    retorno = "Estratégia";
                    break;
                case "SUBJECT":
                    retorno = "Assunto";
                    break;
                case "SUBSIDIARY":
                    retorno = "Filial";
                    break;
                case "SUCCESSOR":
                    retorno = "Sucesoras";
                    break;
                case "SURVEYLINK":
                    retorno = "Link de pesquisa";
                    break;
                case "TASKSLIST":
                    retorno = "Lista de Tarefas";
                    break;
                case "THEBUILDING":
                    retorno = "Prédio";
                    break;
                // The returned text can be a full question, ending with its own question mark.
                case "THIRDPARTY":
                    retorno = "Foram passivos de terceiros?";
                    break;
                case "TRANSITION":
                    retorno = "Transição";
                    break;
                case "TYPE":
                    retorno = "Tipo";
                    break;
                case "UC":
                case "UCNAME":
                    retorno = "UC";
                    break;
                case "UNDEFINED":
                    retorno = "Indefinido";
                    break;
                case "UNITNAME":
                    retorno = "Área";
                    break;
                case "URGENCY":
                case "URGENCYNAME":
                    retorno = "Urgência";
                    break;
                case "USERNAME":
                    retorno = "Nome do Usuário";
                    break;
                case "VENDORNAME":
                    retorno = "Fornecedor";
                    break;
                case "WARNING":
                    retorno = "Atenção";
                    break;
                case "WEBSITE":
                    retorno = "Site";
                    break;
                // The final entries run in the other direction: their keys are level words that
                // are not English, and their outputs are English. Example:
                // Translate(Translate("high")) first gives "Alto", which upper-cases to "ALTO" and
                // then returns "High".
                case "ALTO":
                    retorno = "High";
                    break;
                // Both the accented and the unaccented spellings are listed, so either input
                // matches. Upper-casing "médio" keeps the accent and gives "MÉDIO".
                case "MÉDIO":
                case "MEDIO":
                    retorno = "Medium";
                    break;
                case "BAIXA":
                case "BAJO":
                    retorno = "Low";
                    break;
                // Unmatched keys are returned as they were passed, not upper-cased. This includes
                // the empty string produced from a null argument. Example: "Foo" returns "Foo",
                // and null returns an empty string.
                default:
                    retorno = data;
                    break;
            }

            // The result is never null: every path assigns either a literal or data, and the null
            // guard above has already made data non-null.
            return retorno;
        }
    }
}
