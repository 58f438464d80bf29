/*
 * Fills template tags in email subjects and bodies. ReplaceSubject and ReplaceBody run the same
 * three passes over the text. First, CustomReplace expands list, note and link tags when the
 * context's runtime type is named ItemOpened. Then ReplaceText fills {{User.Property}} tags from
 * the user object by reflection, and finally plain {{Property}} tags from the context object. Each
 * pass returns a new string that the next pass scans, so a value inserted earlier that itself
 * contains a later tag gets expanded too. HtmlText encodes the cells of the HTML tables
 * CustomReplace builds, and no state is kept between calls.
 */
namespace Renlaza.Application.Services.Utils
{
    using System.Linq;
    using System.Net;
    using System.Net.Mail;
    using Renlaza.ASDK.Entities;
    using Renlaza.ASMS.Business;
    using Renlaza.ASMS.Entities;
    using Renlaza.ASMS.Interfaces;
    using Renlaza.ASS.Entities;
    using Renlaza.CMDB.Entities;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Provides methods to fill the tags of Email messages
    /// </summary>
    public static class Mail
    {
        /// <summary>
        /// Replaces the Subject.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="subject">The subject.</param>
        /// <param name="user">The user.</param>
        /// <returns>a text with the tags replaced</returns>
        public static string ReplaceSubject(object context, string subject, UserInfo user)
        {
            // The custom tags are handled first, so a reflected context property with the same
            // name as one of them would never find its tag still in the text. A null context
            // throws here, before any replacement, because CustomReplace reads its type.
            subject = CustomReplace(context, subject);
            // With the User prefix only tags such as {{User.Name}} and their all-uppercase form
            // are filled from the user. A null user leaves the text as it is.
            subject = Mail.ReplaceText(user, subject, "User");
            // No time zone or culture is passed, so dates stay in server local time and numbers
            // and dates use the current culture.
            subject = Mail.ReplaceText(context, subject);
            return subject;
        }

        /// <summary>
        /// Replaces the body.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="body">The body.</param>
        /// <param name="user">The user.</param>
        /// <returns>a text with the tags replaced</returns>
        public static string ReplaceBody(object context, string body, UserInfo user)
        {
            // Same three passes in the same order as ReplaceSubject, so a tag expands the same way
            // in the subject and the body.
            body = CustomReplace(context, body);
            body = Mail.ReplaceText(user, body, "User");
            body = Mail.ReplaceText(context, body);
            return body;
        }

