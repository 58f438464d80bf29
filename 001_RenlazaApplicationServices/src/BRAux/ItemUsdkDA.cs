/*
 * Calls the stored procedure PRC_ASDK_CLOSED_ITEMS and maps each result row to an ItemInfo. Option
 * "A", with repository, customer id, sort order, type list and optional search text, returns a
 * list. Option "B", with an item id, returns one item. The SqlConnection is built once from the
 * ConnectionStringV8 setting and shared by all calls on the instance. Each method opens it and
 * closes it in finally, so one instance cannot serve overlapping calls. Read errors go to
 * WebServiceBase.HandleException; if that returns, the rows read so far are returned.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASMS.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Renlaza.ASMS.Interfaces;
using Renlaza.Common.Entities;
using Renlaza.Common.Web.Services;


namespace Renlaza.Application.Services.BRAux
{
    public class ItemUsdkDA
    {
        /// <summary>
        /// Held for the life of the instance and reopened by every call. Opening a SqlConnection
        /// that is already open throws InvalidOperationException.
        /// </summary>
        private readonly SqlConnection conectionDb;
        public ItemUsdkDA()
        {
            try
            {
                ISetting settings = ASMS.Business.Factory.Resolve<ASMS.Interfaces.ISetting>();
                var connString = settings.GetValue<string>("ConnectionStringV8", ApplicationCode.ASPX_APP, tenantId: null, typeName: null);

                this.conectionDb = new SqlConnection { ConnectionString = connString };
            }
            catch (Exception ex)
            {
                // Any failure in resolving the setting or building the connection is rethrown as
                // an ArgumentException with only the message.
                throw new ArgumentException(ex.Message);
            }
        }
        private void Config()
        {
        }

        public List<ItemInfo> SearchItem(string text, int userId, string types, string order, int repository)
        {
            IDataReader reader = null;
            // Open sits outside the try, so if it fails the exception propagates directly and the
            // finally block does not run.
            this.conectionDb.Open();
            SqlCommand command = new SqlCommand("PRC_ASDK_CLOSED_ITEMS", conectionDb)
            {
                CommandType = CommandType.StoredProcedure
            };

            // All seven procedure parameters are always sent; those that the chosen option does
            // not use are sent as DBNull.
            command.Parameters.AddWithValue("@i_option", "A");
            command.Parameters.AddWithValue("@i_repository", repository);
            command.Parameters.AddWithValue("@i_customer_id", userId);
            command.Parameters.AddWithValue("@i_order_by", order);
            command.Parameters.AddWithValue("@i_item_types", types);
            command.Parameters.AddWithValue("@i_search_text", text);
            command.Parameters.AddWithValue("@i_item_id", DBNull.Value);

            var listItem = new List<ItemInfo>();
            try
            {
                // Each row is mapped by ConstructListItems and appended in the order the procedure
                // returns it.
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    listItem.Add(ConstructListItems(reader));
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "ItemUSDKDA");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                // Closing in finally frees the shared connection for the next call even after a
                // read error.
                this.conectionDb.Close();
            }
            return listItem;
        }

        public List<ItemInfo> ListByClient(int userId, string types, string order, int repository)
        {
            IDataReader reader = null;
            this.conectionDb.Open();
            SqlCommand command = new SqlCommand("PRC_ASDK_CLOSED_ITEMS", conectionDb)
            {
                CommandType = CommandType.StoredProcedure
            };
            command.Parameters.AddWithValue("@i_option", "A");
            command.Parameters.AddWithValue("@i_repository", repository);
            command.Parameters.AddWithValue("@i_customer_id", userId);
            command.Parameters.AddWithValue("@i_order_by", order);
            command.Parameters.AddWithValue("@i_item_types", types);
            // This differs from SearchItem only in passing DBNull as the search text.
            command.Parameters.AddWithValue("@i_search_text", DBNull.Value);
            command.Parameters.AddWithValue("@i_item_id", DBNull.Value);

            var listItem = new List<ItemInfo>();
            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    listItem.Add(ConstructListItems(reader));
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "ItemUSDKDA");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                this.conectionDb.Close();
            }
            return listItem;
        }

        public ItemInfo GetObject(int Id)
        {
            IDataReader reader = null;
            this.conectionDb.Open();
            SqlCommand command = new SqlCommand("PRC_ASDK_CLOSED_ITEMS", conectionDb)
            {
                CommandType = CommandType.StoredProcedure
            };
            // Option "B" looks up a single item, so only @i_item_id carries a value.
            command.Parameters.AddWithValue("@i_option", "B");
            command.Parameters.AddWithValue("@i_repository", DBNull.Value);
            command.Parameters.AddWithValue("@i_customer_id", DBNull.Value);
            command.Parameters.AddWithValue("@i_order_by", DBNull.Value);
            command.Parameters.AddWithValue("@i_item_types", DBNull.Value);
            command.Parameters.AddWithValue("@i_search_text", DBNull.Value);
            command.Parameters.AddWithValue("@i_item_id", Id);

            // This starts as an empty ItemInfo, so an id with no row returns an empty object
            // rather than null. If several rows come back, the last one wins.
            var listItem = new ItemInfo();
            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    listItem = ConstructListItems(reader);
                }
            }
            catch (Exception ex)
            {
                WebServiceBase.HandleException(ex, "ItemUSDKDA");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                this.conectionDb.Close();
            }
            return listItem;
        }

        /// <summary>
        /// Maps columns by name, upper-cased so the match ignores case and column order. Unknown
        /// columns and NULL values are skipped and leave the field at its default. StateId,
        /// AuthorId and ModelId are set to 0 up front because no column sets them.
        /// </summary>
        public ItemInfo ConstructListItems(IDataReader reader)
        {
            ItemInfo item = new ItemInfo
            {
                StateId = 0,
                AuthorId = 0,
                ModelId = 0
            };
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (!reader.IsDBNull(i))
                {
                    // The typed getters such as GetInt32 and GetString throw if a column's type
                    // does not match.
                    switch (reader.GetName(i).ToUpper())
                    {
                        case "ITEMID":
                            item.Id = reader.GetInt32(i);
                            break;
                        case "IDBYPROJECT":
                            item.IdbyProject = reader.GetString(i);
                            break;
                        case "SUBJECT":
                            item.Subject = reader.GetString(i);
                            break;
                        case "CASETYPE":
                            // The integer is cast directly, so a value with no matching RenlazaType
                            // is kept as is.
                            item.Type = (RenlazaType)reader.GetInt32(i);
                            break;
                        case "STATENAME":
                            item.StateName = reader.GetString(i);
                            break;
                        case "PROJECTNAME":
                            item.ProjectName = reader.GetString(i);
                            break;
                        case "CATEGORYNAME":
                            item.CategoryName = reader.GetString(i);
                            break;
                        case "SERVICENAME":
                            item.ServiceName = reader.GetString(i);
                            break;
                        case "GROUPNAME":
                            item.GroupName = reader.GetString(i);
                            break;
                        case "SPECIALISTNAME":
                            item.ResponsibleName = reader.GetString(i);
                            break;
                        case "CUSTOMERNAME":
                            item.CustomerName = reader.GetString(i);
                            break;
                        case "AUTHORNAME":
                            item.AuthorName = reader.GetString(i);
                            break;
                        case "COMPANYNAME":
                            item.CompanyName = reader.GetString(i);
                            break;
                        case "REASONNAME":
                            item.ReasonName = reader.GetString(i);
                            break;
                        case "SLANAME":
                            item.SlaName = reader.GetString(i);
                            break;
                        case "DESCRIPTION":
                            item.Description = reader.GetString(i);
                            break;
                        case "COMMENTARY":
                            item.Commentary = reader.GetString(i);
                            break;
                        case "PROGRESS":
                            // The value is read as Int32 and then widened, so 40 becomes 40.0.
                            item.CurrentProgress = Convert.ToDouble(reader.GetInt32(i));
                            break;
                        case "LEGACYITEM":
                            item.AddInt2 = reader.GetInt32(i);
                            break;
                        case "ISOPENED":
                            // The flag is inverted: ISOPENED 1 gives FinalStatus 0, and any other
                            // value gives 1.
                            item.FinalStatus = reader.GetInt32(i) == 1 ? 0 : 1;
                            break;
                        case "REGISTRATIONDATE":
                            item.OpenedDate = reader.GetDateTime(i);
                            break;
                    }
                }
            }

            return item;
        }
    }
}
