/*
 * Declares awaitable housekeeping operations: staff attendance, assigning and transferring rooms,
 * room messages and tasks, and room status changes. It also covers lost item handover and grid
 * reads. Several room-level members take both a roomId and a housekeepingRoomMappingId.
 */
using CM.Domain;
using Microsoft.AspNetCore.Http;

namespace CM.ApiClient
{
    public interface IHousekeepingService
    {
        Task<Housekeeping> GetHousekeeping(int? id);
        Task<IEnumerable<RoomsForHouseKeeping>> GetAvailableRooms();
        Task<IEnumerable<RoomsForHouseKeeping>> GetAssignedRooms();
        Task<IEnumerable<Housekeeping>> GetHousekeepings();

        Task<IEnumerable<Housekeeping>> GetAvailableHousekeepings();

        /// <summary>
        /// Attendance, assignment and transfer each take a whole List, so one call carries many
        /// records.
        /// </summary>
        Task<bool> PostHousekeepingAttendance(List<Housekeeping> model);
        Task<bool> PostHousekeepingRoomMapping(List<HousekeepingRoomMapping> model);
        Task<bool> TransferHousekeepingRoomMapping(List<HousekeepingRoomMapping> model);
        Task<bool> PostMessages(BookedRoomAdditionalInfo model);
        Task<IEnumerable<BookedRoomAdditionalInfo>> GetAllMessagesByRoomId(int roomId, int housekeepingRoomMappingId);
        Task<bool> PostHousekeepingTask(HousekeepingTask model);
        Task<bool> PostHousekeepingTaskMapping(HousekeepingTaskMapping model);
        Task<IEnumerable<HousekeepingTask>> GetAllHousekeepingTasks();
        Task<HousekeepingTask> GetHousekeepingTask(int id);
        Task<IEnumerable<HousekeepingTaskForBooking>> GetAllHousekeepingTaskMappings(int roomId, int housekeepingRoomMappingId);

        /// <summary>
        /// status is an int passed alongside the room and mapping ids.
        /// </summary>
        Task<bool> MarkRoomCleanAndUnassign(int roomId, int housekeepingRoomMappingId, int status);

        Task<bool> MarkRoomCleaningInProgress(int roomId, int housekeepingRoomMappingId);

        Task<bool> MarkRoomDoNotDisturb(int roomId, int housekeepingRoomMappingId);

        Task<bool> UpdateHousekeepingRoomMapping(HousekeepingRoomMapping model);

        /// <summary>
        /// Takes only a roomId, unlike the other Mark members, which also take a mapping id.
        /// </summary>
        Task<bool> MarkRoomForMaintenance(int roomId);

        /// <summary>
        /// getOnlyStatus is a required bool with no default.
        /// </summary>
        Task<HousekeepingRoomMappingForGrid> GetHousekeepingRoomMappingById(int id, bool getOnlyStatus);

        Task<IEnumerable<HousekeepingRoomMappingForGrid>> GetHousekeepingRoomMappings(int roomId);

        Task<IEnumerable<HousekeepingRoomMappingForGrid>> GetHousekeepingAssignments();
        Task<IEnumerable<RoomWithStatus>> GetRoomWithStatus();
        /// <summary>
        /// The lost item is addressed by an int id, and the note is a plain string.
        /// </summary>
        Task<bool> HandoverLostItem(int id, string note);

    }
}
