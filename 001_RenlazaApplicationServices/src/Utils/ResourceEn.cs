/*
 * Maps a fixed set of keys to English display labels through one case-insensitive switch inside a
 * static method that keeps no state. The input is upper-cased only for the comparison. Any key
 * that no case names comes back exactly as the caller gave it, so any text can be passed through
 * without an error. The regions for A to W give labels for fields, lists and link kinds, and the
 * closing value regions turn a few level words into High, Medium or Low. No setup or call order is
 * needed, and ResourceEs in the same namespace matches largely the same keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Renlaza.Application.Services.Utils
{
    /// <summary>
    /// Allows handle specific literals of basic_resources databases in English
    /// </summary>
    public static class ResourceEn
    {
        /// <summary>
        /// Translate the especific literal to English
        /// </summary>
        /// <param name="data">literal to translate</param>
        /// <returns>string with the literal translated</returns>
        public static string Translate(string data)
        {
            // Every branch of the switch, the default included, assigns result. This starting
            // value is therefore never returned on its own, and a null input still ends as an
            // empty string through the default branch.
            string result = string.Empty;

            // Null is replaced before the ToUpper call below so that the call cannot throw. An
            // empty key matches no case and the default returns it, so both Translate(null) and
            // Translate("") yield "".
            data = data == null ? string.Empty : data;

            // Matching runs on an upper-cased copy, which makes lookup case-insensitive:
            // "acceptanceDate", "AcceptanceDate" and "ACCEPTANCEDATE" all reach the first case.
            // The copy is cased with the current culture's rules, and data itself is left
            // unchanged for the default branch. C# rejects two identical case labels in one
            // switch, so each key can appear in only one region.
            switch (data.ToUpper())
            {
                #region Letra A
                #region A - Literales
                // Case labels must be written in capitals. The switch value is always upper-cased,
                // so a label containing lower-case letters could never match.
                case "ACCEPTANCEDATE":
                    result = "Acceptance date";
                    break;

                // Each ADDED key has a REMOVED counterpart in the R region, and the two give
                // paired labels. For example, "addedCi" yields "Ci Associated" and "removedCi"
                // yields "Ci Disassociated".
                case "ADDEDARTICLE":
                    result = "Article Associated";
                    break;

                case "ADDEDCI":
                    result = "Ci Associated";
                    break;

                case "ADDEDEVENT":
                    result = "Event Associated";
                    break;

                case "ADDEDFILE":
                    result = "File Added";
                    break;

                case "ADDEDGROUP":
                    result = "Group Added";
                    break;

                case "ADDEDITEM":
                    result = "Item Associated";
                    break;

                case "ADDEDSERVICE":
                    result = "Associated service";
                    break;

                // The numbered address keys are separate cases because the switch compares whole
                // strings. A key such as "ADDRESS4" has no case, falls to the default and comes
                // back unchanged.
                case "ADDRESS":
                    result = "Address";
                    break;

                case "ADDRESS1":
                    result = "Address 1";
                    break;

                case "ADDRESS2":
                    result = "Address 2";
                    break;

                case "ADDRESS3":
                    result = "Address 3";
                    break;

                case "ARTICLE":
                    result = "Article";
                    break;

                case "ARTICLESLIST":
                    result = "Articles List";
                    break;

                case "ASSETTAG":
                    result = "Asset tag";
                    break;

                // Stacked case labels share one assignment, so both "author" and "autorName" give
                // "Author". Every group of stacked labels in this switch works the same way.
                case "AUTHOR":
                case "AUTORNAME":
                    result = "Author";
                    break;

                case "AUTOMATIC":
                    result = "Automatic";
                    break;
                #endregion
                #endregion

                #region Letra B
                #region B - Literales
                // Lookups compare the whole string with no trimming. A key with extra characters,
                // such as " barcode" with a leading space, matches nothing and is returned as
                // given.
                case "BARCODE":
                    result = "Bar Code";
                    break;

                // The format hint in parentheses is only part of the returned label. Translate
                // does no date parsing or checking.
                case "BORNDATE":
                    result = "Birth Date (dd/mm/yyyy)";
                    break;

                case "BRANCH":
                    result = "Branch";
                    break;

                case "BRAND":
                    result = "Brand";
                    break;

                case "BUILDINGNAME":
                    result = "Building";
                    break;

                // A label need not repeat the key's own words. Here "businessArea" gives
                // "Organizational Area", and elsewhere CHARGE gives "Position" and UNITNAME gives
                // "Area".
                case "BUSINESSAREA":
                    result = "Organizational Area";
                    break;
                #endregion
                #endregion

                #region Letra C
                #region C - Literales
                // The bare key and its NAME form share one label, so either spelling reaches
                // "Category". CATEGORYHIERARCHY below is a separate key with its own label.
                case "CATEGORY":
                case "CATEGORYNAME":
                    result = "Category";
                    break;

                case "CATEGORYHIERARCHY":
                    result = "Category Hierarchy";
                    break;

                // A key ending in 1 is a separate label from the same word without the digit. For
                // example, "CAUSED" alone has no case and would come back unchanged.
                case "CAUSED1":
                    result = "Caused";
                    break;

                case "CAUSES1":
                    result = "Causes";
                    break;

                case "CELPHONE":
                    result = "Cell Phone";
                    break;

                case "CHANGE":
                    result = "Change";
                    break;

                case "CHANGESLIST":
                    result = "Changes List";
                    break;

                case "CHARGE":
                    result = "Position";
                    break;

                case "CHECKINDATE":
                    result = "Date of delivery to the company";
                    break;

                case "CHILD1":
                    result = "Child";
                    break;

                // The label "Ci" is in mixed case, while CISLIST below gives "CIs List" with the
                // letters in capitals.
                case "CI":
                case "CINAME":
                    result = "Ci";
                    break;

                case "CISLIST":
                    result = "CIs List";
                    break;

                case "CITY":
                case "CITYNAME":
                    result = "City";
                    break;

                // Matching is exact, so CLOSEDDATE never falls into the shorter CLOSED case. Each
                // key gets its own label.
                case "CLOSED":
                    result = "Closed";
                    break;

                case "CLOSEDDATE":
                    result = "Closed date";
                    break;

                case "CORRECTACTIONS":
                    result = "Actions executed correctly to solve the problem";
                    break;

                case "CODE":
                    result = "Code";
                    break;

                // Both COMMENTS and COMMENTARY give the plural "Comments".
                case "COMMENTS":
                case "COMMENTARY":
                    result = "Comments";
                    break;

                // COMPANY and COMPANYNAME have distinct labels here, unlike most pairs of a bare
                // key and its NAME form in this switch.
                case "COMPANY":
                    result = "Company";
                    break;

                case "COMPANYNAME":
                    result = "Company Name";
                    break;

                case "CONTACT":
                    result = "Contact";
                    break;

                case "CONTAINS1":
                    result = "Contains";
                    break;

                case "CORRELATEDTO1":
                    result = "Correlated to";
                    break;

                case "CORRELATEDWITH1":
                    result = "Correlated with";
                    break;

                // The order of cases has no effect on which label is picked, because all labels
                // are distinct constants. COST and COSTCENTER could swap places without any change
                // in results.
                case "COST":
                    result = "Cost";
                    break;

                case "COSTCENTER":
                    result = "Cost Center";
                    break;

                case "CONTENTIN1":
                    result = "Content in";
                    break;

                case "COUNTRY":
                case "COUNTRYNAME":
                    result = "Country";
                    break;

                case "CREATED":
                    result = "Created";
                    break;

                case "CRITICAL":
                    result = "Critical";
                    break;

                case "CURRENTPROGRESS":
                    result = "Current Progress";
                    break;

                case "CURRENTTIME":
                    result = "Current Time";
                    break;

                // No CLIENT case exists in this switch. "client" therefore comes back unchanged,
                // while "customerName" gives "Customer".
                case "CUSTOMERNAME":
                    result = "Customer";
                    break;
                #endregion
                #endregion

                #region Letra D
                #region D - Literales
                case "DATA":
                    result = "Data";
                    break;

                // DATANOTFOUND and NODATA in the N region are separate keys with different labels:
                // "Data not found" and "No data".
                case "DATANOTFOUND":
                    result = "Data not found";
                    break;

                case "DATEINIRESPONSABILITY":
                    result = "Initial date of responsibility";
                    break;

                case "DEPARTMENT":
                    result = "Departament";
                    break;

                case "DESCRIPTION":
                    result = "Description";
                    break;

                case "DESIGN":
                    result = "Design";
                    break;

                case "DETAILED":
                    result = "Detailed";
                    break;

                case "DOCUMENTEDBY1":
                    result = "Documented by";
                    break;

                case "DOCUMENTS1":
                    result = "Documents";
                    break;

                case "DOCUMENTTYPE":
                    result = "Document Type";
                    break;

                case "DURATION":
                    result = "Duration";
                    break;
                #endregion
                #endregion

                #region Letra E
                #region E - Literales
                case "EFFORT":
                    result = "Effort";
                    break;

                case "EMAIL":
                    result = "Email";
                    break;

                case "ENDDATE":
                    result = "End date";
                    break;

                case "ESTIMATEDDATE":
                    result = "Estimated date";
                    break;

                case "ESTIMATEDTIME":
                    result = "Estimated time";
                    break;

                case "EXCEPTION":
                    result = "Exeption";
                    break;

                case "EXPECTEDDATE":
                    result = "Expected date";
                    break;

                case "EXPIREDDATE":
                    result = "Expired date";
                    break;

                // EXT and FAX map to title-case forms of themselves. Without these cases, "ext"
                // would leave the default in lower case, because the default returns the original
                // text.
                case "EXT":
                    result = "Ext";
                    break;

                case "EXTERN":
                    result = "External";
                    break;
                #endregion
                #endregion

                #region Letra F
                #region F - Literales
                case "FAX":
                    result = "Fax";
                    break;

                // Each LIST key (ARTICLESLIST, CHANGESLIST, FILESLIST and the others) is its own
                // case. None is built from its singular key; "files" alone, for example, has no
                // case.
                case "FILESLIST":
                    result = "Files List";
                    break;

                case "FLOOR":
                case "FLOORNAME":
                    result = "Floor";
                    break;

                // Long, sentence-style labels such as this one are returned whole. Nothing in the
                // method shortens or formats them.
                case "FOLLOWUPACTIONS":
                    result = "Follow-up actions to be performed";
                    break;
                #endregion
                #endregion

                #region Letra G
                #region G - Literales
                case "GENERATEDBY1":
                    result = "Generated by";
                    break;

                case "GENERATEDFROM1":
                    result = "Generated from";
                    break;

                case "GENERATES1":
                    result = "Generates";
                    break;

                // GROUPNAME and GROUPID share the plural "Groups". The ADDEDGROUP and REMOVEDGROUP
                // keys give "Group Added" and "Group Removed".
                case "GROUPNAME":
                case "GROUPID":
                    result = "Groups";
                    break;
                #endregion
                #endregion

                #region Letra H
                #region H - Literales
                // HIGH, MEDIUM and LOW give the same labels as the value keys ALTO, MEDIO and BAJO
                // at the end of the switch. Either form of a level reaches one English word.
                case "HIGH":
                    result = "High";
                    break;

                case "HOURS":
                    result = "Hours";
                    break;
                #endregion
                #endregion

                #region Letra I
                #region I - Literales
                // IDBYPROJECT is separate from the PROJECTNAME and PROJECTID group. The first
                // gives "Project Id" and the others give "Project".
                case "IDBYPROJECT":
                    result = "Project Id";
                    break;

                case "IDENTIFICATIONNUMBER":
                    result = "Identification Number";
                    break;

                case "IMPACT":
                case "IMPACTNAME":
                    result = "Impact";
                    break;

                case "INCIDENTS":
                    result = "Incidents";
                    break;

                case "INCIDENTSLIST":
                    result = "Incidents List";
                    break;

                case "INCORRECTACTIONS":
                    result = "Actions executed incorrectly to solve the problem";
                    break;

                case "INFORMATIVE":
                    result = "Informative";
                    break;

                case "INMEDIATEBOSS":
                    result = "Boss";
                    break;

                // INTERN gives "Internal" and EXTERN in the E region gives "External".
                case "INTERN":
                    result = "Internal";
                    break;
                #endregion
                #endregion

                #region Letra K
                #region K - Literales
                case "KNOWNERROR":
                    result = "Known Error";
                    break;
                #endregion
                #endregion

                #region Letra L
                #region L - Literales
                case "LICENCENUMBER":
                    result = "License Number";
                    break;

                // This key is matched exactly as written in capitals and gives "Catalog List".
                case "LISTACATALOGO":
                    result = "Catalog List";
                    break;

                case "LOCATION":
                    result = "Location";
                    break;

                case "LOW":
                    result = "Low";
                    break;
                #endregion
                #endregion

                #region Letra M
                #region M - Literales - MAPEOS DIFERENTES BASE A BASE
                case "MADETO1":
                    result = "Made to";
                    break;

                case "MAINTENANCE":
                    result = "Maintenance";
                    break;

                case "MAINTENANCESLIST":
                    result = "Maintenances List";
                    break;

                case "MANUFACTURER":
                    result = "Manufaturer";
                    break;

                case "MAYORPROBLEM":
                    result = "Major Problem";
                    break;

                case "MEASUREUNIT":
                    result = "Measure unit";
                    break;

                case "MEDIUM":
                    result = "Medium";
                    break;

                case "MINUTES":
                    result = "Minutes";
                    break;

                // Three keys share "Model": the bare key, its NAME form and its ID form. As a
                // result, "modelId" and "ModelName" give the same label.
                case "MODEL":
                case "MODELNAME":
                case "MODELID":
                    result = "Model";
                    break;

                case "MODIFIED":
                    result = "Modified";
                    break;

                case "MODIFIEDBY1":
                    result = "Modified by";
                    break;

                case "MODIFIES1":
                    result = "Modifies";
                    break;
                #endregion
                #endregion

                #region Letra N
                #region N - Literales
                case "NAME":
                    result = "Name";
                    break;

                case "NEW":
                    result = "New";
                    break;

                case "NODATA":
                    result = "No data";
                    break;

                case "NODPTO":
                    result = "Departament number";
                    break;

                case "NOTE":
                    result = "Note";
                    break;

                // The OLA keys sit inside the N region. Region blocks only group the source and
                // have no effect on matching.
                case "OLA":
                case "OLANAME":
                    result = "OLA";
                    break;

                case "OMITTED":
                    result = "Omitted";
                    break;

                case "OPENEDDATE":
                    result = "Opened Date";
                    break;

                case "OPERATION":
                    result = "Operation";
                    break;

                case "ORIGINATEDBY1":
                    result = "Originated by";
                    break;
                #endregion
                #endregion

                #region Letra P
                #region P - Literales
                case "PACKAGES":
                    result = "Packages";
                    break;

                // PARENT, PARENT1 and PARENTID share "Parent". Most keys ending in 1, such as
                // CHILD1, have no bare partner.
                case "PARENT":
                case "PARENT1":
                case "PARENTID":
                    result = "Parent";
                    break;

                // The phone labels are returned in capitals, so "phone2" yields "PHONE 2". A
                // caller needing another casing must change it after the call.
                case "PHONE":
                    result = "PHONE";
                    break;

                case "PHONE1":
                    result = "PHONE 1";
                    break;

                case "PHONE2":
                    result = "PHONE 2";
                    break;

                case "PHONE3":
                    result = "PHONE 3";
                    break;

                case "PREDECESSOR":
                    result = "Predecessor";
                    break;

                case "PRICE":
                    result = "Price";
                    break;

                // Only PRIORITYNAME is matched. A bare "priority" has no case and is returned
                // unchanged.
                case "PRIORITYNAME":
                    result = "Priority";
                    break;

                case "PROBLEM":
                    result = "Problem";
                    break;

                case "PROBLEMSLIST":
                    result = "Problems List";
                    break;

                case "PRODUCEDBY1":
                    result = "Produced by";
                    break;

                case "PRODUCES1":
                    result = "Produces";
                    break;

                case "PROGRESS":
                    result = "Progress";
                    break;

                case "PROJECTNAME":
                case "PROJECTID":
                    result = "Project";
                    break;

                // PROVIDERNAME and VENDORNAME in the V region both give "Provider".
                case "PROVIDERNAME":
                    result = "Provider";
                    break;

                // PSA maps to itself in capitals, so "psa" becomes "PSA". The default branch would
                // have returned it in lower case.
                case "PSA":
                    result = "PSA";
                    break;
                #endregion
                #endregion

                #region Letra R
                #region R - Literales
                case "REALDATE":
                    result = "Real date";
                    break;

                case "REASON":
                case "REASONNAME":
                    result = "Reason";
                    break;

                case "RECEIVES1":
                    result = "Receives";
                    break;

                case "RECEPTORNAME":
                    result = "Recipient Name";
                    break;

                case "RECOMENDATIONS":
                    result = "Recommendations for future";
                    break;

                case "REGISTRYTYPE":
                case "REGISTRYTYPENAME":
                    result = "Record Type";
                    break;

                case "RELATED1":
                    result = "Related";
                    break;

                case "RELATEDTO1":
                    result = "Related to";
                    break;

                case "RELATEDWITH1":
                    result = "Related with";
                    break;

                // RELEASE gives the plural "Releases", the same word that RELEASESLIST builds on.
                case "RELEASE":
                    result = "Releases";
                    break;

                case "RELEASESLIST":
                    result = "Releases List";
                    break;

                // The REMOVED keys correspond one for one with the ADDED keys in the A region.
                // Their labels use "Disassociated", "Erased" or "Removed".
                case "REMOVEDARTICLE":
                    result = "Article Disassociated";
                    break;

                case "REMOVEDCI":
                    result = "Ci Disassociated";
                    break;

                case "REMOVEDEVENT":
                    result = "Event Disassociated";
                    break;

                case "REMOVEDFILE":
                    result = "File Erased";
                    break;

                case "REMOVEDGROUP":
                    result = "Group Removed";
                    break;

                case "REMOVEDITEM":
                    result = "Item Disassociated";
                    break;

                case "REMOVEDSERVICE":
                    result = "Disassociated service";
                    break;

                case "REOPENED":
                    result = "Reopened";
                    break;

                // RESPONSABLEGROUP is a distinct case from the RESPONSIBLE keys below.
                // "responsibleGroup" does not match it and is returned unchanged.
                case "RESPONSABLEGROUP":
                    result = "Responsible Group";
                    break;

                // Four keys share "Responsible". They cover both the RESPONSABLE and RESPONSIBLE
                // spellings of the NAME form, plus the bare key and its ID form.
                case "RESPONSIBLE":
                case "RESPONSABLENAME":
                case "RESPONSIBLENAME":
                case "RESPONSIBLEID":
                    result = "Responsible";
                    break;

                case "RETIRED":
                    result = "Retired";
                    break;

                case "REVIEWED":
                    result = "Reviewed";
                    break;

                case "RISK":
                    result = "Risk";
                    break;
                #endregion
                #endregion

                #region Letra S
                #region S - Literales
                case "SCOPE":
                    result = "Scope";
                    break;

                case "SERIAL":
                    result = "Serial";
                    break;

                case "SERVICE":
                case "SERVICENAME":
                    result = "Service";
                    break;

                case "SERVICECALL":
                    result = "Service Request";
                    break;

                case "SERVICECALLSLIST":
                    result = "Service Calls List";
                    break;

                // SIZEUNIT and MEASUREUNIT are separate keys: the first gives "Measure unit value"
                // and the second gives "Measure unit".
                case "SIZEUNIT":
                    result = "Measure unit value";
                    break;

                // SLA and SLANAME share the label "SLA" in capitals.
                case "SLA":
                case "SLANAME":
                    result = "SLA";
                    break;

                case "SOLUTION":
                    result = "Solution";
                    break;

                case "SOLVED1":
                    result = "Solved";
                    break;

                case "SOLVES1":
                    result = "Solves";
                    break;

                case "STARTDATE":
                    result = "Start date";
                    break;

                // STATE, STATUSNAME and STATEID all give "Status".
                case "STATE":
                case "STATUSNAME":
                case "STATEID":
                    result = "Status";
                    break;

                case "STRATEGY":
                    result = "Strategy";
                    break;

                case "SUBJECT":
                    result = "Subject";
                    break;

                case "SUBSIDIARY":
                    result = "Subsidiary";
                    break;

                case "SUCCESSOR":
                    result = "Successor";
                    break;

                case "SURVEYLINK":
                    result = "Survey Link";
                    break;
                #endregion
                #endregion

                #region Letra T
                #region T - Literales
                case "TASKSLIST":
                    result = "Tasks List";
                    break;

                // THEBUILDING gives "BUILDING" in capitals, while BUILDINGNAME in the B region
                // gives "Building".
                case "THEBUILDING":
                    result = "BUILDING";
                    break;

                // The returned text ends with a space after the question mark. Any code that
                // compares or joins this label gets that space too.
                case "THIRDPARTY":
                    result = "Have been third party liabilities? ";
                    break;

                case "TRANSITION":
                    result = "Transition";
                    break;

                case "TYPE":
                    result = "Type";
                    break;
                #endregion
                #endregion

                #region Letra U
                #region U - Literales
                // UC and UCNAME both map to "UC" in capitals.
                case "UC":
                case "UCNAME":
                    result = "UC";
                    break;

                case "UNDEFINED":
                    result = "Undefined";
                    break;

                case "UNITNAME":
                    result = "Area";
                    break;

                case "URGENCY":
                case "URGENCYNAME":
                    result = "Urgency";
                    break;

                case "USERNAME":
                    result = "User Name";
                    break;
                #endregion
                #endregion

                #region Letra V
                #region V - Literales
                case "VENDORNAME":
                    result = "Provider";
                    break;
                #endregion
                #endregion

                #region Letra W
                #region W - Literales
                case "WARNING":
                    result = "Warning";
                    break;

                case "WEBSITE":
                    result = "Web Site";
                    break;
                #endregion
                #endregion

                #region Letra A
                #region A - Valores
                // The value regions at the end hold level words rather than field keys. Each maps
                // to one of the three labels produced by HIGH, MEDIUM and LOW, so "alto" and
                // "HIGH" both give "High".
                case "ALTO":
                    result = "High";
                    break;
                #endregion
                #endregion

                #region Letra M
                #region M - Valores
                // Both spellings are listed because upper-casing keeps any accent. "médio" becomes
                // "MÉDIO", which only the accented label matches, while "medio" becomes "MEDIO".
                case "MÉDIO":
                case "MEDIO":
                    result = "Medium";
                    break;
                #endregion
                #endregion

                #region Letra B
                #region B - Valores
                // Two different words give "Low", and each needs its own label because matching is
                // exact.
                case "BAIXA":
                case "BAJO":
                    result = "Low";
                    break;

                #endregion
                #endregion

                // An unmatched key is returned with its original casing, because only the switch
                // value was upper-cased. For example, "Foo" comes back as "Foo", not "FOO".
                default:
                    result = data;
                    break;
            }
            return result;
        }
    }
}
