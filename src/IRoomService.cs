/*
 * Declares asynchronous room operations. They cover CRUD, lookups by short name, property, room
 * type and sequence, status updates, and stored-procedure-shaped results filtered by dates,
 * persons, tenant and property.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRoomService
    {
        Task<Room> Get(int? id);
        Task<IEnumerable<Room>> GetAll();
        Task<IEnumerable<Room>> GetVirtualRooms();
        Task<IEnumerable<Room>> GetRoomsWithProperty();
        Task<IEnumerable<Room>> GetRoomsWithBoardTypeAndProperty();
        Task<bool> Post(Room model);
        Task<bool> Put(Room model, int? id);
        Task<bool> Delete(int? id);
        Task<Room> GetRoomByShortName(string roomShortName);
        Task<IEnumerable<Room>> GetRoomByPropertyId(int? id);
        Task<IEnumerable<Room>> GetRoomByPropertyIdAndSeq(int? id, int seqNumber);
        /// <summary>
        /// Returns the Room, whereas the ReportModel overload below returns a bool.
        /// </summary>
        Task<Room> UpdateRoomStatus(int? roomNo, int? status);
        Task<List<USP_GetRoomByFilter_Result>> GetRoomByFilter(DateTime? fromDate, DateTime? toDate, int? noOfPersons, int? tenantId, int? propertyId);
        Task<IEnumerable<Room>> GetAllRoomsForDropdown();
        Task<List<USP_GetRoomBookingDetails_Result>> GetRoomBookingDetails(DateTime? fromDate, DateTime? toDate, int? propertyId, int? roomId);
        /// <summary>
        /// Takes an array of room ids, where GetRoomBookingDetails takes one nullable id.
        /// </summary>
        Task<List<USP_GetRoomBookingDetails_Result>> GetAllRoomBookingDetails(DateTime? fromDate, DateTime? toDate, int? propertyId, int[] roomId);
        Task<List<USP_GetRoomDetails_Result>> GetRoomDetails(int? roomTypeId);
        /// <summary>
        /// Differs from GetRoomByRoomTypeId only by name; both take a nullable id and return a Room
        /// sequence.
        /// </summary>
        Task<IEnumerable<Room>> GetRoomsByRoomTypeId(int? id);
        Task<IEnumerable<Room>> GetRoomByRoomTypeId(int? id);
        Task<bool> UpdateRoomStatus(ReportModel model);
        /// <summary>
        /// Array overload of GetRoomDetails that takes several room type ids at once.
        /// </summary>
        Task<List<USP_GetRoomDetails_Result>> GetRoomDetails(int[] roomTypeId);
    }
}
