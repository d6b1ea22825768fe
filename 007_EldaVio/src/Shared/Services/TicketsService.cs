using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using EldaVio.DataModels.DatabaseTables;
using EldaVio.Globals;
using EldaVio.Shared.DataModels.DatabaseTables;
using EldaVio.Shared.Services.Database;

namespace EldaVio.Shared.Services
{
    public class TicketsService : ITicketsService
    {
        private readonly ITicketsRepository _ticketsRepository;
        private readonly ITicketRelationsRepository _ticketRelationsRepository;
        private readonly IPoisService _poisService;

        public TicketsService()
        {
            _ticketsRepository = IOCContainer.Container.Resolve<ITicketsRepository>();
            _ticketRelationsRepository = IOCContainer.Container.Resolve<ITicketRelationsRepository>();
            _poisService = IOCContainer.Container.Resolve<IPoisService>();
        }

        /// <summary>
        /// The task's tickets with their additional customers, each with its POI.
        /// </summary>
        public List<Ticket> GetTaskTickets(Guid taskGuid)
        {
            var tickets = (_ticketRelationsRepository.FindAllWithoutChildren(ticketRelation => ticketRelation.TaskGuid == taskGuid) ?? new List<TicketRelation>())
                .Select(ticketRelation => _ticketsRepository.Find(ticket => ticket.Guid == ticketRelation.TicketGuid))
                .Where(ticket => ticket != null)
                .ToList();
            tickets.ForEach(ticket => ticket.TicketAdditionalCustomers?.ForEach(customer => customer.Poi = _poisService.GetPoi(customer.PoiGuid)));
            return tickets;
        }
    }
}
