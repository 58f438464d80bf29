namespace Renlaza.Application.Services.Utils
{
    using Renlaza.Application.Services.Item;
    using ClosedXML.Excel;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Metodos para exportar archivo excel
    /// </summary>
    /// <typeparam name="T">Tipo de la lista a exportar</typeparam>
    public static class ExportExcel<T>
    {
        /// <summary>
        /// Metodo para exportar listado a excel
        /// </summary>
        /// <param name="listData">Lista a exportar</param>
        /// <param name="columns">lista de columnas a generar en el archivo</param>
        /// <param name="columnTitles">diccionario de el titulo de la columna del archivo</param>
        /// <param name="currentPath">path del archivo</param>
        /// <param name="language">lenguaje</param>
        /// <returns>Archivo en memoria</returns>
        public static Stream Export(List<T> listData, List<ExportExcelCommand.Column> columns, Dictionary<string, string> columnTitles, string currentPath, Generic.Language language)
        {
            // Get Type Information
            Type arrayType = listData.GetType().GetGenericArguments().Single();

            // Create and Init Excel Workbook
            using (var workbook = new XLWorkbook())
            {
                // The sheet name is translated, so it differs by language.
                var worksheet = workbook.Worksheets.Add(TranslateLabel.Translate(language, "Data"));

                var position = 0;

                foreach (var item in columns)
                {
                    // ClosedXML columns are 1-based, so position is incremented before first use.
                    position++;
                    // ColumnMember must name a public property of T; otherwise propInfo is null
                    // and the next line throws.
                    PropertyInfo propInfo = arrayType.GetProperty(item.ColumnMember);

                    // columnTitles must contain a key for every exported property name, or a
                    // KeyNotFoundException is thrown.
                    worksheet.Cell(1, position).Value = columnTitles[propInfo.Name];
                    // Data starts at row 2, under the header, one row per list entry in list
                    // order.
                    worksheet.Cell(2, position).InsertData(listData.Select(x => GetValue(x, propInfo, language)));
                }

                // Format Style of headers
                var style = workbook.Style;
                // This sets the workbook-wide style object, which is then applied to the header
                // cells only.
                style.Font.FontColor = XLColor.White;
                style.Font.FontSize = 12;
                style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                style.Fill.BackgroundColor = XLColor.Gray;
                worksheet.Row(1).Cells(1, columns.Count).Style = style;
                worksheet.Columns().AdjustToContents();
                // The file is written to disk and then read back and deleted by ReadArchive, so
                // currentPath must be writable.
                workbook.SaveAs(currentPath);
            }

            // Called after the using block so the workbook is disposed before the file is read.
            return ReadArchive(currentPath);
        }

        /// <summary>
        /// Metodo para dar formato al contenido del archivo y realizar traduccion
        /// </summary>
        /// <param name="x">valor a iterar</param>
        /// <param name="propInfo">informacion del los datos a mostrar</param>
        /// <param name="lang">lenguaje</param>
        /// <returns>contenido en formato</returns>
        private static object GetValue(T x, PropertyInfo propInfo, Generic.Language lang)
        {
            var value = propInfo.GetValue(x);
            var result = string.Empty;

            if (value != null)
            {
                switch (propInfo.Name)
                {
                    case "OpenedDate":
                    case "ClosedDate":
                    case "RealDate":
                    case "ExpectedDate":
                        {
                            // These properties hold dates as long values, converted before
                            // formatting.
                            value = Date.LongToDateTime(System.Convert.ToInt64(value));
                            break;
                        }
                    case "Time":
                    case "CurrentTime":
                    case "EstimatedTime":
                        {
                            var hours = (float)0;
                            var minutes = (float)0;

                            // Zero skips parsing and prints "0 Hours 0 Minutes".
                            if (!value.ToString().Equals("0"))
                            {
                                // Splitting on '.' relies on the current culture using '.' as the
                                // decimal separator.
                                var timeType = value.ToString().Split('.');

                                //seconds
                                if (timeType.Count().Equals(1))
                                {
                                    // A whole number is read as minutes, e.g. 90 gives hours 1.5
                                    // and minutes 0, so the fraction stays in hours.
                                    hours = int.Parse(timeType[0].ToString()) / (float)60; //get All
                                }
                                //minutes
                                else if (timeType.Count() > 1)
                                {
                                    // Only the integer part is used, e.g. "150.5" gives 150/60 =
                                    // 2.5, then 2 hours and 0.5*60 = 30 minutes.
                                    hours = float.Parse(timeType[0]) / (float)60;

                                    var temp = hours.ToString().Split('.');
                                    hours = float.Parse(temp[0]); //modulus
                                    if (temp.Count() > 1)
                                    {
                                        //calculate partial hours
                                        minutes = Math.Abs(float.Parse(timeType[0]) % 60);
                                        // Minutes are truncated, not rounded.
                                        minutes = float.Parse(minutes.ToString().Split('.')[0].ToString());
                                    }
                                    else if (temp.Count().Equals(1))
                                    {
                                        minutes = 0;
                                    }
                                }
                            }
                            value = hours.ToString() + " " + TranslateLabel.Translate(lang, "Hours")
                                                     + " " + minutes.ToString() + " " + TranslateLabel.Translate(lang, "Minutes");

                            break;
                        }
                }

                // Enum values are shown through their translated names; everything else uses
                // ToString.
                result = propInfo.PropertyType.IsEnum ? TranslateLabel.Translate(lang, System.Enum.GetName(propInfo.PropertyType, value)) : value.ToString();
            }

            // Null property values export as an empty string.
            return result;
        }

        /// <summary>
        /// Metodo para realizar lectura de archivo
        /// </summary>
        /// <param name="currentPath">path del archivo</param>
        /// <returns>archivo a leer</returns>
        public static Stream ReadArchive(string currentPath)
        {
            var memory = new MemoryStream(System.IO.File.ReadAllBytes(currentPath));
            // The file is deleted once its bytes are in memory; the caller owns the returned
            // stream, positioned at 0.
            System.IO.File.Delete(currentPath);

            return memory;
        }
    }
}
