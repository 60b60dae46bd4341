/*
 * Forwards housekeeping operations to the API, one endpoint per method, each through a single
 * awaited call on the client typed for its model. Reads go through GetAll, Get or GetEnumerable.
 * Writes go through Post, or PostList for lists, and return the client's success flag. Several
 * room actions carry all their data in the URL path and post an empty Housekeeping object as the
 * body. The class keeps no state of its own beyond the injected clients.
 */
using CM.Domain;
using System.Collections.Generic;

namespace CM.ApiClient
{
    /// <summary>
    /// Wraps the housekeeping endpoints. Each typed client service matches one request or response
    /// model, and each field is named after the model type it was injected with.
    /// </summary>
    public class HousekeepingService : IHousekeepingService
    {
        private readonly IApiClientService<Housekeeping> _clientService;
        private readonly IApiClientService<HousekeepingRoomMapping> _housekeepingRoomMappingService;
        private readonly IApiClientService<BookedRoomAdditionalInfo> _bookedRoomAdditionalInfoService;
        private readonly IApiClientService<RoomsForHouseKeeping> _roomsForHouseKeepingService;
        /// <summary>
        /// Shared by three methods: posting a task, listing all tasks and reading one task by id.
        /// </summary>
        private readonly IApiClientService<HousekeepingTask> _housekeepingTaskService;
        private readonly IApiClientService<HousekeepingTaskMapping> _housekeepingTaskMappingService;
        private readonly IApiClientService<HousekeepingTaskForBooking> _housekeepingTaskForBookingService;
        /// <summary>
        /// Serves three reads: one mapping by id, the mappings for one room, and all current
        /// assignments.
        /// </summary>
        private readonly IApiClientService<HousekeepingRoomMappingForGrid> _housekeepingRoomMappingForGridService;
        private readonly IApiClientService<RoomWithStatus> _roomWithStatusService;

        public HousekeepingService(
            IApiClientService<Housekeeping> clientService,
            IApiClientService<HousekeepingRoomMapping> housekeepingRoomMappingService,
            IApiClientService<BookedRoomAdditionalInfo> bookedRoomAdditionalInfoService,
            IApiClientService<RoomsForHouseKeeping> roomsForHouseKeepingService,
            IApiClientService<HousekeepingTask> housekeepingTaskService,
            IApiClientService<HousekeepingTaskMapping> housekeepingTaskMappingService,
            IApiClientService<HousekeepingTaskForBooking> housekeepingTaskForBookingService,
            IApiClientService<HousekeepingRoomMappingForGrid> housekeepingRoomMappingForGridService,
            IApiClientService<RoomWithStatus> roomWithStatusService
            )
        {
            _clientService = clientService;
            _housekeepingRoomMappingService = housekeepingRoomMappingService;
            _bookedRoomAdditionalInfoService = bookedRoomAdditionalInfoService;
            _roomsForHouseKeepingService = roomsForHouseKeepingService;
            _housekeepingTaskService = housekeepingTaskService;
            _housekeepingTaskMappingService = housekeepingTaskMappingService;
            _housekeepingTaskForBookingService = housekeepingTaskForBookingService;
            _housekeepingRoomMappingForGridService = housekeepingRoomMappingForGridService;
            _roomWithStatusService = roomWithStatusService;
        }
        public async Task<IEnumerable<BookedRoomAdditionalInfo>> GetAllMessagesByRoomId(int roomId, int housekeepingRoomMappingId)
        {
            // The room id is built into the path, and the mapping id goes in the client's id
            // argument. For room 12 the path is "Housekeeping/GetAllMessagesByRoomId/12/".
            return await _bookedRoomAdditionalInfoService.GetEnumerable($"Housekeeping/GetAllMessagesByRoomId/{roomId}/", housekeepingRoomMappingId);
        }

        public async Task<Housekeeping> GetHousekeeping(int? id)
        {
            // A null id is handed to the client unchanged.
            return await _clientService.Get("Housekeeping/", id);
        }
        public async Task<IEnumerable<RoomsForHouseKeeping>> GetAvailableRooms()
        {
            // Available and assigned rooms share one client and one model type and differ only in
            // endpoint.
            return await _roomsForHouseKeepingService.GetAll("Housekeeping/GetAvailableRooms");
        }
        public async Task<IEnumerable<RoomsForHouseKeeping>> GetAssignedRooms()
        {
            return await _roomsForHouseKeepingService.GetAll("Housekeeping/GetAssignedRooms");
        }
        public async Task<IEnumerable<Housekeeping>> GetHousekeepings()
        {
            return await _clientService.GetAll("Housekeeping");
        }
        public async Task<IEnumerable<Housekeeping>> GetAvailableHousekeepings()
        {
            return await _clientService.GetAll("Housekeeping/GetAvailableHousekeepings");
        }
        public async Task<bool> PostHousekeepingAttendance(List<Housekeeping> model)
        {
            // The whole attendance list goes in one request, so the caller gets one flag for the
            // batch, not one per staff entry.
            return await _clientService.PostList("Housekeeping/PostHousekeepingAttendance", model);
        }
        public async Task<bool> PostHousekeepingRoomMapping(List<HousekeepingRoomMapping> model)
        {
            return await _housekeepingRoomMappingService.PostList("Housekeeping/PostHousekeepingRoomMapping", model);
        }
        public async Task<bool> TransferHousekeepingRoomMapping(List<HousekeepingRoomMapping> model)
        {
            // Same client, body type and list form as PostHousekeepingRoomMapping; only the
            // endpoint separates the two operations.
            return await _housekeepingRoomMappingService.PostList("Housekeeping/TransferHousekeepingRoomMapping", model);
        }
        public async Task<bool> PostMessages(BookedRoomAdditionalInfo model)
        {
            return await _bookedRoomAdditionalInfoService.Post("Housekeeping/PostMessages", model);
        }
        public async Task<bool> PostHousekeepingTask(HousekeepingTask model)
        {
            return await _housekeepingTaskService.Post("Housekeeping/PostHousekeepingTask", model);
        }

