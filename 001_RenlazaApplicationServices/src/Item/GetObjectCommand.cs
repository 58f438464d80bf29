/*
 * Loads one item's detail by id, reading it from ItemUsdkBR when IsV8 is set and from IItems
 * otherwise. After a permission check chosen by item type, Utils.ConstructObject builds the
 * ItemObject in the requested language. A task also gets its parent's opened date, looked up in
 * the same store. Files are then counted through IFiles for the item's id and type.
 */
using Renlaza.ASDK.Entities;
using Renlaza.ASMS.Entities;
using Renlaza.Common.Entities;
using Renlaza.Common.Util;
using MediatR;
using System.Runtime.Serialization;
using System;
using System.ServiceModel;
using Renlaza.ASMS.Business;
using Renlaza.ASDK.Interfaces;
using Renlaza.Application.Services.Entities;
using ItemInfo = Renlaza.ASDK.Entities.ItemInfo;

namespace Renlaza.Application.Services.Item
{
    public class GetObjectCommand
    {
        public class Handler : IRequestHandler<Request, ItemObject>
        {
            /// <summary>
            /// The result stays null only until the item is found, and every path that reaches the
            /// return has built it.
            /// </summary>
            public ItemObject Handle(Request message)
            {
                ItemObject result = null;
                var fileBR = Factory.Resolve<ASMS.Interfaces.IFiles>();
                var itemBR = Factory.Resolve<ASDK.Interfaces.IItems>();
                ItemInfo item = null;

                if (message.IsV8)
                {
                    var settingUsdk = Factory.Resolve<ASMS.Interfaces.ISetting>();
                    settingUsdk.GetValue<string>("ConnectionStringV8", ApplicationCode.RenlazaItsm);
                    var itemUsdk = new BRAux.ItemUsdkBR();
                    item = itemUsdk.GetObject(message.Id);
                }
                else
                {
                    item = itemBR.GetObject(message.Id);
                }

                // A missing item throws ArgumentException with InvalidItemId before any permission
                // check or file count runs.
                if (item != null)
                {
                    // Each main type maps to its permission name, so Request checks ServiceCalls;
                    // Task and any other type pass through without a check.
                    switch (item.Type)
                    {
                        case RenlazaType.Change:
                            Utils.PermissionValidator.For("Changes");
                            break;

                        case RenlazaType.Incident:
                            Utils.PermissionValidator.For("Incidents");
                            break;

                        case RenlazaType.Problem:
                            Utils.PermissionValidator.For("Problems");
                            break;

                        case RenlazaType.Release:
                            Utils.PermissionValidator.For("Releases");
                            break;

                        case RenlazaType.Request:
                            Utils.PermissionValidator.For("ServiceCalls");
                            break;

                        default:
                            break;
                    }

                    result = Utils.ConstructObject.ConstructItemDetail(item, message.Language);
                    // The parent lookup must find an item, because its OpenedDate is read without
                    // a null check.
                    if (item.Type == RenlazaType.Task)
                    {
                        // For a task, the parent is read from the same store as the task.
                        // ParentId must have a value.
                        result.ParentOpenedDate = Utils.Date.DateToLong((message.IsV8 ? new BRAux.ItemUsdkBR().GetObject(result.ParentId.Value) : itemBR.GetObject(result.ParentId.Value)).OpenedDate);
                    }
                }
                else
                {
                    throw new ArgumentException("InvalidItemId");
                }
                // Files are always counted through IFiles, V8 items included, using the loaded
                // item's own id and type.
                result.CountFiles = fileBR.ListFilesInfo(item.Id, item.Type).Count;
                return result;
            }
        }

        [DataContract]
        public class Request : IRequest<ItemObject>
        {
            /// <summary>
            /// Looked up in whichever store IsV8 selects.
            /// </summary>
            [DataMember]
            [Required]
            public int Id { get; set; }

            [DataMember]
            public Utils.Generic.Language Language { get; set; }
            /// <summary>
            /// Valor que indica si el servicio ejecutado es una consulta en V8
            /// </summary>
            [DataMember]
            public bool IsV8 { get; set; }
        }
    }
}
