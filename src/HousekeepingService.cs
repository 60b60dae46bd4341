using CM.Domain;
using System.Collections.Generic;

namespace CM.ApiClient
{
    /// <summary>
    /// Wraps the housekeeping endpoints. Each typed client service matches one request or response
    /// model, so the numbered fields must be used with the model type they were injected with.
    /// </summary>
    public class HousekeepingService : IHousekeepingService
    {
        private readonly IApiClientService<Housekeeping> _clientService1;
        private readonly IApiClientService<HousekeepingRoomMapping> _clientService2;
        private readonly IApiClientService<BookedRoomAdditionalInfo> _clientService3;
        private readonly IApiClientService<RoomsForHouseKeeping> _clientService4;
        private readonly IApiClientService<HousekeepingTask> _clientService5;
        private readonly IApiClientService<HousekeepingTaskMapping> _clientService6;
        private readonly IApiClientService<HousekeepingTaskForBooking> _clientService7;
        private readonly IApiClientService<HousekeepingRoomMappingForGrid> _clientService8;
        private readonly IApiClientService<RoomWithStatus> _clientService9;

        public HousekeepingService(
            IApiClientService<Housekeeping> clientService1,
            IApiClientService<HousekeepingRoomMapping> clientService2,
            IApiClientService<BookedRoomAdditionalInfo> clientService3,
            IApiClientService<RoomsForHouseKeeping> clientService4,
            IApiClientService<HousekeepingTask> clientService5,
            IApiClientService<HousekeepingTaskMapping> clientService6,
            IApiClientService<HousekeepingTaskForBooking> clientService7,
            IApiClientService<HousekeepingRoomMappingForGrid> clientService8,
            IApiClientService<RoomWithStatus> clientService9
            )
        {
            _clientService1 = clientService1;
            _clientService2 = clientService2;
            _clientService3 = clientService3;
            _clientService4 = clientService4;
            _clientService5 = clientService5;
            _clientService6 = clientService6;
            _clientService7 = clientService7;
            _clientService8 = clientService8;
            _clientService9 = clientService9;
        }
        public async Task<IEnumerable<BookedRoomAdditionalInfo>> GetAllMessagesByRoomId(int roomId, int housekeepingRoomMappingId)
        {
            // The room id goes in the path and the mapping id is appended by GetEnumerable. The
            // trailing slash is needed so the two do not run together.
            return await _clientService3.GetEnumerable($"Housekeeping/GetAllMessagesByRoomId/{roomId}/", housekeepingRoomMappingId);
        }

        public async Task<Housekeeping> GetHousekeeping(int? id)
        {
            return await _clientService1.Get("Housekeeping/", id);
        }
        public async Task<IEnumerable<RoomsForHouseKeeping>> GetAvailableRooms()
        {
            return await _clientService4.GetAll("Housekeeping/GetAvailableRooms");
        }
        public async Task<IEnumerable<RoomsForHouseKeeping>> GetAssignedRooms()
        {
            return await _clientService4.GetAll("Housekeeping/GetAssignedRooms");
        }
        public async Task<IEnumerable<Housekeeping>> GetHousekeepings()
        {
            return await _clientService1.GetAll("Housekeeping");
        }
        public async Task<IEnumerable<Housekeeping>> GetAvailableHousekeepings()
        {
            return await _clientService1.GetAll("Housekeeping/GetAvailableHousekeepings");
        }
        public async Task<bool> PostHousekeepingAttendance(List<Housekeeping> model)
        {
            // Posts the whole list in one request, and the result is a single success flag for all
            // of it.
            return await _clientService1.PostList("Housekeeping/PostHousekeepingAttendance", model);
        }
        public async Task<bool> PostHousekeepingRoomMapping(List<HousekeepingRoomMapping> model)
        {
            return await _clientService2.PostList("Housekeeping/PostHousekeepingRoomMapping", model);
        }
        public async Task<bool> TransferHousekeepingRoomMapping(List<HousekeepingRoomMapping> model)
        {
            // Uses the same model type as PostHousekeepingRoomMapping; only the endpoint separates
            // a transfer from a new assignment.
            return await _clientService2.PostList("Housekeeping/TransferHousekeepingRoomMapping", model);
        }
        public async Task<bool> PostMessages(BookedRoomAdditionalInfo model)
        {
            return await _clientService3.Post("Housekeeping/PostMessages", model);
        }
        public async Task<bool> PostHousekeepingTask(HousekeepingTask model)
        {
            return await _clientService5.Post("Housekeeping/PostHousekeepingTask", model);
        }