        public async Task<bool> PostHousekeepingTaskMapping(HousekeepingTaskMapping model)
        {
            return await _housekeepingTaskMappingService.Post("Housekeeping/PostHousekeepingTaskMapping", model);
        }
        public async Task<IEnumerable<HousekeepingTask>> GetAllHousekeepingTasks()
        {
            return await _housekeepingTaskService.GetAll("Housekeeping/GetAllHousekeepingTasks");
        }
        public async Task<IEnumerable<HousekeepingTaskForBooking>> GetAllHousekeepingTaskMappings(int roomId, int housekeepingRoomMappingId)
        {
            // Same path-plus-id form as GetAllMessagesByRoomId: the room id goes in the path and
            // the mapping id is passed as the id argument.
            return await _housekeepingTaskForBookingService.GetEnumerable($"Housekeeping/GetAllHousekeepingTaskMappings/{roomId}/", housekeepingRoomMappingId);
        }

        public async Task<HousekeepingTask> GetHousekeepingTask(int id)
        {
            return await _housekeepingTaskService.Get("Housekeeping/GetHousekeepingTask/", id);
        }

        public async Task<bool> MarkRoomCleanAndUnassign(int roomId, int housekeepingRoomMappingId, int status)
        {
            // Room, mapping and status all travel in the path, and the new Housekeeping object is
            // only an empty body. For room 12, mapping 5 and status 2 the path is
            // "Housekeeping/MarkRoomCleanAndUnassign/12/5/2".
            return await _clientService.Post($"Housekeeping/MarkRoomCleanAndUnassign/{roomId}/{housekeepingRoomMappingId}/{status}", new Housekeeping());
        }

        public async Task<bool> MarkRoomCleaningInProgress(int roomId, int housekeepingRoomMappingId)
        {
            // Same form as MarkRoomCleanAndUnassign but without a status segment.
            return await _clientService.Post($"Housekeeping/MarkRoomCleaningInProgress/{roomId}/{housekeepingRoomMappingId}", new Housekeeping());
        }

        public async Task<bool> MarkRoomForMaintenance(int roomId)
        {
            // Takes only the room id; no mapping is named in the path.
            return await _clientService.Post($"Housekeeping/MarkRoomForMaintenance/{roomId}", new Housekeeping());
        }

        public async Task<bool> UpdateHousekeepingRoomMapping(HousekeepingRoomMapping model)
        {
            return await _housekeepingRoomMappingService.Post("Housekeeping/UpdateHousekeepingRoomMapping", model);
        }

        public async Task<HousekeepingRoomMappingForGrid> GetHousekeepingRoomMappingById(int id, bool getOnlyStatus)
        {
            // String interpolation writes the bool into the path as "True" or "False". An example
            // is "Housekeeping/GetHousekeepingRoomMappingById/True/", with the mapping id passed
            // as the id argument.
            return await _housekeepingRoomMappingForGridService.Get($"Housekeeping/GetHousekeepingRoomMappingById/{getOnlyStatus}/", id);
        }

        public async Task<bool> HandoverLostItem(int id, string note)
        {
            // The note is escaped, so a "/" or "?" in it stays part of its one path segment.
            return await _clientService.Post($"Housekeeping/HandoverLostItem/{id}/{Uri.EscapeDataString(note ?? "")}", new Housekeeping());
        }
        public async Task<IEnumerable<HousekeepingRoomMappingForGrid>> GetHousekeepingRoomMappings(int roomId)
        {
            // Unlike the two-id reads, the room id ends the path and no separate id argument is
            // passed.
            return await _housekeepingRoomMappingForGridService.GetAll($"Housekeeping/GetHousekeepingRoomMappings/{roomId}");
        }
        public async Task<IEnumerable<RoomWithStatus>> GetRoomWithStatus()
        {
            return await _roomWithStatusService.GetAll("Housekeeping/GetRoomWithStatus");
        }
        public async Task<IEnumerable<HousekeepingRoomMappingForGrid>> GetHousekeepingAssignments()
        {
            return await _housekeepingRoomMappingForGridService.GetAll("Housekeeping/GetHousekeepingAssignments");
        }
        public async Task<bool> MarkRoomDoNotDisturb(int roomId, int housekeepingRoomMappingId)
        {
            // Same path form and empty body as MarkRoomCleaningInProgress.
            return await _clientService.Post($"Housekeeping/MarkRoomDoNotDisturb/{roomId}/{housekeepingRoomMappingId}", new Housekeeping());
        }
    }
}
