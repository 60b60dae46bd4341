/*
 * Declares asynchronous room type CRUD and room-count queries per property.
 */
using CM.Domain;

namespace CM.ApiClient
{
    public interface IRoomTypeService
    {
        Task<RoomType> Get(int? id);
        Task<IEnumerable<RoomType>> GetAll();
        Task<bool> Post(RoomType model);
        Task<bool> Put(RoomType model, int? id);
        Task<bool> Delete(int? id);
        Task<IEnumerable<RoomType>> GetRoomsWithBoardTypeAndProperty();
        Task<List<USP_GetRoomTypeswithRoomCount_Result>> GetRoomTypeswithRoomCount(int? propertyId);
        /// <summary>
        /// The only synchronous member. It works on a RoomTypeByDate sequence supplied by the
        /// caller and returns an int.
        /// </summary>
        int GetRoomTypeAvailablityCount(IEnumerable<RoomTypeByDate> roomByDates, int? roomTypeId, DateTime? currentDate, int defaultAvailableRooms);
    }
}
