/*
 * Client for the Rooms API, covering create, read, update and delete of Room records, lookups by
 * property, room type or short name, and queries whose rows come back as stored-procedure result
 * types. Filtered queries send a RoomsSpParameter body through an extended client, and the
 * list-returning queries copy the reply into a List before returning it. The two UpdateRoomStatus
 * overloads differ: one sends a room id and status through the Room client and returns the Room it
 * gets back, and the other posts a ReportModel and returns only the bool result.
 */
using CM.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CM.ApiClient
{
    public class RoomService : IRoomService
    {
        private IApiClientService<Room> _clientService;
        /// <summary>
        /// Extended clients take a request body type as well as a reply type; both of these send
        /// RoomsSpParameter.
        /// </summary>
        private IExtendedApiClientService<USP_GetRoomByFilter_Result, RoomsSpParameter> _roomByFilterService;
        private IExtendedApiClientService<USP_GetRoomBookingDetails_Result, RoomsSpParameter> _roomBookingDetailsService;
        private IApiClientService<USP_GetRoomDetails_Result> _roomDetailsService;
        private IApiClientService<ReportModel> _reportModelService;

        public RoomService(IApiClientService<Room> clientService, IExtendedApiClientService<USP_GetRoomByFilter_Result, RoomsSpParameter> roomByFilterService, IExtendedApiClientService<USP_GetRoomBookingDetails_Result, RoomsSpParameter> roomBookingDetailsService, IApiClientService<USP_GetRoomDetails_Result> roomDetailsService, IApiClientService<ReportModel> reportModelService)
        {
            _clientService = clientService;
            _roomByFilterService = roomByFilterService;
            _roomBookingDetailsService = roomBookingDetailsService;
            _roomDetailsService = roomDetailsService;
            _reportModelService = reportModelService;
        }

        public async Task<bool> Delete(int? id)
        {
            return await _clientService.Delete("Rooms/", id);
        }

        public async Task<Room> Get(int? id)
        {
            return await _clientService.Get("Rooms/", id);
        }

        public async Task<IEnumerable<Room>> GetRoomByPropertyId(int? id)
        {
            return await _clientService.GetEnumerable("Rooms/GetRoomByPropertyId/", id);
        }

        public async Task<IEnumerable<Room>> GetRoomByPropertyIdAndSeq(int? id, int seqNumber)
        {
            return await _clientService.GetEnumerable("Rooms/GetRoomByPropertyIdAndSeq/" + id + "/", seqNumber);
        }

        public async Task<Room> GetRoomByShortName(string roomShortName)
        {
            return await _clientService.Get("Rooms/GetRoomByShortName/", roomShortName);
        }

        public async Task<IEnumerable<Room>> GetAll()
        {
            return await _clientService.GetAll("Rooms");
        }

        public async Task<IEnumerable<Room>> GetRoomsWithProperty()
        {
            return await _clientService.GetAll("Rooms/GetRoomsWithProperty");
        }

        public async Task<IEnumerable<Room>> GetRoomsWithBoardTypeAndProperty()
        {
            return await _clientService.GetAll("Rooms/GetRoomsWithBoardTypeAndProperty");
        }

        public async Task<bool> Post(Room model)
        {
            return await _clientService.Post("Rooms", model);
        }

        public async Task<bool> Put(Room model, int? id)
        {
            return await _clientService.Put("Rooms/", model, id);
        }

        public async Task<IEnumerable<Room>> GetVirtualRooms()
        {
            return await _clientService.GetAll("Rooms/GetVirtualRooms");
        }

        /// <summary>
        /// status defaults to 1 when the caller omits it; the room id goes into the path and the
        /// status is passed as the client's id argument.
        /// </summary>
        public async Task<Room> UpdateRoomStatus(int? roomId, int? status = 1)
        {
            return await _clientService.Get("Rooms/UpdateRoomStatus/" + roomId + "/", status);
        }

        public async Task<List<USP_GetRoomByFilter_Result>> GetRoomByFilter(DateTime? fromDate, DateTime? toDate, int? noOfPersons, int? tenantId, int? propertyId)
        {
            // The dates and person count go into a RoomsSpParameter body, and ToList copies the
            // reply so callers get a concrete list.
            var data = await _roomByFilterService.PostData("Rooms/GetRoomByFilter", new RoomsSpParameter { Fromdate = fromDate, Todate = toDate, NoOfPersons = noOfPersons });
            return data.ToList();
        }

        public async Task<IEnumerable<Room>> GetAllRoomsForDropdown()
        {
            return await _clientService.GetAll("Rooms/GetRoomsForDropDown");
        }

        public async Task<List<USP_GetRoomBookingDetails_Result>> GetRoomBookingDetails(DateTime? fromDate, DateTime? toDate, int? propertyId, int? roomId)
        {
            // Sends a single room id in RoomId; the all-rooms variant below fills RoomIds with an
            // array instead, on a different route.
            var data = await _roomBookingDetailsService.PostData("Rooms/GetRoomBookingDetails", new RoomsSpParameter { Fromdate = fromDate, Todate = toDate, RoomId = roomId });
            return data.ToList();
        }

        public async Task<List<USP_GetRoomBookingDetails_Result>> GetAllRoomBookingDetails(DateTime? fromDate, DateTime? toDate, int? propertyId, int[] roomId)
        {
            // The array is assigned as given, without the null guard that the room-details list
            // overload applies.
            var data = await _roomBookingDetailsService.PostData("Rooms/GetAllRoomBookingDetails", new RoomsSpParameter { Fromdate = fromDate, Todate = toDate, RoomIds = roomId });
            return data.ToList();
        }

        public async Task<List<USP_GetRoomDetails_Result>> GetRoomDetails(int? roomTypeId)
        {
            var data = await _roomDetailsService.GetEnumerable("Rooms/GetRoomDetails/", roomTypeId);
            return data.ToList();
        }

        public async Task<List<USP_GetRoomDetails_Result>> GetRoomDetails(int[] roomTypeId)
        {
            // A null array is replaced with an empty one through the collection expression, so the
            // post always carries an array.
            var data = await _roomDetailsService.PostDataGetList("Rooms/GetAllRoomDetails/", roomTypeId ?? []);
            return data.ToList();
        }

        public async Task<IEnumerable<Room>> GetRoomsByRoomTypeId(int? id)
        {
            // This calls the plural route GetRoomsByRoomTypeId; the next method calls the singular
            // GetRoomByRoomTypeId, and both return a sequence.
            return await _clientService.GetEnumerable("Rooms/GetRoomsByRoomTypeId/", id);
        }

        public async Task<IEnumerable<Room>> GetRoomByRoomTypeId(int? id)
        {
            return await _clientService.GetEnumerable("Rooms/GetRoomByRoomTypeId/", id);
        }

        public async Task<bool> UpdateRoomStatus(ReportModel model)
        {
            // This overload posts the ReportModel to UpdateRoomStatus and yields only the client's
            // bool, unlike the id-based overload, which returns a Room.
            return await _reportModelService.Post("Rooms/UpdateRoomStatus", model);
        }
    }
}