        public async Task<bool> PostHousekeepingTaskMapping(HousekeepingTaskMapping model)
        {
            return await _clientService6.Post("Housekeeping/PostHousekeepingTaskMapping", model);
        }
        public async Task<IEnumerable<HousekeepingTask>> GetAllHousekeepingTasks()
        {
            return await _clientService5.GetAll("Housekeeping/GetAllHousekeepingTasks");
        }
        public async Task<IEnumerable<HousekeepingTaskForBooking>> GetAllHousekeepingTaskMappings(int roomId, int housekeepingRoomMappingId)
        {
            // Same URL shape as the message lookup: the room id is in the path and the mapping id
            // is appended after the trailing slash.
            return await _clientService7.GetEnumerable($"Housekeeping/GetAllHousekeepingTaskMappings/{roomId}/", housekeepingRoomMappingId);
        }

        public async Task<HousekeepingTask> GetHousekeepingTask(int id)
        {
            return await _clientService5.Get("Housekeeping/GetHousekeepingTask/", id);
        }

        /// <summary>
        /// The state change is carried in the path segments. An empty Housekeeping body is posted
        /// only because Post requires a model.
        /// </summary>
        public async Task<bool> MarkRoomCleanAndUnassign(int roomId, int housekeepingRoomMappingId, int status)
        {
            // The status is sent as its raw integer; the server decides what each value means.
            return await _clientService1.Post($"Housekeeping/MarkRoomCleanAndUnassign/{roomId}/{housekeepingRoomMappingId}/{status}", new Housekeeping());
        }

        public async Task<bool> MarkRoomCleaningInProgress(int roomId, int housekeepingRoomMappingId)
        {
            return await _clientService1.Post($"Housekeeping/MarkRoomCleaningInProgress/{roomId}/{housekeepingRoomMappingId}", new Housekeeping());
        }

        public async Task<bool> MarkRoomForMaintenance(int roomId)
        {
            return await _clientService1.Post($"Housekeeping/MarkRoomForMaintenance/{roomId}", new Housekeeping());
        }

        public async Task<bool> UpdateHousekeepingRoomMapping(HousekeepingRoomMapping model)
        {
            return await _clientService2.Post("Housekeeping/UpdateHousekeepingRoomMapping", model);
        }

        public async Task<HousekeepingRoomMappingForGrid> GetHousekeepingRoomMappingById(int id, bool getOnlyStatus)
        {
            // The bool is written into the path as "True" or "False" by string interpolation, and
            // the id is appended after it.
            return await _clientService8.Get($"Housekeeping/GetHousekeepingRoomMappingById/{getOnlyStatus}/", id);
        }

        public async Task<bool> HandoverLostItem(int id, string note)
        {
            // The note is escaped, so a "/" or "?" in it stays part of its one path segment.
            return await _clientService1.Post($"Housekeeping/HandoverLostItem/{id}/{Uri.EscapeDataString(note ?? "")}", new Housekeeping());
        }
        public async Task<IEnumerable<HousekeepingRoomMappingForGrid>> GetHousekeepingRoomMappings(int roomId)
        {
            return await _clientService8.GetAll($"Housekeeping/GetHousekeepingRoomMappings/{roomId}");
        }
        public async Task<IEnumerable<RoomWithStatus>> GetRoomWithStatus()
        {
            return await _clientService9.GetAll("Housekeeping/GetRoomWithStatus");
        }
        public async Task<IEnumerable<HousekeepingRoomMappingForGrid>> GetHousekeepingAssignments()
        {
            return await _clientService8.GetAll("Housekeeping/GetHousekeepingAssignments");
        }
        public async Task<bool> MarkRoomDoNotDisturb(int roomId, int housekeepingRoomMappingId)
        {
            return await _clientService1.Post($"Housekeeping/MarkRoomDoNotDisturb/{roomId}/{housekeepingRoomMappingId}", new Housekeeping());
        }
    }
}
