/*
 * Runs the ft_search.SP_FIND_BY_FILE stored procedure for a search text and user id, and maps each
 * result row to an ArticleInfo. Both constructors get a Database and then call Config, which
 * builds one command with its two input parameters. That command is kept in a field and reused by
 * every SearchItems call, which only sets the parameter values before running it. SearchItems
 * reads the rows and hands each one to ConstructListItems, then collects the single-item lists it
 * returns.
 */
using Renlaza.ASS.Entities;
using Renlaza.Common.Web.Services;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Renlaza.Application.Services.BRAux
{
    public class ArticleUsdkDa
    {
        private readonly Database db;
        /// <summary>
        /// Config builds this once and all calls on this instance share it, and each SearchItems
        /// call overwrites both parameter values before executing.
        /// </summary>
        private DbCommand command;

        public ArticleUsdkDa()
        {
            try
            {
                DatabaseProviderFactory factory = new DatabaseProviderFactory();
                db = factory.Create("Arandaconn");
                SqlConnection con = new SqlConnection();
                con.ConnectionString = ConfigurationManager.ConnectionStrings["Arandaconn"].ConnectionString;
                // Config uses db, so it has to run after db has been assigned.
                Config();
            }
            catch (Exception ex)
            {
                // A failure while creating the database or reading the Arandaconn connection
                // string is rethrown as an ArgumentException that keeps only the original message.
                throw new ArgumentException(ex.Message);
            }
        }

        /// <summary>
        /// Takes a configuration name for the database, and unlike the parameterless constructor it
        /// lets failures propagate unwrapped.
        /// </summary>
        public ArticleUsdkDa(string dataBase)
        {
            db = DatabaseFactory.CreateDatabase(dataBase);
            Config();
        }

        private void Config()
        {
            command = db.GetStoredProcCommand("ft_search.SP_FIND_BY_FILE");
            db.AddInParameter(command, "i_eprx", DbType.String);
            db.AddInParameter(command, "i_user_id", DbType.Int32);
        }

        public List<ArticleInfo> SearchItems(string text, int userId)
        {
            IDataReader reader = null;

            db.SetParameterValue(command, "i_user_id", userId);
            db.SetParameterValue(command, "i_eprx", text);

            var listArticle = new List<ArticleInfo>();
            try
            {
                reader = db.ExecuteReader(command);
                while (reader.Read())
                {
                    listArticle.AddRange(ConstructListItems(reader));
                }
            }
            catch (Exception ex)
            {
                // If HandleException returns normally, the rows read before the failure are still
                // returned, and if nothing was read the result is an empty list.
                WebServiceBase.HandleException(ex, "ArticleUSDKDA");
            }
            finally
            {
                // The reader is still null if ExecuteReader failed, so it is checked before
                // closing.
                if (reader != null)
                    reader.Close();
            }
            return listArticle;
        }

        /// <summary>
        /// Maps only the reader's current row, so the caller must already have advanced it with
        /// Read, and the returned list always holds exactly one ArticleInfo.
        /// </summary>
        public List<ArticleInfo> ConstructListItems(IDataReader reader)
        {
            var listArticle = new List<ArticleInfo>();

            var Article = new ArticleInfo();

            for (var i = 0; i < reader.FieldCount; i++)
            {
                // NULL columns are skipped, which leaves that property at its default value.
                if (!reader.IsDBNull(i))
                {
                    // Column names are compared in upper case, so fl_int_solution_id matches
                    // FL_INT_SOLUTION_ID, and columns with no matching case are ignored. Each
                    // typed getter expects that column's provider type, so FL_INT_RATING_TOTAL
                    // must be readable as a double.
                    switch (reader.GetName(i).ToUpper())
                    {
                        case "FL_INT_SOLUTION_ID":
                            {
                                Article.Id = reader.GetInt32(i);
                                break;
                            }
                        case "FL_INT_RATING_TOTAL":
                            {
                                Article.RatingTotal = reader.GetDouble(i);
                                break;
                            }
                        case "FL_INT_SOLUTION_STATE":
                            {
                                Article.StateId = reader.GetInt32(i);
                                break;
                            }
                        case "FL_INT_TYPE_ID":
                            {
                                Article.TypeId = reader.GetInt32(i);
                                break;
                            }
                        case "FL_STR_SOLUTION_DESCRIPTION":
                            {
                                Article.Description = reader.GetString(i);
                                break;
                            }
                        case "FL_STR_SOLUTION_ID":
                            {
                                Article.StrId = reader.GetString(i);
                                break;
                            }
                        case "FL_STR_SOLUTION_TITLE":
                            {
                                Article.Title = reader.GetString(i);
                                break;
                            }
                        case "STAT_NAME":
                            {
                                Article.StateName = reader.GetString(i);

                                break;
                            }
                        case "STAT_BACKGROUND_COLOR_RGB":
                            {
                                Article.StringStatusColor = reader.GetString(i);
                                break;
                            }
                        case "FL_DATE_SOLUTION_LAST_MODIFIED":
                            {
                                Article.ModifiedDate = reader.GetDateTime(i);
                                break;
                            }
                        case "FL_DATE_SOLUTION_CREATED":
                            {
                                Article.OpenedDate = reader.GetDateTime(i);
                                break;
                            }
                    }
                }
            }
            listArticle.Add(Article);

            return listArticle;
        }
    }
}
