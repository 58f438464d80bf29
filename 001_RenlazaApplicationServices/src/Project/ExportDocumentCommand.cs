/*
 * Exports a project's items for a time window through the items service's ExportIcs call and
 * returns the text it produces. The request is not a MediatR request and has no handler; callers
 * invoke Export directly.
 */
namespace Renlaza.Application.Services.Project
{
	using System.Runtime.Serialization;
	
	using MediatR;
	
	using ASMS.Interfaces;
	using Enties = Renlaza.ASMS.Entities;
	using Services = Renlaza.ASDK.Entities;
	using Entities = Renlaza.Application.Services.Entities;
	using static Renlaza.Application.Services.Utils.Generic;

	using Unity;
	using Renlaza.Common.Util;


	public class ExportDocumentCommand
	{
        [DataContract]
        public class Request
        {
            [DataMember]
            public long? EndTime { get; set; }
            public int Id { get; set; }
            public Language Language { get; set; }
            [DataMember]
            public long? StartTime { get; set; }
        }

        public static string Export(Request message)
        {
            var projectServices = Renlaza.ASMS.Business.Factory.Resolve<ASDK.Interfaces.IItems>();

            // Id, StartTime and EndTime go straight to the export. Both times are converted from
            // longs and unwrapped with .Value, which throws if a conversion yields no date.
            return projectServices.ExportIcs((int)message.Id, Utils.Date.LongToDateTime(message.StartTime).Value, Utils.Date.LongToDateTime(message.EndTime).Value);
        }
    }
}