        /// <summary>
        /// Replaces the custom.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="text">The text.</param>
        /// <returns>a text with the tags replaced</returns>
        public static string CustomReplace(object context, string text)
        {
            // All six services are resolved on every call, even when the context is not an item
            // and none of them is used.
            var history = Factory.Resolve<IHistory>();
            var setting = Factory.Resolve<ISetting>();
            var items = Factory.Resolve<Renlaza.ASDK.Interfaces.IItems>();
            var cis = Factory.Resolve<Renlaza.CMDB.Interfaces.ICI>();
            var article = Factory.Resolve<Renlaza.ASS.Interfaces.IArticle>();
            var files = Factory.Resolve<IFiles>();
            // This compares only the short type name, without namespace, so a subclass with
            // another name is skipped. The cast below then needs the object to be an ItemInfo. Any
            // other context returns the text unchanged, while a null text throws at the first
            // Contains.
            if (context.GetType().Name == "ItemOpened")
            {
                ItemInfo item = (ItemInfo)context;
                // Each block checks Contains first, so a lookup runs only when the template uses
                // that tag. String.Replace then fills every occurrence of it.
                if (text.Contains("{{LastNote}}"))
                {
                    // When the item has no last note, the tag is replaced with an empty string so
                    // it never reaches the mail as raw text.
                    HistoryInfo historyInfo = history.GetLastNote(item.Type, item.Id, false);
                    if (historyInfo != null)
                    {
                        text = text.Replace("{{LastNote}}", historyInfo.Description);
                    }
                    else
                    {
                        text = text.Replace("{{LastNote}}", string.Empty);
                    }
                }

                if (text.Contains("{{SurveyLink}}"))
                {
                    // The survey base address is a setting read under the FrameWorkCallCenter
                    // application code.
                    var url = setting.GetValue<string>("SurveyUrl", Renlaza.Common.Entities.ApplicationCode.FrameWorkCallCenter);
                    // Both the setting and the item's token must be non-blank. A base U and token
                    // T give U + "?token=" + T; if either is missing, the tag becomes empty.
                    if (!string.IsNullOrWhiteSpace(url) && !string.IsNullOrWhiteSpace(item.SurveyToken))
                    {
                        text = text.Replace("{{SurveyLink}}", url + "?token=" + item.SurveyToken);
                    }
                    else
                    {
                        text = text.Replace("{{SurveyLink}}", string.Empty);
                    }
                }

                if (text.Contains("{{TasksList}}"))
                {
                    // Tasks linked in either direction are merged into the list returned by
                    // ListbyChild. Nothing removes duplicates, so a task returned by both calls
                    // gets two rows.
                    var children = items.ListbyChild(item.Id, RenlazaType.Task);
                    children.AddRange(items.ListbyParent(item.Id, RenlazaType.Task));
                    var table = string.Empty;
                    // The table wrapper and header are added only when there are rows. With no
                    // related tasks the tag becomes an empty string, not an empty table.
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Id</b></th><th><b>Subject</b></th><th><b>StateName</b></th><th><b>ResponsibleName</b></th><th><b>Fecha de Inicio</b></th><th><b>Fecha Fin</b></th></tr>";
                    }
                    foreach (ItemInfo t in children)
                    {
                        // Text cells go through HtmlText, but IdbyProject and the two dates are
                        // concatenated directly, so the dates take the current culture's default
                        // format.
                        table += "<tr><td>" + t.IdbyProject + "</td>" +
                                 "<td>" + HtmlText(t.Subject) + "</td>" +
                                 "<td>" + HtmlText(t.StateName) + "</td>" +
                                 "<td>" + HtmlText(t.ResponsibleName) + "</td>" +
                                 "<td>" + t.AddDate1 + "</td>" +
                                 "<td>" + t.AddDate2 + "</td></tr>";
                    }
                    // Closes the table only if it was opened above, keeping the markup balanced in
                    // both cases.
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }
                    text = text.Replace("{{TasksList}}", table);
                }
                if (text.Contains("{{IncidentsList}}"))
                {
                    // Same merge-and-render pattern as the tasks block. Here the two date columns
                    // are replaced by ServiceName and CategoryName.
                    var children = items.ListbyChild(item.Id, RenlazaType.Incident);
                    children.AddRange(items.ListbyParent(item.Id, RenlazaType.Incident));
                    var table = string.Empty;
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Id</b></th><th><b>Subject</b></th><th><b>StateName</b></th><th><b>ResponsibleName</b></th><th><b>ServiceName</b></th><th><b>CategoryName</b></th></tr>";
                    }
                    foreach (ItemInfo t in children)
                    {
                        table += "<tr><td>" + t.IdbyProject + "</td>" +
                                 "<td>" + HtmlText(t.Subject) + "</td>" +
                                 "<td>" + HtmlText(t.StateName) + "</td>" +
                                 "<td>" + HtmlText(t.ResponsibleName) + "</td>" +
                                 "<td>" + HtmlText(t.ServiceName) + "</td>" +
                                 "<td>" + HtmlText(t.CategoryName) + "</td></tr>";
                    }
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }
                    text = text.Replace("{{IncidentsList}}", table);
                }
                if (text.Contains("{{ProblemsList}}"))
                {
                    // The six item list blocks differ only in the item type queried and the tag
                    // replaced. This one uses Problem.
                    var children = items.ListbyChild(item.Id, RenlazaType.Problem);
                    children.AddRange(items.ListbyParent(item.Id, RenlazaType.Problem));
                    var table = string.Empty;
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Id</b></th><th><b>Subject</b></th><th><b>StateName</b></th><th><b>ResponsibleName</b></th><th><b>ServiceName</b></th><th><b>CategoryName</b></th></tr>";
                    }
                    foreach (ItemInfo t in children)
                    {
                        table += "<tr><td>" + t.IdbyProject + "</td>" +
                                 "<td>" + HtmlText(t.Subject) + "</td>" +
                                 "<td>" + HtmlText(t.StateName) + "</td>" +
                                 "<td>" + HtmlText(t.ResponsibleName) + "</td>" +
                                 "<td>" + HtmlText(t.ServiceName) + "</td>" +
                                 "<td>" + HtmlText(t.CategoryName) + "</td></tr>";
                    }
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }
                    text = text.Replace("{{ProblemsList}}", table);
                }
                if (text.Contains("{{ChangesList}}"))
                {
                    var children = items.ListbyChild(item.Id, RenlazaType.Change);
                    children.AddRange(items.ListbyParent(item.Id, RenlazaType.Change));
                    var table = string.Empty;
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Id</b></th><th><b>Subject</b></th><th><b>StateName</b></th><th><b>ResponsibleName</b></th><th><b>ServiceName</b></th><th><b>CategoryName</b></th></tr>";
                    }
                    foreach (ItemInfo t in children)
                    {
                        table += "<tr><td>" + t.IdbyProject + "</td>" +
                                 "<td>" + HtmlText(t.Subject) + "</td>" +
                                 "<td>" + HtmlText(t.StateName) + "</td>" +
                                 "<td>" + HtmlText(t.ResponsibleName) + "</td>" +
                                 "<td>" + HtmlText(t.ServiceName) + "</td>" +
                                 "<td>" + HtmlText(t.CategoryName) + "</td></tr>";
                    }
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }
                    text = text.Replace("{{ChangesList}}", table);
                }
                if (text.Contains("{{ServiceCallsList}}"))
                {
                    // ServiceOrder items fill the ServiceCallsList tag.
                    var children = items.ListbyChild(item.Id, RenlazaType.ServiceOrder);
                    children.AddRange(items.ListbyParent(item.Id, RenlazaType.ServiceOrder));
                    var table = string.Empty;
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Id</b></th><th><b>Subject</b></th><th><b>StateName</b></th><th><b>ResponsibleName</b></th><th><b>ServiceName</b></th><th><b>CategoryName</b></th></tr>";
                    }
                    foreach (ItemInfo t in children)
                    {
                        table += "<tr><td>" + t.IdbyProject + "</td>" +
                                 "<td>" + HtmlText(t.Subject) + "</td>" +
                                 "<td>" + HtmlText(t.StateName) + "</td>" +
                                 "<td>" + HtmlText(t.ResponsibleName) + "</td>" +
                                 "<td>" + HtmlText(t.ServiceName) + "</td>" +
                                 "<td>" + HtmlText(t.CategoryName) + "</td></tr>";
                    }
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }
                    text = text.Replace("{{ServiceCallsList}}", table);
                }
                if (text.Contains("{{ReleasesList}}"))
                {
                    var children = items.ListbyChild(item.Id, RenlazaType.Release);
                    children.AddRange(items.ListbyParent(item.Id, RenlazaType.Release));
                    var table = string.Empty;
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Id</b></th><th><b>Subject</b></th><th><b>StateName</b></th><th><b>ResponsibleName</b></th><th><b>ServiceName</b></th><th><b>CategoryName</b></th></tr>";
                    }
                    foreach (ItemInfo t in children)
                    {
                        table += "<tr><td>" + t.IdbyProject + "</td>" +
                                 "<td>" + HtmlText(t.Subject) + "</td>" +
                                 "<td>" + HtmlText(t.StateName) + "</td>" +
                                 "<td>" + HtmlText(t.ResponsibleName) + "</td>" +
                                 "<td>" + HtmlText(t.ServiceName) + "</td>" +
                                 "<td>" + HtmlText(t.CategoryName) + "</td></tr>";
                    }
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }
                    text = text.Replace("{{ReleasesList}}", table);
                }
                if (text.Contains("{{MaintenancesList}}"))
                {
                    // ScheduleActivity items fill the MaintenancesList tag.
                    var children = items.ListbyChild(item.Id, RenlazaType.ScheduleActivity);
                    children.AddRange(items.ListbyParent(item.Id, RenlazaType.ScheduleActivity));
                    var table = string.Empty;
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Id</b></th><th><b>Subject</b></th><th><b>StateName</b></th><th><b>ResponsibleName</b></th><th><b>ServiceName</b></th><th><b>CategoryName</b></th></tr>";
                    }
                    foreach (ItemInfo t in children)
                    {
                        table += "<tr><td>" + t.IdbyProject + "</td>" +
                                 "<td>" + HtmlText(t.Subject) + "</td>" +
                                 "<td>" + HtmlText(t.StateName) + "</td>" +
                                 "<td>" + HtmlText(t.ResponsibleName) + "</td>" +
                                 "<td>" + HtmlText(t.ServiceName) + "</td>" +
                                 "<td>" + HtmlText(t.CategoryName) + "</td></tr>";
                    }
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }
                    text = text.Replace("{{MaintenancesList}}", table);
                }

                if (text.Contains("{{CIsList}}"))
                {
                    // Configuration items come from a single ListbyItem call on the item id, with
                    // no parent/child merge.
                    var children = cis.ListbyItem(item.Id, RenlazaType.ConfigurationItem);
                    var table = string.Empty;
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Name</b></th><th><b>Type</b></th><th><b>StateName</b></th></tr>";
                    }
                    foreach (CIInfo t in children)
                    {
                        // The Type column shows the CI's CategoryName.
                        table += "<tr><td>" + HtmlText(t.Name) + "</td>" +
                                 "<td>" + HtmlText(t.CategoryName) + "</td>" +
                                 "<td>" + HtmlText(t.StateName) + "</td></tr>";
                    }
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }
                    text = text.Replace("{{CIsList}}", table);
                }
                if (text.Contains("{{ArticlesList}}"))
                {
                    // Articles are looked up by the item id alone, without the item type.
                    var children = article.ListbyItem(item.Id);
                    var table = string.Empty;
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Title</b></th><th><b>Type</b></th><th><b>StateName</b></th></tr>";
                    }
                    foreach (ArticleInfo t in children)
                    {
                        table += "<tr><td>" + HtmlText(t.Title) + "</td>" +
                                 "<td>" + HtmlText(t.TypeName) + "</td>" +
                                 "<td>" + HtmlText(t.StateName) + "</td></tr>";
                    }
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }

                    text = text.Replace("{{ArticlesList}}", table);
                }
                if (text.Contains("{{FilesList}}"))
                {
                    // The file link base is read once, before the loop, and applies to every row.
                    var fileUrl = setting.GetValue<string>("FileUrl", Renlaza.Common.Entities.ApplicationCode.FrameWorkCallCenter);
                    // Argument order here is (Id, Type), the reverse of the GetLastNote call
                    // above.
                    var children = files.ListFilesInfo(item.Id, item.Type);
                    var table = string.Empty;
                    if (children.Count > 0)
                    {
                        table += "<table>";
                        table += "<tr><th><b>Name</b></th><th><b>Description</b></th><th><b>Date</b></th><th><b>User</b></th></tr>";
                    }
                    foreach (Renlaza.Common.Entities.DocumentInfo t in children)
                    {
                        // With a base F set, a document with id 12 gets a name cell linking to
                        // F?id=12. Without it, the name is plain text.
                        if (!string.IsNullOrWhiteSpace(fileUrl))
                        {
                            table += "<tr><td><a href='" + fileUrl + "?id=" + t.Id + "'>" + HtmlText(t.Name) + "</a></td>" +
                                     "<td>" + HtmlText(t.Description) + "</td>" +
                                     "<td>" + t.CreationDate + "</td>" +
                                     "<td>" + HtmlText(t.LastModifiedUsername) + "</td></tr>";
                        }
                        else
                        {
                            table += "<tr><td>" + HtmlText(t.Name) + "</td>" +
                                     "<td>" + HtmlText(t.Description) + "</td>" +
                                     "<td>" + t.CreationDate + "</td>" +
                                     "<td>" + HtmlText(t.LastModifiedUsername) + "</td></tr>";
                        }
                    }
                    if (children.Count > 0)
                    {
                        table += "</table>";
                    }

                    text = text.Replace("{{FilesList}}", table);
                }
            }

            // For any context not named ItemOpened this is the input text, untouched.
            return text;
        }

        /// <summary>
        /// Encodes a value as HTML text for a table cell.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>the encoded text</returns>
        private static string HtmlText(object value)
        {
            // Convert.ToString turns null into an empty string, so null fields give empty cells.
            // HtmlEncode then escapes markup, e.g. "A & B" becomes "A &amp; B".
            return WebUtility.HtmlEncode(Convert.ToString(value, CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Replaces the text.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="text">The text.</param>
        /// <param name="prefix">The prefix.</param>
        /// <param name="timeZoneInfo">Local time zone.</param>
        /// <param name="cultureInfo">The culture</param>
        /// <returns>a text with the tags replaced</returns>
        public static string ReplaceText(object item, string text, string prefix = null, TimeZoneInfo timeZoneInfo = null, CultureInfo cultureInfo = null)
        {
            // A null item or null text skips all work, and the text is returned as given.
            var newText = text;
            if (item != null && text != null)
            {
                var variable = "";
                var tempStr = string.Empty;
                object tempObj = null;
                // Walks every public property of the runtime type, not the declared one. Values
                // inserted by one property are scanned by the properties handled after it.
                foreach (PropertyInfo prop in item.GetType().GetProperties())
                {
                    if (prefix != null)
                    {
                        // A prefix "User" and property "Email" give the tag {{User.Email}};
                        // without a prefix it is {{Email}}.
                        variable = "{{" + prefix + "." + prop.Name + "}}";
                    }
                    else
                    {
                        variable = "{{" + prop.Name + "}}";
                    }

                    try
                    {
                        // A getter that throws, or a property that needs index arguments, fails
                        // here and is turned into an ArgumentException by the catch below.
                        tempObj = prop.GetValue(item, null);
                        if (tempObj != null)
                        {
                            // A DateTime? property that has a value is boxed as a plain DateTime
                            // and lands here. One without a value is null and takes the else
                            // branch at the end.
                            if (tempObj is DateTime || tempObj is DateTime?)
                            {
                                var date = (DateTime)tempObj;
                                if (timeZoneInfo != null)
                                {
                                    // The stored value is treated as server local time and moved
                                    // into the target zone. The library rejects a UTC-kind value
                                    // against a Local source, which ends up as the
                                    // ArgumentException below.
                                    date = TimeZoneInfo.ConvertTime(date, TimeZoneInfo.Local, timeZoneInfo);
                                }

                                if (cultureInfo != null)
                                {
                                    // Passing only the format provider uses that culture's general
                                    // date and time pattern.
                                    tempStr = date.ToString(cultureInfo.DateTimeFormat);
                                }
                                else
                                {
                                    tempStr = date.ToString();
                                }

                                // Two replacements are made: the exact-case tag gets the value,
                                // and the all-uppercase tag gets the uppercased value. For Name =
                                // "Box", {{NAME}} becomes "BOX"; a mixed form like {{name}} is
                                // left alone.
                                newText = newText.Replace(variable, tempStr);
                                newText = newText.Replace(variable.ToUpper(), tempStr.ToUpper());
                            }
                            else if (tempObj is int || tempObj is int?)
                            {
                                // Only int is handled here. Long, decimal and other numeric types
                                // fall to the generic ToString branch, which ignores cultureInfo.
                                var intValue = (int)tempObj;
                                if (cultureInfo != null)
                                {
                                    tempStr = intValue.ToString(cultureInfo.NumberFormat);
                                }
                                else
                                {
                                    tempStr = intValue.ToString();
                                }

                                newText = newText.Replace(variable, tempStr);
                                newText = newText.Replace(variable.ToUpper(), tempStr.ToUpper());
                            }
                            else if (tempObj is double || tempObj is double?)
                            {
                                // Doubles use the culture's number format, e.g. a decimal comma
                                // under a culture that uses one.
                                var doubleValue = (double)tempObj;
                                if (cultureInfo != null)
                                {
                                    tempStr = doubleValue.ToString(cultureInfo.NumberFormat);
                                }
                                else
                                {
                                    tempStr = doubleValue.ToString();
                                }

                                newText = newText.Replace(variable, tempStr);
                                newText = newText.Replace(variable.ToUpper(), tempStr.ToUpper());
                            }
                            else if (tempObj is FieldDataList)
                            {
                                // Custom field tags are keyed by field id, not by the property
                                // name or prefix. A FieldDataList under any property therefore
                                // fills {{Fields.GetX(id)}}, and the property's own tag is not
                                // replaced.
                                var fields = (FieldDataList)tempObj;
                                if (fields.Fields != null)
                                {
                                    foreach (var field in fields.Fields)
                                    {
                                        var floatStr = "";
                                        if (field.FloatValue.HasValue)
                                        {
                                            if (cultureInfo != null)
                                            {
                                                // Moneda fields get the currency format "C". Under
                                                // en-US, 1234.5 becomes "$1,234.50".
                                                floatStr = field.FieldType == FieldType.Moneda ? field.FloatValue.Value.ToString("C", cultureInfo.NumberFormat) : field.FloatValue.Value.ToString(cultureInfo.NumberFormat);
                                            }
                                            else
                                            {
                                                floatStr = field.FieldType == FieldType.Moneda ? field.FloatValue.Value.ToString("C") : field.FloatValue.Value.ToString();
                                            }
                                        }

                                        var date = DateTime.Now;
                                        // dateStr stays empty when the field has no date, so its
                                        // GetDate tag is cleared.
                                        var dateStr = "";
                                        if (field.DateValue.HasValue)
                                        {
                                            date = field.DateValue.Value;
                                            if (timeZoneInfo != null)
                                            {
                                                // The same local-to-target zone conversion as for
                                                // plain date properties.
                                                date = TimeZoneInfo.ConvertTime(field.DateValue.Value, TimeZoneInfo.Local, timeZoneInfo);
                                            }

                                            if (field.FieldType == FieldType.Date)
                                            {
                                                if (cultureInfo != null)
                                                {
                                                    dateStr = date.ToString("d", cultureInfo.DateTimeFormat);
                                                }
                                                else
                                                {
                                                    dateStr = date.ToString("d");
                                                }
                                            }
                                            else if (field.FieldType == FieldType.Time)
                                            {
                                                if (cultureInfo != null)
                                                {
                                                    // Time fields use a 12-hour clock with designator.
                                                    // Under en-US, 14:05 becomes "02:05 PM".
                                                    dateStr = date.ToString("hh:mm tt", cultureInfo.DateTimeFormat);
                                                }
                                                else
                                                {
                                                    dateStr = date.ToString("hh:mm tt");
                                                }
                                            }
                                            else
                                            {
                                                if (cultureInfo != null)
                                                {
                                                    dateStr = date.ToString(cultureInfo.DateTimeFormat);
                                                }
                                                else
                                                {
                                                    dateStr = date.ToString();
                                                }
                                            }
                                        }

                                        // All five typed tags are replaced for every field, with
                                        // an empty string when that value is missing. If two
                                        // fields share an id, the first one fills the tag and the
                                        // second finds nothing left. No uppercase variants are
                                        // handled for these tags.
                                        newText = newText.Replace("{{Fields.GetBool(" + field.FieldId.ToString() + ")}}", field.BoolValue.HasValue ? field.BoolValue.ToString() : "");
                                        newText = newText.Replace("{{Fields.GetDate(" + field.FieldId.ToString() + ")}}", dateStr);
                                        newText = newText.Replace("{{Fields.GetFloat(" + field.FieldId.ToString() + ")}}", floatStr);
                                        // The int value is formatted with the current culture, not
                                        // with cultureInfo.
                                        newText = newText.Replace("{{Fields.GetInt(" + field.FieldId.ToString() + ")}}", field.IntValue.HasValue ? field.IntValue.ToString() : "");
                                        newText = newText.Replace("{{Fields.GetString(" + field.FieldId.ToString() + ")}}", field.StringValue != null ? field.StringValue.ToString() : "");
                                    }
                                }
                            }
                            else
                            {
                                // Other types use their own ToString, e.g. a bool gives "True", so
                                // its uppercase tag gets "TRUE".
                                tempStr = tempObj.ToString();
                                newText = newText.Replace(variable, tempStr);
                                newText = newText.Replace(variable.ToUpper(), tempStr.ToUpper());
                            }
                        }
                        else
                        {
                            // A null value clears only the exact-case tag; its all-uppercase form
                            // stays in the text.
                            newText = newText.Replace(variable, "");
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure stops the whole replacement. Only the original message is
                        // carried over, prefixed with "Error: ".
                        throw new ArgumentException("Error: " + e.Message);
                    }
                }
            }

            // Returns the text with every matched tag replaced, or the input itself when item or
            // text was null.
            return newText;
        }
    }
}
