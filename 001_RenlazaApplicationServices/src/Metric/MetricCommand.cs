/*
 * Computes, for one project, how many work items breach their estimated time under each metric
 * linked to an ANS, and records the percentages that cross the metric's limit. Handle first builds
 * one MetricObject per ANS-metric link, then uses construct to attach the project's services to
 * those objects by ANS id. Next it filters the project's work items by ANS, service and schedule
 * window, and works out a breach percentage per service. AddMetricCal stores each qualifying
 * percentage on the service and sends it to IMetrics.AddData, so a call both returns results and
 * writes metric data.
 */
using Renlaza.ASDK.Business;
using Renlaza.ASDK.Entities;
using Renlaza.ASDK.Interfaces;
using Renlaza.ASMS.Business;
using Renlaza.ASMS.Entities;
using Renlaza.ASMS.Interfaces;
using MediatR;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renlaza.Application.Services.Metric
{
    public static class MetricCommand
    {
        /// <summary>
        /// Request del servicio de Metrics
        /// </summary>
        [DataContract]
        public class Request : IRequest<Response>
        {

            /// <summary>
            /// Project whose ANS records, services and work items the handler loads.
            /// </summary>
            [DataMember(Name = "projectId")]
            public int projectId
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Response del servicio de Metricas
        /// </summary>
        [DataContract]
        public class Response
        {
            /// <summary>
            /// Always equal to the number of entries in List.
            /// </summary>
            [DataMember(Name = "count")]
            public int Count
            {
                get;
                set;
            }

            [DataMember(Name = "description")]
            public string Description
            {
                get;
                set;
            }

            /// <summary>
            /// One entry per metric link of each ANS, so a metric linked to two ANS appears twice.
            /// </summary>
            [DataMember(Name = "list")]
            public List<MetricObject> List
            {
                get;
                set;
            }

            /// <summary>
            /// Set to true on every path that returns a response.
            /// </summary>
            [DataMember(Name = "result")]
            public bool Result
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Métrica, calculo de % de cumplimiento
        /// </summary>
        [DataContract]
        public class MetricObject
        {
            [DataMember(Name = "ansId")]
            public int AnsId { get; set; }

            [DataMember(Name = "ansName")]
            public string Ansname { get; set; }

            [DataMember(Name = "lastDate")]
            public DateTime? LastDate { get; set; }

            /// <summary>
            /// Threshold percentage compared with the computed breach percentage; it is taken from
            /// the ANS-metric link, not from the metric record.
            /// </summary>
            [DataMember(Name = "limit")]
            public decimal? Limit { get; set; }

            /// <summary>
            /// Only 1 and 2 are evaluated by the handler; any other value, or null, leaves every
            /// MetricCal empty.
            /// </summary>
            [DataMember(Name = "limitType")]
            public int? LimitType { get; set; }

            [DataMember(Name = "limitTypeName")]
            public string LimitTypeName { get; set; }

            [DataMember(Name = "metricId")]
            public int MetricId { get; set; }

            [DataMember(Name = "metricName")]
            public string MetricName { get; set; }

            [DataMember(Name = "schedule")]
            public Schedule Schedule { get; set; }

            /// <summary>
            /// Set from the last service processed for this metric, or 0 when the metric has no
            /// services.
            /// </summary>
            [DataMember(Name = "itemCount")]
            public int ItemCount { get; set; }

            /// <summary>
            /// Stays null until construct finds a service relation for this entry's ANS.
            /// </summary>
            [DataMember(Name = "services")]
            public List<Service> Services { get; set; }

        }

        /// <summary>
        /// Its StartDate and EndDate bound which work items count toward the metric.
        /// </summary>
        [DataContract]
        public class Schedule
        {
            [DataMember(Name = "endDate")]
            public DateTime? EndDate { get; set; }

            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "lastExecutionDate")]
            public DateTime? LastExecutionDate { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "startDate")]
            public DateTime? StartDate { get; set; }
        }

        /// <summary>
        /// servicios relacionados a los ANS
        /// </summary>
        [DataContract]
        public class Service
        {
            [DataMember(Name = "id")]
            public int Id { get; set; }

            [DataMember(Name = "type")]
            public string Type { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "itemName")]
            public string ItemName { get; set; }

            [DataMember(Name = "itemId")]
            public int ItemId { get; set; }

            /// <summary>
            /// Stays null unless the service's percentage meets the metric's limit.
            /// </summary>
            [DataMember(Name = "metricCal")]
            public ResultMetric MetricCal { get; set; }
        }

        /// <summary>
        /// Resultado de la aplicación de Métricas
        /// </summary>
        [DataContract]
        public class ResultMetric
        {
            [DataMember(Name = "metricId")]
            public int MetricId { get; set; }

            /// <summary>
            /// Share of filtered items that went past their estimated time, from 0 to 100.
            /// </summary>
            [DataMember(Name = "percent")]
            public decimal Percent { get; set; }

            [DataMember(Name = "srviceId")]
            public int ServiceId { get; set; }
        }

        public class Handler : IRequestHandler<Request, Response>
        {
            /// <summary>
            /// Three passes: build metric entries per ANS, attach services, then compute and record
            /// per-service percentages.
            /// </summary>
            public Response Handle(Request message)
            {
                Response response = new Response();
                MetricObject itemObject = null;
                List<MetricObject> list = new List<MetricObject>();
                List<SlaInfo> auxSla = null;

                ISla busAns = Factory.Resolve<ISla>();
                auxSla = busAns.List(message.projectId, RenlazaType.Ans);

                IService busService = Factory.Resolve<IService>();
                List<ServiceInfo> auxService = null;

                // Services are loaded once for the project and only used when at least one ANS
                // exists.
                auxService = busService.List(projectId: message.projectId);
                IItems busItem = Factory.Resolve<IItems>();
                IMetrics busMetric = Factory.Resolve<IMetrics>();
                MetricInfo itemMetric = null;

                // The same false flag is passed to every ListbySLA call.
                bool isActive = false;

                List<SlaMetricInfo> listAnsMetric = new List<SlaMetricInfo>();
                List<SlaMetricInfo> auxAnsMetric = null;

                // With no ANS the list stays empty and no services are attached, but the work
                // items below are still loaded.
                if (auxSla.Count > 0)
                {
                    foreach (var itSla in auxSla)
                    {
                        //Lista de Metricas relacionadas al ANS
                        auxAnsMetric = busMetric.ListbySLA(itSla.Id, isActive);

                        if (auxAnsMetric.Count > 0)
                        {
                            listAnsMetric.AddRange(auxAnsMetric);
                            foreach (var itMetric in auxAnsMetric)
                            {
                                // The full metric record supplies LastDate, LimitType and
                                // Schedule; Limit and the names come from the link itself.
                                itemMetric = busMetric.GetObject(itMetric.MetricId);

                                // Any LimitType other than 1, including null, is labelled
                                // "Mínimo".
                                itemObject = new MetricObject
                                {
                                    AnsId = itSla.Id,
                                    Ansname = itSla.Name,
                                    LastDate = itemMetric.LastDate,
                                    Limit = itMetric.Limit,
                                    LimitType = itemMetric.LimitType,
                                    LimitTypeName = itemMetric.LimitType.Equals(1) ? "Máximo" : "Mínimo",
                                    MetricId = itMetric.MetricId,
                                    MetricName = itMetric.MetricName
                                };
                                // Without a schedule the entry gets no date window, and no items
                                // are filtered for it later.
                                if (itemMetric.Schedule != null)
                                {
                                    itemObject.Schedule = new Schedule
                                    {
                                        EndDate = itemMetric.Schedule.EndDate,
                                        Id = itemMetric.Schedule.Id,
                                        LastExecutionDate = itemMetric.Schedule.LastExecutionDate,
                                        Name = itemMetric.Schedule.Name,
                                        StartDate = itemMetric.Schedule.StartDate
                                    };
                                }

                                list.Add(itemObject);
                            }
                        }
                    }

                    if (auxService.Count > 0)
                    {
                        List<SlaRelationInfo> listServiceSla = null;
                        RenlazaType itemType;

                        foreach (var itemService in auxService)
                        {
                            itemType = RenlazaType.Service;

                            //Relaciones de Servicios con Ans ASDK
                            listServiceSla = busAns.ListRelationbyService(itemService.Id, itemType);

                            if (listServiceSla.Count > 0)
                            {
                                // construct changes the entries in place and returns the same list
                                // instance.
                                list = construct(list, listServiceSla, itemType);
                            }
                        }
                    }
                }

                List<ItemInfo> listItems = null;
                List<ItemInfo> itemsClosed = new List<ItemInfo>();
                List<ItemInfo> listDatail = null;

                // Work items of five types are loaded once and reused for every metric and service
                // below.
                listItems = busItem.List(new int[] { message.projectId },
                    new RenlazaType[] {
                        RenlazaType.Incident,
                        RenlazaType.ProblemManagment,
                        RenlazaType.ChangeManagment,
                        RenlazaType.ReleaseManagment,
                        RenlazaType.ServiceRequest});

                // countAns follows the loop position, so list[countAns] is the same object as
                // itemMetricl.
                int countAns = 0;
                foreach (var itemMetricl in list)
                {
                    listDatail = new List<ItemInfo>();
                    int countService = 0;
                    // A metric with no attached services skips the calculation and ends with
                    // ItemCount 0.
                    if (list[countAns].Services != null)
                    {
                        foreach (var itemAnsService in list[countAns].Services)
                        {

                            // Reset for each service so one service's items never count toward the
                            // next.
                            itemsClosed = new List<ItemInfo>();

                            if (listItems.Count > 0)
                            {
                                DateTime? endDate = new DateTime?();

                                // Items must carry this ANS id and this service's id, with
                                // OpenedDate from StartDate to endDate inclusive; a null StartDate
                                // or OpenedDate makes the lifted comparison false, so nothing
                                // matches.
                                if (list[countAns].Schedule != null)
                                {

                                    // A schedule with no end date is open-ended and runs up to the
                                    // current time.
                                    if (list[countAns].Schedule.EndDate == null)
                                    {
                                        endDate = DateTime.Now;
                                    }
                                    else
                                    {
                                        endDate = (DateTime)list[countAns].Schedule.EndDate;
                                    }

                                    //Filtra por fecha y servicio los elementos
                                    itemsClosed = listItems.FindAll(x => x.SlaId.Equals(list[countAns].AnsId)
                                        && x.ServiceId.Equals(list[countAns].Services[countService].Id)
                                        && x.OpenedDate >= list[countAns].Schedule.StartDate
                                        && x.OpenedDate <= endDate);
                                }
                            }
                            // Incremented before the calculation, so from here on the current
                            // service sits at index countService - 1.
                            countService++;

                            // When the filter above does not run, itemsClosed is empty, so no
                            // percentage is computed for this service.
                            listDatail = itemsClosed.FindAll(x => x.CurrentTime != null && x.EstimatedTime != null);

                            // A percentage is computed only when at least one filtered item has
                            // both CurrentTime and EstimatedTime.
                            if (listDatail.Count > 0)
                            {
                                int c = 0;

                                foreach (var item in listDatail)
                                {
                                    // Only a CurrentTime strictly greater than EstimatedTime
                                    // counts as a breach; equal times do not.
                                    if (item.CurrentTime > item.EstimatedTime)
                                    {
                                        c++;
                                    }
                                }

                                // The denominator is every filtered item, including those lacking
                                // either time; for example, 3 breaches among 12 items gives 3 / 12
                                // * 100 = 25.
                                decimal percent = (decimal)c / (decimal)itemsClosed.Count * 100;

                                //aplicar formula de cálculo
                                switch (itemMetricl.LimitType)
                                {
                                    // A result is recorded when the breach percentage reaches or
                                    // passes the limit; for example, 25 against a limit of 20 is
                                    // recorded. A null Limit makes the comparison false.
                                    case 1: //Máximo Mayor o Igual
                                        if (percent >= itemMetricl.Limit)
                                        {
                                            AddMetricCal(itemMetricl, countService, busMetric, percent);
                                        }
                                        break;
                                    // A result is recorded when the percentage is at or below the
                                    // limit; 25 against 30 is recorded, 25 against 20 is not.
                                    case 2: //Mínimo Menor o Igual
                                        if (percent <= itemMetricl.Limit)
                                        {
                                            AddMetricCal(itemMetricl, countService, busMetric, percent);
                                        }
                                        break;
                                }
                            }

                        }
                    }
                    // listDatail is reset per metric but overwritten per service, so it keeps the
                    // last service's count.
                    list[countAns].ItemCount = listDatail.Count;
                    countAns++;
                }

                response.List = list;
                response.Count = list.Count;
                response.Result = true;
                return response;
            }
        }

        /// <summary>
        /// Llena los datos del objeto de calculo de metrica
        /// </summary>
        private static void AddMetricCal(MetricObject itemMetricl, int countService, IMetrics busMetric, decimal percent)
        {
            // Uses countService - 1 because the caller has already moved the counter past the
            // current service; it writes the result onto that service before persisting it.
            itemMetricl.Services[countService - 1].MetricCal = new ResultMetric
            {
                MetricId = itemMetricl.MetricId,
                Percent = percent,
                ServiceId = itemMetricl.Services[countService - 1].Id
            };
            // Each recorded result also becomes one metric data row keyed by metric and service.
            busMetric.AddData(new MetricDataInfo { MetricId = itemMetricl.MetricId, ServiceId = itemMetricl.Services[countService - 1].Id, Value = percent });
        }

        /// <summary>
        /// For each relation with an ANS, adds a Service to every metric entry of that ANS,
        /// skipping duplicates.
        /// </summary>
        internal static List<MetricObject> construct(List<MetricObject> listMetricObject, List<SlaRelationInfo> auxServiceSla, RenlazaType type)
        {
            List<MetricObject> auxMetricO = new List<MetricObject>();

            foreach (var serviceSla in auxServiceSla)
            {
                // Relations without an ANS id cannot match any entry and are skipped.
                if (serviceSla.SlaId != null)
                {
                    auxMetricO = listMetricObject.FindAll(x => x.AnsId.Equals(serviceSla.SlaId));
                    //Agrega servicio a la metrica
                    if (auxMetricO.Count > 0)
                    {
                        foreach (var itemMetricO in auxMetricO)
                        {
                            // The first matching relation creates the Services list with that
                            // relation as its only member.
                            if (itemMetricO.Services == null)
                            {
                                itemMetricO.Services = new List<Service>();
                                itemMetricO.Services.Add(new Service
                                {
                                    Id = serviceSla.ServiceId,
                                    Type = type.ToString(),
                                    Name = serviceSla.ServiceName,
                                    ItemId = serviceSla.ItemId,
                                    ItemName = serviceSla.ItemName
                                });
                            }
                            else if (itemMetricO.Services.Find(x => x.Id.Equals(serviceSla.ServiceId) && x.ItemId.Equals(serviceSla.ItemId)) == null)
                            {
                                // Skipped only when a service with the same Id and the same ItemId
                                // already exists, so one service paired with two items appears
                                // twice.
                                itemMetricO.Services.Add(new Service
                                {
                                    Id = serviceSla.ServiceId,
                                    Type = type.ToString(),
                                    Name = serviceSla.ServiceName,
                                    ItemId = serviceSla.ItemId,
                                    ItemName = serviceSla.ItemName
                                });
                            }
                        }
                    }
                }
            }
            // Returns the caller's list, now holding the added services.
            return listMetricObject;
        }

    }
}
